/*
 * Receives the mail component's COM event callbacks and forwards each one to the matching delegate
 * field when that field is set; an unset field makes the callback do nothing. Nothing here assigns
 * the delegates or the cookie. The event provider's finalizer in _IChilkatMailManEvents.cs passes
 * m_dwCookie to Unadvise for each listed helper.
 */
using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IChilkatMailManEvents_SinkHelper : _IChilkatMailManEvents
    {
        public _IChilkatMailManEvents_AbortCheckEventHandler m_AbortCheckDelegate;
        public _IChilkatMailManEvents_PercentDoneEventHandler m_PercentDoneDelegate;
        public _IChilkatMailManEvents_ProgressInfoEventHandler m_ProgressInfoDelegate;
        public _IChilkatMailManEvents_EmailReceivedEventHandler m_EmailReceivedDelegate;
        public _IChilkatMailManEvents_TaskCompletedEventHandler m_TaskCompletedDelegate;
        public _IChilkatMailManEvents_TextDataEventHandler m_TextDataDelegate;
        public _IChilkatMailManEvents_BinaryDataEventHandler m_BinaryDataDelegate;
        /// <summary>
        /// Identifies this sink's connection when it is unadvised. It stays 0 from the constructor
        /// until something assigns it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The server passes abort by ref, but the handler gets it as out. A handler therefore
        /// cannot read the incoming value and must assign one. With no handler, abort keeps
        /// whatever the server passed in.
        /// </summary>
        public void AbortCheck(ref int abort)
        {
            if (m_AbortCheckDelegate != null)

                m_AbortCheckDelegate(out abort);
        }
        public void PercentDone(int pctDone, ref int abort)
        {
            if (m_PercentDoneDelegate != null)

                m_PercentDoneDelegate(pctDone, out abort);
        }
        public void ProgressInfo(string name, string value)
        {
            if (m_ProgressInfoDelegate != null)

                m_ProgressInfoDelegate(name, value);
        }
        public void EmailReceived(string fromAddr, string subject, string uidl, string emailXml, string emailDataDir, string messageId, int id)
        {
            if (m_EmailReceivedDelegate != null)

                m_EmailReceivedDelegate(fromAddr, subject, uidl, emailXml, emailDataDir, messageId, id);
        }
        public void TaskCompleted(ChilkatTask task)
        {
            if (m_TaskCompletedDelegate != null)

                m_TaskCompletedDelegate(task);
        }
        public void TextData(string text)
        {
            if (m_TextDataDelegate != null)

                m_TextDataDelegate(text);
        }
        public void BinaryData(object data)
        {
            if (m_BinaryDataDelegate != null)

                m_BinaryDataDelegate(data);
        }
        /// <summary>
        /// A new helper starts with no handlers and cookie 0, so every callback is a no-op until a
        /// delegate field is assigned.
        /// </summary>
        internal _IChilkatMailManEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_AbortCheckDelegate = null;
            m_PercentDoneDelegate = null;
            m_ProgressInfoDelegate = null;
            m_EmailReceivedDelegate = null;
            m_TaskCompletedDelegate = null;
            m_TextDataDelegate = null;
            m_BinaryDataDelegate = null;
        }
	}

}
