using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// The outgoing events interface that the sink helpers implement. Its Guid is the interface ID
	/// that the event provider passes to FindConnectionPoint.
	/// </summary>
	[ComImport, Guid("1BCCF756-2714-431F-A92A-30B7DFFF3A56"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IChilkatTarEvents
	{
		[DispId(1)]
		void AbortCheck(ref int abort);

		[DispId(2)]
		void PercentDone(int pctDone, ref int abort);

		[DispId(3)]
		void ProgressInfo(string name, string value);

		[DispId(4)]
		void NextTarFile(string path, int fileSize, int isDirectory, ref int skip);

		[DispId(5)]
		void TaskCompleted(ChilkatTask task);

		[DispId(6)]
		void TextData(string text);

		[DispId(7)]
		void BinaryData(object data);
	}

	/// <summary>
	/// The events of _IChilkatTarEvents as .NET sees them; the attribute names the provider that implements it.
	/// </summary>
	[ComEventInterface(typeof(_IChilkatTarEvents), typeof(_IChilkatTarEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _IChilkatTarEvents_Event
	{
		void add_AbortCheck(_IChilkatTarEvents_AbortCheckEventHandler handler);
		void remove_AbortCheck(_IChilkatTarEvents_AbortCheckEventHandler handler);
		void add_PercentDone(_IChilkatTarEvents_PercentDoneEventHandler handler);
		void remove_PercentDone(_IChilkatTarEvents_PercentDoneEventHandler handler);
		void add_ProgressInfo(_IChilkatTarEvents_ProgressInfoEventHandler handler);
		void remove_ProgressInfo(_IChilkatTarEvents_ProgressInfoEventHandler handler);
		void add_NextTarFile(_IChilkatTarEvents_NextTarFileEventHandler handler);
		void remove_NextTarFile(_IChilkatTarEvents_NextTarFileEventHandler handler);
		void add_TaskCompleted(_IChilkatTarEvents_TaskCompletedEventHandler handler);
		void remove_TaskCompleted(_IChilkatTarEvents_TaskCompletedEventHandler handler);
		void add_TextData(_IChilkatTarEvents_TextDataEventHandler handler);
		void remove_TextData(_IChilkatTarEvents_TextDataEventHandler handler);
		void add_BinaryData(_IChilkatTarEvents_BinaryDataEventHandler handler);
		void remove_BinaryData(_IChilkatTarEvents_BinaryDataEventHandler handler);
	}

	[ComVisible(false)]
	public delegate void _IChilkatTarEvents_AbortCheckEventHandler(out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatTarEvents_PercentDoneEventHandler(int pctDone, out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatTarEvents_ProgressInfoEventHandler(string name, string value);

	[ComVisible(false)]
	public delegate void _IChilkatTarEvents_NextTarFileEventHandler(string path, int fileSize, int isDirectory, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatTarEvents_TaskCompletedEventHandler(ChilkatTask task);

	[ComVisible(false)]
	public delegate void _IChilkatTarEvents_TextDataEventHandler(string text);

	[ComVisible(false)]
	public delegate void _IChilkatTarEvents_BinaryDataEventHandler(object data);

	internal sealed partial class _IChilkatTarEvents_EventProvider
	{
		/// <summary>
		/// Unadvises every sink helper still listed and releases the connection point. Dispose runs it
		/// too; with no connection point, as before the first add, there is nothing to release.
		/// </summary>
		~_IChilkatTarEvents_EventProvider()
		{
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						foreach (_IChilkatTarEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						}
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
				// A finalizer must not throw; a component already gone has nothing left to release.
				catch (System.Exception)
				{
				}
			}
		}
	}
}
