/*
 * Wraps a COM connection-point container so managed code can subscribe to the SFTP component's
 * callbacks with ordinary C# events. Each add accessor lazily finds the connection point for the
 * _IChilkatSFtpEvents interface. It then creates a sink helper holding one delegate, registers it
 * with Advise, and keeps it and its cookie in a shared list. Each remove accessor finds the first
 * helper holding an equal delegate, drops it, and calls Unadvise with its cookie. Removing the
 * last helper releases the connection point and resets the provider, so the next add starts over
 * through Init.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Chilkat_v9_5_0
{
    internal sealed partial class _IChilkatSFtpEvents_EventProvider : _IChilkatSFtpEvents_Event, IDisposable
    {
        /// <summary>
        /// Source object given to the constructor. It is kept for the provider's lifetime so Init
        /// can look up the connection point again after the last subscriber has been removed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per active subscription, in subscription order. It is null until
        /// the first add, and is set back to null together with m_ConnectionPoint once the last
        /// helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no subscription is active. Every add accessor tests this field to decide
        /// whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The cast throws InvalidCastException at construction if the object does not implement
        /// IConnectionPointContainer, instead of failing later at the first subscription.
        /// </summary>
        public _IChilkatSFtpEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        /// <summary>
        /// Runs only under the lock, from an add accessor, while m_ConnectionPoint is null. It
        /// resolves the connection point and starts a fresh, empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The GUID of the events interface tells the container which outgoing interface's
            // connection point is wanted.
            Guid eventsInterfaceId = typeof(_IChilkatSFtpEvents).GUID;
            // In the ComTypes declaration this call returns void, so a failing HRESULT surfaces as
            // a COMException here. The add that triggered Init then fails before any helper is
            // registered.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // A new list is created on each Init, so helpers from an earlier connection are never
            // carried over.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each subscription gets its own helper and its own Advise registration. The six events
        /// below repeat these add and remove steps and differ only in which delegate field of the
        /// helper they set and compare.
        /// </summary>
        public event _IChilkatSFtpEvents_AbortCheckEventHandler AbortCheck
        {
            add
            {
                // Locking on the provider serializes every add and remove across all seven events,
                // because they share one connection point and one list.
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _IChilkatSFtpEvents_SinkHelper helper = new _IChilkatSFtpEvents_SinkHelper();
                    int cookie = 0;
                    // Advise registers the helper as a sink and returns the cookie needed later
                    // for Unadvise. If Advise throws, the helper is neither given the delegate nor
                    // stored.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Only this one delegate field is set, so the helper serves just the
                    // AbortCheck subscription it was made for.
                    helper.m_AbortCheckDelegate = value;
                    // Adding the same delegate twice makes two helpers and two registrations. Each
                    // remove then takes out one of them.
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    // Removing when nothing is subscribed does nothing.
                    if (m_aEventSinkHelpers == null)
                        return;
                    // count is the list size before removal. That is why the test below uses count
                    // <= 1 to mean the list is now empty.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IChilkatSFtpEvents_SinkHelper helper = (_IChilkatSFtpEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method. A delegate made anew from
                        // the same method and object therefore still matches the one that was
                        // added.
                        if (helper.m_AbortCheckDelegate != null && helper.m_AbortCheckDelegate.Equals(value))
                        {
                            // The helper is dropped from the list before Unadvise, and the loop
                            // breaks right after, so the shifted indices are never read.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with two helpers, count is 2 and the connection point stays
                            // open for the remaining one. Removing that one later gives count 1,
                            // so the connection point is released, both fields are reset, and the
                            // next add calls Init again.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching helper is removed. A delegate that is not in
                            // the list leaves every field unchanged.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same lifecycle as AbortCheck, with the helper carrying only the PercentDone delegate.
        /// </summary>
        public event _IChilkatSFtpEvents_PercentDoneEventHandler PercentDone
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _IChilkatSFtpEvents_SinkHelper helper = new _IChilkatSFtpEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_PercentDoneDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IChilkatSFtpEvents_SinkHelper helper = (_IChilkatSFtpEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_PercentDoneDelegate != null && helper.m_PercentDoneDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same lifecycle as AbortCheck, with the helper carrying only the ProgressInfo delegate.
        /// </summary>
        public event _IChilkatSFtpEvents_ProgressInfoEventHandler ProgressInfo
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _IChilkatSFtpEvents_SinkHelper helper = new _IChilkatSFtpEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_ProgressInfoDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IChilkatSFtpEvents_SinkHelper helper = (_IChilkatSFtpEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_ProgressInfoDelegate != null && helper.m_ProgressInfoDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the AbortCheck pattern; matching on remove uses only m_UploadRateDelegate.
        /// </summary>
        public event _IChilkatSFtpEvents_UploadRateEventHandler UploadRate
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _IChilkatSFtpEvents_SinkHelper helper = new _IChilkatSFtpEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_UploadRateDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IChilkatSFtpEvents_SinkHelper helper = (_IChilkatSFtpEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_UploadRateDelegate != null && helper.m_UploadRateDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the AbortCheck pattern; matching on remove uses only m_DownloadRateDelegate.
        /// </summary>
        public event _IChilkatSFtpEvents_DownloadRateEventHandler DownloadRate
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _IChilkatSFtpEvents_SinkHelper helper = new _IChilkatSFtpEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_DownloadRateDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IChilkatSFtpEvents_SinkHelper helper = (_IChilkatSFtpEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_DownloadRateDelegate != null && helper.m_DownloadRateDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the AbortCheck pattern; matching on remove uses only m_TaskCompletedDelegate.
        /// </summary>
        public event _IChilkatSFtpEvents_TaskCompletedEventHandler TaskCompleted
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _IChilkatSFtpEvents_SinkHelper helper = new _IChilkatSFtpEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_TaskCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IChilkatSFtpEvents_SinkHelper helper = (_IChilkatSFtpEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_TaskCompletedDelegate != null && helper.m_TaskCompletedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the AbortCheck pattern; matching on remove uses only m_TextDataDelegate.
        /// </summary>
        public event _IChilkatSFtpEvents_TextDataEventHandler TextData
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _IChilkatSFtpEvents_SinkHelper helper = new _IChilkatSFtpEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_TextDataDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IChilkatSFtpEvents_SinkHelper helper = (_IChilkatSFtpEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_TextDataDelegate != null && helper.m_TextDataDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the AbortCheck pattern; matching on remove uses only m_BinaryDataDelegate.
        /// </summary>
        public event _IChilkatSFtpEvents_BinaryDataEventHandler BinaryData
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _IChilkatSFtpEvents_SinkHelper helper = new _IChilkatSFtpEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_BinaryDataDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IChilkatSFtpEvents_SinkHelper helper = (_IChilkatSFtpEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_BinaryDataDelegate != null && helper.m_BinaryDataDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses reflection to find the non-public instance Finalize that the runtime type resolves
        /// to, and invokes it directly. Cleanup therefore runs now rather than when the garbage
        /// collector gets to it.
        /// </summary>
        public void Dispose()
        {
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Finalization is then suppressed, so the garbage collector does not run the same
            // Finalize a second time.
            GC.SuppressFinalize(this);
        }
    }
}
