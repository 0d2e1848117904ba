/*
 * Implements the HTTP component's IDispatch events interface so that each incoming event call runs
 * the delegate stored for it in a public field, doing nothing when that field is null. The
 * provider creates the helper, fills one field and records the advise cookie. A ref flag such as
 * fAbort or fAllow is handed on as out, so a handler's value goes back to the component.
 */
namespace Chilkat_v9_5_0 {
    /// <summary>
    /// ClassInterfaceType.None gives COM clients no class interface, so the only dispatch surface
    /// is _IChilkatHttpEvents itself.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IChilkatHttpEvents_SinkHelper : _IChilkatHttpEvents {
        /// <summary>
        /// The parameter is named fAbort here but abort in the interface; COM dispatch goes by
        /// DispId and argument position, so the names need not match.
        /// </summary>
        public void AbortCheck(ref int fAbort) {
            if ((this.m_AbortCheckDelegate != null)) {
                this.m_AbortCheckDelegate(out fAbort);
            }
        }

        public void PercentDone(int pctDone, ref int fAbort) {
            if ((this.m_PercentDoneDelegate != null)) {
                this.m_PercentDoneDelegate(pctDone, out fAbort);
            }
        }

        public void ProgressInfo(string name, string value) {
            if ((this.m_ProgressInfoDelegate != null)) {
                this.m_ProgressInfoDelegate(name, value);
            }
        }

        /// <summary>
        /// Events with no arguments just call their delegate, if one is set.
        /// </summary>
        public void BeginReceive() {
            if ((this.m_BeginReceiveDelegate != null)) {
                this.m_BeginReceiveDelegate();
            }
        }

        public void EndSend(int numBytes) {
            if ((this.m_EndSendDelegate != null)) {
                this.m_EndSendDelegate(numBytes);
            }
        }

        public void EndReceive(int numBytes) {
            if ((this.m_EndReceiveDelegate != null)) {
                this.m_EndReceiveDelegate(numBytes);
            }
        }

        public void HttpChunked() {
            if ((this.m_HttpChunkedDelegate != null)) {
                this.m_HttpChunkedDelegate();
            }
        }

        /// <summary>
        /// With a handler set, fAllow holds whatever the handler assigned when this method returns;
        /// with none, it keeps the value the component passed.
        /// </summary>
        public void HttpRedirect(string fromUrl, string toUrl, ref int fAllow) {
            if ((this.m_HttpRedirectDelegate != null)) {
                this.m_HttpRedirectDelegate(fromUrl, toUrl, out fAllow);
            }
        }

        public void BeginSend() {
            if ((this.m_BeginSendDelegate != null)) {
                this.m_BeginSendDelegate();
            }
        }

        /// <summary>
        /// Both rate figures are forwarded exactly as received.
        /// </summary>
        public void ReceiveRate(int bytesPerSec, int totalBytesReceived) {
            if ((this.m_ReceiveRateDelegate != null)) {
                this.m_ReceiveRateDelegate(bytesPerSec, totalBytesReceived);
            }
        }

        public void SendRate(int bytesPerSec, int totalBytesSent) {
            if ((this.m_SendRateDelegate != null)) {
                this.m_SendRateDelegate(bytesPerSec, totalBytesSent);
            }
        }

        public void TaskCompleted(ChilkatTask task) {
            if ((this.m_TaskCompletedDelegate != null)) {
                this.m_TaskCompletedDelegate(task);
            }
        }

        public void TextData(string text) {
            if ((this.m_TextDataDelegate != null)) {
                this.m_TextDataDelegate(text);
            }
        }

        public void BinaryData(object data) {
            if ((this.m_BinaryDataDelegate != null)) {
                this.m_BinaryDataDelegate(data);
            }
        }

        /// <summary>
        /// All fields start cleared, so a new helper ignores every event until the provider assigns
        /// a delegate.
        /// </summary>
        internal _IChilkatHttpEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_AbortCheckDelegate = null;
            this.m_PercentDoneDelegate = null;
            this.m_ProgressInfoDelegate = null;
            this.m_BeginReceiveDelegate = null;
            this.m_EndSendDelegate = null;
            this.m_EndReceiveDelegate = null;
            this.m_HttpChunkedDelegate = null;
            this.m_HttpRedirectDelegate = null;
            this.m_BeginSendDelegate = null;
            this.m_ReceiveRateDelegate = null;
            this.m_SendRateDelegate = null;
            this.m_TaskCompletedDelegate = null;
            this.m_TextDataDelegate = null;
            this.m_BinaryDataDelegate = null;
        }

        /// <summary>
        /// Holds the cookie that the provider's finalizer passes to Unadvise; it stays 0 until the
        /// provider sets it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Public so the provider can assign the delegate directly.
        /// </summary>
        public _IChilkatHttpEvents_AbortCheckEventHandler m_AbortCheckDelegate;

        public _IChilkatHttpEvents_PercentDoneEventHandler m_PercentDoneDelegate;

        public _IChilkatHttpEvents_ProgressInfoEventHandler m_ProgressInfoDelegate;

        public _IChilkatHttpEvents_BeginReceiveEventHandler m_BeginReceiveDelegate;

        public _IChilkatHttpEvents_EndSendEventHandler m_EndSendDelegate;

        public _IChilkatHttpEvents_EndReceiveEventHandler m_EndReceiveDelegate;

        public _IChilkatHttpEvents_HttpChunkedEventHandler m_HttpChunkedDelegate;

        public _IChilkatHttpEvents_HttpRedirectEventHandler m_HttpRedirectDelegate;

        public _IChilkatHttpEvents_BeginSendEventHandler m_BeginSendDelegate;

        public _IChilkatHttpEvents_ReceiveRateEventHandler m_ReceiveRateDelegate;

        public _IChilkatHttpEvents_SendRateEventHandler m_SendRateDelegate;

        public _IChilkatHttpEvents_TaskCompletedEventHandler m_TaskCompletedDelegate;

        public _IChilkatHttpEvents_TextDataEventHandler m_TextDataDelegate;

        public _IChilkatHttpEvents_BinaryDataEventHandler m_BinaryDataDelegate;
    }
}
