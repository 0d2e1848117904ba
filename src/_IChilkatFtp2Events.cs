/*
 * Describes the FTP2 component's outgoing events in three layers. The first is the IDispatch
 * interface the component calls, numbered by DispId; the second is a .NET view with an add_ and a
 * remove_ method per event; the third is one delegate type per event, in which each ref flag
 * becomes an out parameter. The provider's finalizer ends the link by unadvising each listed sink
 * helper by its cookie and then releasing the connection point.
 */
using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// The outgoing events interface that the sink helpers implement. Its Guid is the interface ID
	/// that the event provider passes to FindConnectionPoint.
	/// </summary>
	[ComImport, Guid("D57DD27C-0065-41FA-ACB5-EBD8AB552A1E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IChilkatFtp2Events
	{
		/// <summary>
		/// The component invokes these through IDispatch by DispId, so the numbers 1 to 16, not the
		/// method names, must match its own.
		/// </summary>
		[DispId(1)]
		void AbortCheck(ref int abort);

		[DispId(2)]
		void PercentDone(int pctDone, ref int abort);

		[DispId(3)]
		void ProgressInfo(string name, string value);

		/// <summary>
		/// Each ref int here is a flag a handler can set for the caller to read after the call; the
		/// delegate below declares it out, and the sink helper bridges the two.
		/// </summary>
		[DispId(4)]
		void BeginDownloadFile(string path, ref int skip);

		/// <summary>
		/// End events report a path and a byte count and have no flag to return.
		/// </summary>
		[DispId(5)]
		void EndDownloadFile(string path, int numBytes);

		[DispId(6)]
		void VerifyDownloadDir(string path, ref int skip);

		[DispId(7)]
		void BeginUploadFile(string path, ref int skip);

		[DispId(8)]
		void EndUploadFile(string path, int numBytes);

		[DispId(9)]
		void VerifyUploadDir(string path, ref int skip);

		[DispId(10)]
		void VerifyDeleteDir(string path, ref int skip);

		[DispId(11)]
		void VerifyDeleteFile(string path, ref int skip);

		[DispId(12)]
		void UploadRate(int bytesPerSec, int totalBytes);

		/// <summary>
		/// The rate events carry two plain ints and return nothing, so their delegates have no out
		/// flag.
		/// </summary>
		[DispId(13)]
		void DownloadRate(int bytesPerSec, int totalBytes);

		[DispId(14)]
		void TaskCompleted(ChilkatTask task);

		[DispId(15)]
		void TextData(string text);

		[DispId(16)]
		void BinaryData(object data);
	}

	/// <summary>
	/// The events of _IChilkatFtp2Events as .NET sees them; the attribute names the provider that implements it.
	/// </summary>
	[ComEventInterface(typeof(_IChilkatFtp2Events), typeof(_IChilkatFtp2Events_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _IChilkatFtp2Events_Event
	{
		/// <summary>
		/// Plain add_ and remove_ methods are declared instead of C# events, so callers attach
		/// handlers by calling them directly, as the example does for zip.
		/// </summary>
		void add_AbortCheck(_IChilkatFtp2Events_AbortCheckEventHandler handler);
		void remove_AbortCheck(_IChilkatFtp2Events_AbortCheckEventHandler handler);
		void add_PercentDone(_IChilkatFtp2Events_PercentDoneEventHandler handler);
		void remove_PercentDone(_IChilkatFtp2Events_PercentDoneEventHandler handler);
		void add_ProgressInfo(_IChilkatFtp2Events_ProgressInfoEventHandler handler);
		void remove_ProgressInfo(_IChilkatFtp2Events_ProgressInfoEventHandler handler);
		void add_BeginDownloadFile(_IChilkatFtp2Events_BeginDownloadFileEventHandler handler);
		void remove_BeginDownloadFile(_IChilkatFtp2Events_BeginDownloadFileEventHandler handler);
		void add_EndDownloadFile(_IChilkatFtp2Events_EndDownloadFileEventHandler handler);
		void remove_EndDownloadFile(_IChilkatFtp2Events_EndDownloadFileEventHandler handler);
		void add_VerifyDownloadDir(_IChilkatFtp2Events_VerifyDownloadDirEventHandler handler);
		void remove_VerifyDownloadDir(_IChilkatFtp2Events_VerifyDownloadDirEventHandler handler);
		void add_BeginUploadFile(_IChilkatFtp2Events_BeginUploadFileEventHandler handler);
		void remove_BeginUploadFile(_IChilkatFtp2Events_BeginUploadFileEventHandler handler);
		void add_EndUploadFile(_IChilkatFtp2Events_EndUploadFileEventHandler handler);
		void remove_EndUploadFile(_IChilkatFtp2Events_EndUploadFileEventHandler handler);
		void add_VerifyUploadDir(_IChilkatFtp2Events_VerifyUploadDirEventHandler handler);
		void remove_VerifyUploadDir(_IChilkatFtp2Events_VerifyUploadDirEventHandler handler);
		void add_VerifyDeleteDir(_IChilkatFtp2Events_VerifyDeleteDirEventHandler handler);
		void remove_VerifyDeleteDir(_IChilkatFtp2Events_VerifyDeleteDirEventHandler handler);
		void add_VerifyDeleteFile(_IChilkatFtp2Events_VerifyDeleteFileEventHandler handler);
		void remove_VerifyDeleteFile(_IChilkatFtp2Events_VerifyDeleteFileEventHandler handler);
		void add_UploadRate(_IChilkatFtp2Events_UploadRateEventHandler handler);
		void remove_UploadRate(_IChilkatFtp2Events_UploadRateEventHandler handler);
		void add_DownloadRate(_IChilkatFtp2Events_DownloadRateEventHandler handler);
		void remove_DownloadRate(_IChilkatFtp2Events_DownloadRateEventHandler handler);
		void add_TaskCompleted(_IChilkatFtp2Events_TaskCompletedEventHandler handler);
		void remove_TaskCompleted(_IChilkatFtp2Events_TaskCompletedEventHandler handler);
		void add_TextData(_IChilkatFtp2Events_TextDataEventHandler handler);
		void remove_TextData(_IChilkatFtp2Events_TextDataEventHandler handler);
		void add_BinaryData(_IChilkatFtp2Events_BinaryDataEventHandler handler);
		void remove_BinaryData(_IChilkatFtp2Events_BinaryDataEventHandler handler);
	}

	/// <summary>
	/// An out parameter obliges every handler to assign the flag, so when a handler runs, its value
	/// always replaces the one the component passed.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_AbortCheckEventHandler(out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_PercentDoneEventHandler(int pctDone, out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_ProgressInfoEventHandler(string name, string value);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_BeginDownloadFileEventHandler(string path, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_EndDownloadFileEventHandler(string path, int numBytes);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_VerifyDownloadDirEventHandler(string path, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_BeginUploadFileEventHandler(string path, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_EndUploadFileEventHandler(string path, int numBytes);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_VerifyUploadDirEventHandler(string path, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_VerifyDeleteDirEventHandler(string path, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_VerifyDeleteFileEventHandler(string path, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_UploadRateEventHandler(int bytesPerSec, int totalBytes);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_DownloadRateEventHandler(int bytesPerSec, int totalBytes);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_TaskCompletedEventHandler(ChilkatTask task);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_TextDataEventHandler(string text);

	[ComVisible(false)]
	public delegate void _IChilkatFtp2Events_BinaryDataEventHandler(object data);

	internal sealed partial class _IChilkatFtp2Events_EventProvider
	{
		/// <summary>
		/// Unadvises every sink helper still listed and releases the connection point. Dispose runs it
		/// too; with no connection point, as before the first add, there is nothing to release.
		/// </summary>
		~_IChilkatFtp2Events_EventProvider()
		{
			// Locking the provider keeps any code that locks on the same object from changing the
			// helper list or the connection point during the loop.
			lock (this)
			{
				try
				{
					// This check also makes a second run a no-op, because after the first run both
					// fields are null.
					if (m_ConnectionPoint != null)
					{
						// Each helper carries the cookie from its own Advise, so Unadvise with
						// that cookie detaches just that sink.
						foreach (_IChilkatFtp2Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						}
						// If an Unadvise throws, control jumps to the catch, and neither this
						// release nor the nulling below happens.
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						// Clearing the list drops the references to the sink helpers and to the
						// delegates they hold.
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
