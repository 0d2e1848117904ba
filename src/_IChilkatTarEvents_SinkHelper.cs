/*
 * Implements the Tar events COM interface as a sink that forwards each callback to a managed
 * delegate. Each callback checks its own delegate field and calls it only when that field is set.
 * A helper with one field filled therefore reacts to one kind of event and ignores the rest.
 * m_dwCookie holds the connection cookie stored by whatever registered the helper.
 */
using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients see only the implemented _IChilkatTarEvents
    /// interface, with no generated class interface. FHidden hides the type from type-library
    /// browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IChilkatTarEvents_SinkHelper : _IChilkatTarEvents
    {
        public _IChilkatTarEvents_AbortCheckEventHandler m_AbortCheckDelegate;
        public _IChilkatTarEvents_PercentDoneEventHandler m_PercentDoneDelegate;
        public _IChilkatTarEvents_ProgressInfoEventHandler m_ProgressInfoDelegate;
        public _IChilkatTarEvents_NextTarFileEventHandler m_NextTarFileDelegate;
        public _IChilkatTarEvents_TaskCompletedEventHandler m_TaskCompletedDelegate;
        public _IChilkatTarEvents_TextDataEventHandler m_TextDataDelegate;
        public _IChilkatTarEvents_BinaryDataEventHandler m_BinaryDataDelegate;
        /// <summary>
        /// Connection cookie to pass to Unadvise. It is 0 until it is set after registration.
        /// </summary>
        public int m_dwCookie;

        internal _IChilkatTarEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_AbortCheckDelegate = null;
            m_PercentDoneDelegate = null;
            m_ProgressInfoDelegate = null;
            m_NextTarFileDelegate = null;
            m_TaskCompletedDelegate = null;
            m_TextDataDelegate = null;
            m_BinaryDataDelegate = null;
        }

        /// <summary>
        /// The caller's ref abort is passed to the delegate as out, so a subscribed handler must
        /// assign it, and its value replaces the caller's. With no handler, the caller's value is
        /// left as it was.
        /// </summary>
        public void AbortCheck(ref int abort)
        {
            if (m_AbortCheckDelegate != null)
                m_AbortCheckDelegate(out abort);
        }

        public void PercentDone(int percentDone, ref int abort)
        {
            if (m_PercentDoneDelegate != null)
                m_PercentDoneDelegate(percentDone, out abort);
        }

        public void ProgressInfo(string name, string value)
        {
            if (m_ProgressInfoDelegate != null)
                m_ProgressInfoDelegate(name, value);
        }

        /// <summary>
        /// skip works like abort in AbortCheck. The handler's out value is written back through the
        /// ref parameter, and with no handler the value stays unchanged.
        /// </summary>
        public void NextTarFile(string path, int fileSize, int isDirectory, ref int skip)
        {
            if (m_NextTarFileDelegate != null)
                m_NextTarFileDelegate(path, fileSize, isDirectory, out skip);
        }

        public void TaskCompleted(ChilkatTask task)
        {
            if (m_TaskCompletedDelegate != null)
                m_TaskCompletedDelegate(task);
        }

        public void TextData(string data)
        {
            if (m_TextDataDelegate != null)
                m_TextDataDelegate(data);
        }

        /// <summary>
        /// data arrives as object and is passed to the delegate without conversion.
        /// </summary>
        public void BinaryData(object data)
        {
            if (m_BinaryDataDelegate != null)
                m_BinaryDataDelegate(data);
        }
    }
}
