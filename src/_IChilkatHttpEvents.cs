/*
 * Declares the HTTP component's outgoing events: the IDispatch methods it calls by DispId, a .NET
 * view made of add_ and remove_ method pairs, and one delegate per event with each ref flag turned
 * into an out parameter. Unlike the FTP2 set, several events carry no arguments at all, and the
 * only flags are abort and fAllow. The provider's finalizer detaches every listed sink helper and
 * then releases the connection point.
 */
using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// The outgoing events interface that the sink helpers implement. Its Guid is the interface ID
	/// that the event provider passes to FindConnectionPoint.
	/// </summary>
	[ComImport, Guid("A02D931E-49CC-4D6F-85F5-2D74AB061990"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IChilkatHttpEvents
	{
		/// <summary>
		/// DispIds 1 to 14 are what the component's Invoke calls go by; reordering these methods is
		/// harmless, but renumbering them is not.
		/// </summary>
		[DispId(1)]
		void AbortCheck(ref int abort);

		[DispId(2)]
		void PercentDone(int pctDone, ref int abort);

		[DispId(3)]
		void ProgressInfo(string name, string value);

		/// <summary>
		/// Events with no arguments, such as BeginReceive, HttpChunked and BeginSend, map to
		/// delegates with no parameters.
		/// </summary>
		[DispId(4)]
		void BeginReceive();

		[DispId(5)]
		void EndSend(int numBytes);

		[DispId(6)]
		void EndReceive(int numBytes);

		[DispId(7)]
		void HttpChunked();

		/// <summary>
		/// fAllow is passed by reference, so a handler's answer about the redirect from fromUrl to
		/// toUrl goes back through it.
		/// </summary>
		[DispId(8)]
		void HttpRedirect(string fromUrl, string toUrl, ref int fAllow);

		[DispId(9)]
		void BeginSend();

		/// <summary>
		/// The receive and send rate events each pass two ints, forwarded unchanged.
		/// </summary>
		[DispId(10)]
		void ReceiveRate(int bytesPerSec, int totalBytesReceived);

		[DispId(11)]
		void SendRate(int bytesPerSec, int totalBytesSent);

		[DispId(12)]
		void TaskCompleted(ChilkatTask task);

		[DispId(13)]
		void TextData(string text);

		[DispId(14)]
		void BinaryData(object data);
	}

	/// <summary>
	/// The events of _IChilkatHttpEvents as .NET sees them; the attribute names the provider that implements it.
	/// </summary>
	[ComEventInterface(typeof(_IChilkatHttpEvents), typeof(_IChilkatHttpEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _IChilkatHttpEvents_Event
	{
		/// <summary>
		/// Handlers attach through these explicit methods, and each pair takes its event's own
		/// delegate type.
		/// </summary>
		void add_AbortCheck(_IChilkatHttpEvents_AbortCheckEventHandler handler);
		void remove_AbortCheck(_IChilkatHttpEvents_AbortCheckEventHandler handler);
		void add_PercentDone(_IChilkatHttpEvents_PercentDoneEventHandler handler);
		void remove_PercentDone(_IChilkatHttpEvents_PercentDoneEventHandler handler);
		void add_ProgressInfo(_IChilkatHttpEvents_ProgressInfoEventHandler handler);
		void remove_ProgressInfo(_IChilkatHttpEvents_ProgressInfoEventHandler handler);
		void add_BeginReceive(_IChilkatHttpEvents_BeginReceiveEventHandler handler);
		void remove_BeginReceive(_IChilkatHttpEvents_BeginReceiveEventHandler handler);
		void add_EndSend(_IChilkatHttpEvents_EndSendEventHandler handler);
		void remove_EndSend(_IChilkatHttpEvents_EndSendEventHandler handler);
		void add_EndReceive(_IChilkatHttpEvents_EndReceiveEventHandler handler);
		void remove_EndReceive(_IChilkatHttpEvents_EndReceiveEventHandler handler);
		void add_HttpChunked(_IChilkatHttpEvents_HttpChunkedEventHandler handler);
		void remove_HttpChunked(_IChilkatHttpEvents_HttpChunkedEventHandler handler);
		void add_HttpRedirect(_IChilkatHttpEvents_HttpRedirectEventHandler handler);
		void remove_HttpRedirect(_IChilkatHttpEvents_HttpRedirectEventHandler handler);
		void add_BeginSend(_IChilkatHttpEvents_BeginSendEventHandler handler);
		void remove_BeginSend(_IChilkatHttpEvents_BeginSendEventHandler handler);
		void add_ReceiveRate(_IChilkatHttpEvents_ReceiveRateEventHandler handler);
		void remove_ReceiveRate(_IChilkatHttpEvents_ReceiveRateEventHandler handler);
		void add_SendRate(_IChilkatHttpEvents_SendRateEventHandler handler);
		void remove_SendRate(_IChilkatHttpEvents_SendRateEventHandler handler);
		void add_TaskCompleted(_IChilkatHttpEvents_TaskCompletedEventHandler handler);
		void remove_TaskCompleted(_IChilkatHttpEvents_TaskCompletedEventHandler handler);
		void add_TextData(_IChilkatHttpEvents_TextDataEventHandler handler);
		void remove_TextData(_IChilkatHttpEvents_TextDataEventHandler handler);
		void add_BinaryData(_IChilkatHttpEvents_BinaryDataEventHandler handler);
		void remove_BinaryData(_IChilkatHttpEvents_BinaryDataEventHandler handler);
	}

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_AbortCheckEventHandler(out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_PercentDoneEventHandler(int pctDone, out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_ProgressInfoEventHandler(string name, string value);

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_BeginReceiveEventHandler();

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_EndSendEventHandler(int numBytes);

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_EndReceiveEventHandler(int numBytes);

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_HttpChunkedEventHandler();

	/// <summary>
	/// Declared out, so a handler must assign fAllow; when it runs, its value replaces the one
	/// passed in.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_HttpRedirectEventHandler(string fromUrl, string toUrl, out int fAllow);

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_BeginSendEventHandler();

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_ReceiveRateEventHandler(int bytesPerSec, int totalBytesReceived);

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_SendRateEventHandler(int bytesPerSec, int totalBytesSent);

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_TaskCompletedEventHandler(ChilkatTask task);

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_TextDataEventHandler(string text);

	[ComVisible(false)]
	public delegate void _IChilkatHttpEvents_BinaryDataEventHandler(object data);

	internal sealed partial class _IChilkatHttpEvents_EventProvider
	{
		/// <summary>
		/// Unadvises every sink helper still listed and releases the connection point. Dispose runs it
		/// too; with no connection point, as before the first add, there is nothing to release.
		/// </summary>
		~_IChilkatHttpEvents_EventProvider()
		{
			// The lock serialises this cleanup with any other code that locks on the same
			// provider.
			lock (this)
			{
				try
				{
					// With no connection point there is nothing to unadvise; the nulling below
					// makes a repeated run, such as Dispose followed by the finalizer, skip here
					// as well.
					if (m_ConnectionPoint != null)
					{
						foreach (_IChilkatHttpEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						{
							// Each cookie identifies one sink's advise, so each helper is detached
							// on its own.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						}
						// Releases the wrapper's reference only after every helper has been
						// unadvised, since Unadvise is called through this connection point.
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
