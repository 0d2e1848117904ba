using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// The outgoing events interface that the sink helpers implement. Its Guid is the interface ID
	/// that the event provider passes to FindConnectionPoint.
	/// </summary>
	[ComImport, Guid("3AB70566-E8D9-474F-A244-5DA0260892C1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IChilkatMailManEvents
	{
		[DispId(1)]
		void AbortCheck(ref int abort);

		[DispId(2)]
		void PercentDone(int pctDone, ref int abort);

		[DispId(3)]
		void ProgressInfo(string name, string value);

		[DispId(4)]
		void EmailReceived(string fromAddr, string subject, string uidl, string emailXml, string emailDataDir, string messageId, int id);

		[DispId(5)]
		void TaskCompleted(ChilkatTask task);

		[DispId(6)]
		void TextData(string text);

		[DispId(7)]
		void BinaryData(object data);
	}

	/// <summary>
	/// The events of _IChilkatMailManEvents as .NET sees them; the attribute names the provider that implements it.
	/// </summary>
	[ComEventInterface(typeof(_IChilkatMailManEvents), typeof(_IChilkatMailManEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _IChilkatMailManEvents_Event
	{
		void add_AbortCheck(_IChilkatMailManEvents_AbortCheckEventHandler handler);
		void remove_AbortCheck(_IChilkatMailManEvents_AbortCheckEventHandler handler);
		void add_PercentDone(_IChilkatMailManEvents_PercentDoneEventHandler handler);
		void remove_PercentDone(_IChilkatMailManEvents_PercentDoneEventHandler handler);
		void add_ProgressInfo(_IChilkatMailManEvents_ProgressInfoEventHandler handler);
		void remove_ProgressInfo(_IChilkatMailManEvents_ProgressInfoEventHandler handler);
		void add_EmailReceived(_IChilkatMailManEvents_EmailReceivedEventHandler handler);
		void remove_EmailReceived(_IChilkatMailManEvents_EmailReceivedEventHandler handler);
		void add_TaskCompleted(_IChilkatMailManEvents_TaskCompletedEventHandler handler);
		void remove_TaskCompleted(_IChilkatMailManEvents_TaskCompletedEventHandler handler);
		void add_TextData(_IChilkatMailManEvents_TextDataEventHandler handler);
		void remove_TextData(_IChilkatMailManEvents_TextDataEventHandler handler);
		void add_BinaryData(_IChilkatMailManEvents_BinaryDataEventHandler handler);
		void remove_BinaryData(_IChilkatMailManEvents_BinaryDataEventHandler handler);
	}

	[ComVisible(false)]
	public delegate void _IChilkatMailManEvents_AbortCheckEventHandler(out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatMailManEvents_PercentDoneEventHandler(int pctDone, out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatMailManEvents_ProgressInfoEventHandler(string name, string value);

	[ComVisible(false)]
	public delegate void _IChilkatMailManEvents_EmailReceivedEventHandler(string fromAddr, string subject, string uidl, string emailXml, string emailDataDir, string messageId, int id);

	[ComVisible(false)]
	public delegate void _IChilkatMailManEvents_TaskCompletedEventHandler(ChilkatTask task);

	[ComVisible(false)]
	public delegate void _IChilkatMailManEvents_TextDataEventHandler(string text);

	[ComVisible(false)]
	public delegate void _IChilkatMailManEvents_BinaryDataEventHandler(object data);

	internal sealed partial class _IChilkatMailManEvents_EventProvider
	{
		/// <summary>
		/// Unadvises every sink helper still listed and releases the connection point. Dispose runs it
		/// too; with no connection point, as before the first add, there is nothing to release.
		/// </summary>
		~_IChilkatMailManEvents_EventProvider()
		{
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						foreach (_IChilkatMailManEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
