using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// The outgoing events interface that the sink helpers implement. Its Guid is the interface ID
	/// that the event provider passes to FindConnectionPoint.
	/// </summary>
	[ComImport, Guid("97DAB705-84AB-4228-8EB7-2A3E657462F7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IChilkatSFtpEvents
	{
		[DispId(1)]
		void AbortCheck(ref int abort);

		[DispId(2)]
		void PercentDone(int pctDone, ref int abort);

		[DispId(3)]
		void ProgressInfo(string name, string value);

		[DispId(4)]
		void UploadRate(int bytesPerSec, int totalBytes);

		[DispId(5)]
		void DownloadRate(int bytesPerSec, int totalBytes);

		[DispId(6)]
		void TaskCompleted(ChilkatTask task);

		[DispId(7)]
		void TextData(string text);

		[DispId(8)]
		void BinaryData(object data);
	}

	/// <summary>
	/// The events of _IChilkatSFtpEvents as .NET sees them; the attribute names the provider that implements it.
	/// </summary>
	[ComEventInterface(typeof(_IChilkatSFtpEvents), typeof(_IChilkatSFtpEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _IChilkatSFtpEvents_Event
	{
		event _IChilkatSFtpEvents_AbortCheckEventHandler AbortCheck;
		event _IChilkatSFtpEvents_PercentDoneEventHandler PercentDone;
		event _IChilkatSFtpEvents_ProgressInfoEventHandler ProgressInfo;
		event _IChilkatSFtpEvents_UploadRateEventHandler UploadRate;
		event _IChilkatSFtpEvents_DownloadRateEventHandler DownloadRate;
		event _IChilkatSFtpEvents_TaskCompletedEventHandler TaskCompleted;
		event _IChilkatSFtpEvents_TextDataEventHandler TextData;
		event _IChilkatSFtpEvents_BinaryDataEventHandler BinaryData;
	}

	[ComVisible(false)]
	public delegate void _IChilkatSFtpEvents_AbortCheckEventHandler(out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatSFtpEvents_PercentDoneEventHandler(int pctDone, out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatSFtpEvents_ProgressInfoEventHandler(string name, string value);

	[ComVisible(false)]
	public delegate void _IChilkatSFtpEvents_UploadRateEventHandler(int bytesPerSec, int totalBytes);

	[ComVisible(false)]
	public delegate void _IChilkatSFtpEvents_DownloadRateEventHandler(int bytesPerSec, int totalBytes);

	[ComVisible(false)]
	public delegate void _IChilkatSFtpEvents_TaskCompletedEventHandler(ChilkatTask task);

	[ComVisible(false)]
	public delegate void _IChilkatSFtpEvents_TextDataEventHandler(string text);

	[ComVisible(false)]
	public delegate void _IChilkatSFtpEvents_BinaryDataEventHandler(object data);

	internal sealed partial class _IChilkatSFtpEvents_EventProvider
	{
		/// <summary>
		/// Unadvises every sink helper still listed and releases the connection point. Dispose runs it
		/// too; with no connection point, as before the first add, there is nothing to release.
		/// </summary>
		~_IChilkatSFtpEvents_EventProvider()
		{
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						foreach (_IChilkatSFtpEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
