/*
 * Bridges COM connection-point events from the container given to the constructor to .NET
 * delegates, with one add and one remove method for each of seven events. Each add call locks the
 * provider, finds and caches the connection point for the _IChilkatMailManEvents interface on
 * first use, advises a new _IChilkatMailManEvents_SinkHelper that holds the handler and its
 * cookie, and records it in one list shared by all events. Each remove call unadvises the first
 * matching helper and releases the connection point when it was the last helper, so the next add
 * starts over through Init. Dispose runs Finalize by reflection, then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	// Event implementation class.
	internal sealed partial class _IChilkatMailManEvents_EventProvider : _IChilkatMailManEvents_Event, IDisposable
    {
        // Private implementation to store the Connection Point Container.
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        // An array to store event sink helpers that are Advised.
        System.Collections.ArrayList m_aEventSinkHelpers;
        // Private implementation to cache Connection Point.
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Initialize the Connection Point to make this connectable object.
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint apConnectionPoint = null;
            // Type.GUID is a property, and C# cannot pass a property by ref, so the GUID is copied
            // into a local for FindConnectionPoint's ref parameter.
            Guid guidTemp = typeof(_IChilkatMailManEvents).GUID;
            // Asks the container for the connection point of the _IChilkatMailManEvents interface;
            // the result is cached in m_ConnectionPoint and shared by every subscription until the
            // last one is removed.
            m_ConnectionPointContainer.FindConnectionPoint(ref guidTemp, out apConnectionPoint);
            m_ConnectionPoint = apConnectionPoint;
            // Initialize the array that stores _IChilkatMailManEvents_SinkHelper instances that are advised.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes handler to AbortCheck by giving it a sink helper of its own, advised on the
        /// shared connection point; the other add methods repeat this sequence with a different
        /// delegate field.
        /// </summary>
        public void add_AbortCheck(_IChilkatMailManEvents_AbortCheckEventHandler handler)
        {
            // Locks on the provider itself so concurrent add and remove calls cannot interleave
            // the lazy Init, the list updates or the release of the connection point.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The connection point is null both before the first subscription and after the
                // last one was removed, and Init recreates it along with a fresh empty list in
                // either case.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Create a new sink and advise it with the connection point.
                _IChilkatMailManEvents_SinkHelper Helper = new _IChilkatMailManEvents_SinkHelper();
                int cookie;
                // Advise hands the helper to the COM source and returns a cookie that identifies
                // this one registration.
                m_ConnectionPoint.Advise(Helper, out cookie);
                // The cookie is kept on the helper because remove_AbortCheck needs it to Unadvise
                // exactly this registration.
                Helper.m_dwCookie = cookie;
                Helper.m_AbortCheckDelegate = handler;
                // Adding the same handler twice creates two helpers with two cookies, so that
                // handler is registered twice.
                m_aEventSinkHelpers.Add(Helper);
            }
            finally
            {
                // Runs even if Init or Advise throws, so the lock is always released; in that case
                // no helper reaches the list.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one registration of handler from AbortCheck; a handler that is not
        /// registered leaves all state unchanged.
        /// </summary>
        public void remove_AbortCheck(_IChilkatMailManEvents_AbortCheckEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If the collection is null or connection is null, probably
                // unsubscribed more than once.
                if (m_aEventSinkHelpers != null)
                {
                    // Search for the sink in the ArrayList.
                    int index;
                    // Count is read before removal; it stays usable because the loop breaks right
                    // after RemoveAt and never indexes the shortened list.
                    int count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _IChilkatMailManEvents_SinkHelper sinkHelper = (_IChilkatMailManEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Matches only a helper whose AbortCheck field is non-null and equal to
                        // handler under delegate equality, so passing null never removes anything.
                        if ((sinkHelper.m_AbortCheckDelegate != null) && (sinkHelper.m_AbortCheckDelegate == handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);

                            // Unadvise uses the cookie stored by add_AbortCheck, so the COM source
                            // stops calling only this helper.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // count is the size before removal, so 1 means the list is now empty.
                            // With one AbortCheck and one PercentDone subscription, removing the
                            // first sees count 2 and keeps the connection point; removing the
                            // second sees count 1 and releases it.
                            if (count == 1)
                            {
                                // Release the connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // With both fields null, later remove calls skip the search and
                                // the next add call goes through Init again.
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, so a handler added twice stays
                            // subscribed once after one remove call.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes handler to PercentDone with the same sequence as add_AbortCheck, storing it
        /// in the helper's PercentDone field.
        /// </summary>
        public void add_PercentDone(_IChilkatMailManEvents_PercentDoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Create a new sink and advise it with the connection point.
                _IChilkatMailManEvents_SinkHelper Helper = new _IChilkatMailManEvents_SinkHelper();
                int cookie;
                // As in every add method, a failing Advise leaves the list unchanged because the
                // helper is only added afterwards.
                m_ConnectionPoint.Advise(Helper, out cookie);
                Helper.m_dwCookie = cookie;
                Helper.m_PercentDoneDelegate = handler;
                m_aEventSinkHelpers.Add(Helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first PercentDone registration equal to handler, unadvises its cookie and,
        /// when it was the only helper of any event, releases the shared connection point.
        /// </summary>
        public void remove_PercentDone(_IChilkatMailManEvents_PercentDoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If the collection is null or connection is null, probably
                // unsubscribed more than once.
                if (m_aEventSinkHelpers != null)
                {
                    // Search for the sink in the ArrayList.
                    int index;
                    int count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _IChilkatMailManEvents_SinkHelper sinkHelper = (_IChilkatMailManEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_PercentDoneDelegate != null) && (sinkHelper.m_PercentDoneDelegate == handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);

                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // The count covers helpers of all seven events, so the connection
                            // point stays alive while any other event still has a subscription.
                            if (count == 1)
                            {
                                // Release the connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes handler to ProgressInfo in the same order as the other add methods: lazy
        /// Init, Advise, store cookie and delegate, then record the helper.
        /// </summary>
        public void add_ProgressInfo(_IChilkatMailManEvents_ProgressInfoEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Create a new sink and advise it with the connection point.
                _IChilkatMailManEvents_SinkHelper Helper = new _IChilkatMailManEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(Helper, out cookie);
                Helper.m_dwCookie = cookie;
                Helper.m_ProgressInfoDelegate = handler;
                m_aEventSinkHelpers.Add(Helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one ProgressInfo registration equal to handler; the removal and release
        /// rules match remove_AbortCheck.
        /// </summary>
        public void remove_ProgressInfo(_IChilkatMailManEvents_ProgressInfoEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If the collection is null or connection is null, probably
                // unsubscribed more than once.
                if (m_aEventSinkHelpers != null)
                {
                    // Search for the sink in the ArrayList.
                    int index;
                    int count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _IChilkatMailManEvents_SinkHelper sinkHelper = (_IChilkatMailManEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_ProgressInfoDelegate != null) && (sinkHelper.m_ProgressInfoDelegate == handler))
                        {
                            // The helper leaves the list before Unadvise is called, and both
                            // happen under the same lock.
                            m_aEventSinkHelpers.RemoveAt(index);

                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count == 1)
                            {
                                // Release the connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes handler to EmailReceived; each call advises a new helper even if handler is
        /// already registered.
        /// </summary>
        public void add_EmailReceived(_IChilkatMailManEvents_EmailReceivedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Create a new sink and advise it with the connection point.
                _IChilkatMailManEvents_SinkHelper Helper = new _IChilkatMailManEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(Helper, out cookie);
                Helper.m_dwCookie = cookie;
                Helper.m_EmailReceivedDelegate = handler;
                m_aEventSinkHelpers.Add(Helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one EmailReceived registration; when the list is already null, as after the
        /// last removal, the call does nothing.
        /// </summary>
        public void remove_EmailReceived(_IChilkatMailManEvents_EmailReceivedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If the collection is null or connection is null, probably
                // unsubscribed more than once.
                if (m_aEventSinkHelpers != null)
                {
                    // Search for the sink in the ArrayList.
                    int index;
                    int count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _IChilkatMailManEvents_SinkHelper sinkHelper = (_IChilkatMailManEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_EmailReceivedDelegate != null) && (sinkHelper.m_EmailReceivedDelegate == handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);

                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Marshal.ReleaseComObject decrements the reference count of the
                            // connection point's runtime callable wrapper, and nulling the field
                            // makes the next add look it up again through Init.
                            if (count == 1)
                            {
                                // Release the connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes handler to TaskCompleted using the shared connection point and helper list.
        /// </summary>
        public void add_TaskCompleted(_IChilkatMailManEvents_TaskCompletedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Create a new sink and advise it with the connection point.
                _IChilkatMailManEvents_SinkHelper Helper = new _IChilkatMailManEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(Helper, out cookie);
                Helper.m_dwCookie = cookie;
                Helper.m_TaskCompletedDelegate = handler;
                m_aEventSinkHelpers.Add(Helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one TaskCompleted registration equal to handler, leaving other events'
        /// registrations in place.
        /// </summary>
        public void remove_TaskCompleted(_IChilkatMailManEvents_TaskCompletedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If the collection is null or connection is null, probably
                // unsubscribed more than once.
                if (m_aEventSinkHelpers != null)
                {
                    // Search for the sink in the ArrayList.
                    int index;
                    int count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _IChilkatMailManEvents_SinkHelper sinkHelper = (_IChilkatMailManEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_TaskCompletedDelegate != null) && (sinkHelper.m_TaskCompletedDelegate == handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);

                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count == 1)
                            {
                                // Release the connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes handler to TextData; the lock is held across Init and Advise so two first
        /// subscriptions cannot both run Init.
        /// </summary>
        public void add_TextData(_IChilkatMailManEvents_TextDataEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Create a new sink and advise it with the connection point.
                _IChilkatMailManEvents_SinkHelper Helper = new _IChilkatMailManEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(Helper, out cookie);
                Helper.m_dwCookie = cookie;
                Helper.m_TextDataDelegate = handler;
                m_aEventSinkHelpers.Add(Helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one TextData registration equal to handler; registrations of other events
        /// are untouched.
        /// </summary>
        public void remove_TextData(_IChilkatMailManEvents_TextDataEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If the collection is null or connection is null, probably
                // unsubscribed more than once.
                if (m_aEventSinkHelpers != null)
                {
                    // Search for the sink in the ArrayList.
                    int index;
                    int count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _IChilkatMailManEvents_SinkHelper sinkHelper = (_IChilkatMailManEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_TextDataDelegate != null) && (sinkHelper.m_TextDataDelegate == handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);

                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count == 1)
                            {
                                // Release the connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes handler to BinaryData following the same sequence as the other add methods.
        /// </summary>
        public void add_BinaryData(_IChilkatMailManEvents_BinaryDataEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Create a new sink and advise it with the connection point.
                _IChilkatMailManEvents_SinkHelper Helper = new _IChilkatMailManEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(Helper, out cookie);
                Helper.m_dwCookie = cookie;
                Helper.m_BinaryDataDelegate = handler;
                m_aEventSinkHelpers.Add(Helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one BinaryData registration equal to handler, releasing the connection
        /// point if it was the last helper.
        /// </summary>
        public void remove_BinaryData(_IChilkatMailManEvents_BinaryDataEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If the collection is null or connection is null, probably
                // unsubscribed more than once.
                if (m_aEventSinkHelpers != null)
                {
                    // Search for the sink in the ArrayList.
                    int index;
                    int count = m_aEventSinkHelpers.Count;
                    for (index = 0; index < count; index++)
                    {
                        _IChilkatMailManEvents_SinkHelper sinkHelper = (_IChilkatMailManEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_BinaryDataDelegate != null) && (sinkHelper.m_BinaryDataDelegate == handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);

                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count == 1)
                            {
                                // Release the connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; no connection point is looked up until the first add call
        /// runs Init.
        /// </summary>
        public _IChilkatMailManEvents_EventProvider(object pContainer)
        {
            // The cast throws InvalidCastException when pContainer does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        public void Dispose()
        {
            // Finalize is not public, so it is reached through reflection with the Instance and
            // NonPublic binding flags, and invoking it runs the finalization logic now.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Keeps the garbage collector from running Finalize a second time after Dispose has
            // already run it.
            GC.SuppressFinalize(this);
        }
	}

}
