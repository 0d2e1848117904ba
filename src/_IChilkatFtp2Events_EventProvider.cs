/*
 * Bridges .NET event subscription onto a COM connection point. Each add_ method wraps one handler
 * delegate in a new sink helper, registers that helper through Advise, and keeps the helper with
 * its returned cookie in a list shared by all event types. Each remove_ method finds the first
 * helper holding an equal delegate, drops it from the list and calls Unadvise with its cookie. The
 * first add looks up the connection point lazily through Init, using the container passed to the
 * constructor. When a removal takes the list from one helper to zero, the connection point is
 * released and both fields are nulled, so the next add repeats the lookup. Every add and remove
 * method locks on the instance, so changes to the list and the connection point are serialized.
 */
namespace Chilkat_v9_5_0 {
    using System;
    using System.Runtime.InteropServices;
    
    
    internal sealed partial class _IChilkatFtp2Events_EventProvider : Chilkat_v9_5_0._IChilkatFtp2Events_Event, System.IDisposable {
        
        /// <summary>
        /// Container given to the constructor and kept for the provider's whole lifetime. It is
        /// queried only by Init, which may run again after the last handler has been removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per successful add, in the order the adds completed. Each helper
        /// carries the cookie from its own Advise call and the single delegate set by the add_
        /// method that created it. The list is null until the first add runs Init and is nulled
        /// again when a removal empties it; the remove_ methods use that null to see that nothing
        /// is subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point for the event interface. Null means it has not been looked up yet, or
        /// it was released after the last handler left; each add_ method tests it to decide whether
        /// Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point matching the event interface's GUID, then starts an empty
        /// helper list. FindConnectionPoint reports failure by throwing, which leaves
        /// m_ConnectionPoint null, so the next add tries the lookup again. Callers already hold the
        /// instance lock, so two first subscriptions cannot both run the lookup.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface ID of the event interface whose connection point is requested.
            System.Guid eventsInterfaceId = typeof(_IChilkatFtp2Events).GUID;
            m_ConnectionPointContainer.FindConnectionPoint( ref eventsInterfaceId, out pCP );
            m_ConnectionPoint = pCP;
            // The list is created fresh here, so subscriptions made after a full release start
            // again from zero helpers.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one AbortCheck handler on its own COM connection. Every call creates a
        /// separate helper and a separate Advise registration, even for a delegate already added.
        /// Adding the same delegate twice therefore gives two entries with separate cookies, and
        /// each needs its own remove_AbortCheck call.
        /// </summary>
        public void add_AbortCheck(Chilkat_v9_5_0._IChilkatFtp2Events_AbortCheckEventHandler eventSink) {
            // Locking on this serializes every add and remove, since they all read and replace
            // m_ConnectionPoint and m_aEventSinkHelpers. The finally block releases the lock even
            // when Init or Advise throws.
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point is null either before the first subscription or after the
                // last one was removed, and both cases need a fresh lookup.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                // Advise hands the helper to the COM source and returns the cookie that Unadvise
                // later needs to disconnect exactly this helper. If Advise throws, the helper
                // never reaches the list, so the list holds only registered helpers.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_AbortCheckDelegate = eventSink;
                // Keeping the helper in the list lets the remove_ methods find it by its delegate,
                // and it keeps the helper referenced while it is advised.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Disconnects the first helper whose AbortCheck delegate equals the argument. The match
        /// uses delegate equality (same target and method), not reference identity. Only one helper
        /// is removed per call; a handler that matches nothing, or a call made before any add,
        /// changes nothing.
        /// </summary>
        public void remove_AbortCheck(Chilkat_v9_5_0._IChilkatFtp2Events_AbortCheckEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null before the first add and after the last helper was removed, and
                // in both cases there is nothing to disconnect.
                if ((m_aEventSinkHelpers != null)) {
                    // count is read once before the loop. The loop exits right after any removal,
                    // so the shrunken list is never indexed with the old count.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Helpers created by the other add_ methods here do not set this
                            // field. The null test skips any helper whose field is unset before
                            // Equals is called.
                            if (((eventSinkHelper.m_AbortCheckDelegate != null) 
                                        && eventSinkHelper.m_AbortCheckDelegate.Equals(eventSink))) {
                                // Removing at i shifts later helpers down by one, which does no
                                // harm because the loop ends after this match.
                                m_aEventSinkHelpers.RemoveAt(i);
                                // The cookie stored at add time identifies this helper's
                                // registration, so only this handler's connection is cut.
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Worked example: with handlers A and B added, removing A sees
                                // count 2, removes index 0, unadvises A's cookie and stops here,
                                // leaving [B]. Removing B then sees count 1 and falls through to
                                // release the connection point.
                                if ((count > 1)) {
                                    break;
                                }
                                // Reached only when the list just went from one helper to zero.
                                // The runtime-callable wrapper for the connection point is
                                // released, and both fields are nulled so the next add_ call runs
                                // Init again and gets a new connection point and list.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // No match at i, so the search moves on. If nothing matches up to
                            // count - 1, the method returns with no changes.
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers a PercentDone handler through the same steps as the other add_ methods: lazy
        /// Init, a new helper, Advise, then storing the cookie and delegate. The helper then joins
        /// the shared list that every event type uses.
        /// </summary>
        public void add_PercentDone(Chilkat_v9_5_0._IChilkatFtp2Events_PercentDoneEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point is shared by all event types. If a handler for any event
                // type was added before this one, Init is skipped here.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie is copied into the helper at once, so remove_PercentDone can pass it
                // to Unadvise later without another lookup.
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PercentDoneDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Searches the shared list, which mixes helpers of all event types, for the first helper
        /// whose PercentDone delegate equals the argument, and disconnects it. Helpers of other
        /// event types stay in place.
        /// </summary>
        public void remove_PercentDone(Chilkat_v9_5_0._IChilkatFtp2Events_PercentDoneEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_PercentDoneDelegate != null) 
                                        && eventSinkHelper.m_PercentDoneDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // While handlers of other events are still subscribed, count is
                                // above one here. Removing the last PercentDone handler therefore
                                // keeps the connection point alive for them.
                                if ((count > 1)) {
                                    break;
                                }
                                // If this PercentDone helper was the only entry of any kind, count
                                // was 1, and the provider returns to its unsubscribed state.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a ProgressInfo subscription. The helper is appended at the end of the list, so
        /// helpers are searched in the order their add calls completed.
        /// </summary>
        public void add_ProgressInfo(Chilkat_v9_5_0._IChilkatFtp2Events_ProgressInfoEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // Both first use and reuse after a full release reach Init from here.
                // m_aEventSinkHelpers is replaced along with the connection point.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                // If the connection point rejects the helper, Advise throws, the finally block
                // still releases the lock, and nothing is added.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ProgressInfoDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Undoes one add_ProgressInfo. If the same delegate was added three times, three calls are
        /// needed, and each removes the earliest matching helper still in the list.
        /// </summary>
        public void remove_ProgressInfo(Chilkat_v9_5_0._IChilkatFtp2Events_ProgressInfoEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Example: with the list [ProgressInfo h, PercentDone g, ProgressInfo
                            // h], the first call removes index 0, leaving [g, h]. The second call
                            // skips g at index 0 and removes index 1, leaving [g].
                            if (((eventSinkHelper.m_ProgressInfoDelegate != null) 
                                        && eventSinkHelper.m_ProgressInfoDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // Releasing here drops this provider's reference to the connection
                                // point, after which Init must fetch it again from the container.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeginDownloadFile handler. The delegate is stored unchanged on its helper,
        /// and the helper is the object registered with the COM source as the sink.
        /// </summary>
        public void add_BeginDownloadFile(Chilkat_v9_5_0._IChilkatFtp2Events_BeginDownloadFileEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                // Advise runs while the lock is held, so no concurrent remove can release
                // m_ConnectionPoint between the null test above and this call.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_BeginDownloadFileDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one BeginDownloadFile subscription. Removing a handler that was never added, or
        /// removing after the provider has fully released, returns without touching the connection
        /// point.
        /// </summary>
        public void remove_BeginDownloadFile(Chilkat_v9_5_0._IChilkatFtp2Events_BeginDownloadFileEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    // count can be 0 only when Init created the list but the following Advise
                    // threw; the guard before the do-while covers that case.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_BeginDownloadFileDelegate != null) 
                                        && eventSinkHelper.m_BeginDownloadFileDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // count > 1 means at least one helper of some event type remains
                                // after this removal, so the shared connection point must stay in
                                // place for it.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds an EndDownloadFile handler as a new connection on the shared connection point. No
        /// check is made for an existing helper with the same delegate.
        /// </summary>
        public void add_EndDownloadFile(Chilkat_v9_5_0._IChilkatFtp2Events_EndDownloadFileEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_EndDownloadFileDelegate = eventSink;
                // Appending makes the helper visible to remove_EndDownloadFile. An exception
                // before this line leaves the list unchanged.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Disconnects one EndDownloadFile handler. The match calls Equals on the stored delegate,
        /// so a new delegate built from the same method and target still finds the helper added
        /// earlier.
        /// </summary>
        public void remove_EndDownloadFile(Chilkat_v9_5_0._IChilkatFtp2Events_EndDownloadFileEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            // The ArrayList holds object, so each entry is cast back to the helper
                            // type. The add_ methods put nothing but helpers into it.
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_EndDownloadFileDelegate != null) 
                                        && eventSinkHelper.m_EndDownloadFileDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // With the list nulled, later remove_ calls for any event return
                                // at their first test until another add runs Init.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a VerifyDownloadDir handler. Like every add_ method here it returns nothing,
        /// and the cookie stays inside the helper.
        /// </summary>
        public void add_VerifyDownloadDir(Chilkat_v9_5_0._IChilkatFtp2Events_VerifyDownloadDirEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                // Each Advise yields its own cookie, so helpers for the same event type can be
                // disconnected independently.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_VerifyDownloadDirDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first VerifyDownloadDir helper whose delegate equals the argument. The
        /// search stops at the first match, so it visits at most count entries.
        /// </summary>
        public void remove_VerifyDownloadDir(Chilkat_v9_5_0._IChilkatFtp2Events_VerifyDownloadDirEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Example: with the list [AbortCheck a, VerifyDownloadDir v], removing
                            // v skips index 0 because this field is unset there, matches at index
                            // 1 and removes it. Since count was 2, the connection point is kept
                            // for a.
                            if (((eventSinkHelper.m_VerifyDownloadDirDelegate != null) 
                                        && eventSinkHelper.m_VerifyDownloadDirDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // The last helper of any type is gone, so the connection point
                                // reference is released now rather than left for the garbage
                                // collector.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a BeginUploadFile handler. The whole body runs under the instance lock, so it
        /// cannot interleave with a remove that is releasing the connection point.
        /// </summary>
        public void add_BeginUploadFile(Chilkat_v9_5_0._IChilkatFtp2Events_BeginUploadFileEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // m_aEventSinkHelpers is non-null whenever m_ConnectionPoint is, because Init sets
                // both and the release path clears both. Testing only the connection point is
                // therefore enough.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_BeginUploadFileDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Disconnects one BeginUploadFile subscription by its cookie. Other subscriptions are left
        /// alone, including BeginUploadFile handlers that are not equal to the argument.
        /// </summary>
        public void remove_BeginUploadFile(Chilkat_v9_5_0._IChilkatFtp2Events_BeginUploadFileEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_BeginUploadFileDelegate != null) 
                                        && eventSinkHelper.m_BeginUploadFileDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise needs the connection point from the same lifetime as
                                // the cookie. Both come from the current Init, because the list is
                                // replaced whenever the connection point is.
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers an EndUploadFile handler. Subscribing works the same whether this is the first
        /// handler for the provider or one of many; only the first triggers the connection point
        /// lookup.
        /// </summary>
        public void add_EndUploadFile(Chilkat_v9_5_0._IChilkatFtp2Events_EndUploadFileEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                // Any exception from Advise propagates to the caller after the lock is released,
                // and the new helper is then discarded.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_EndUploadFileDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one EndUploadFile handler. The only visible result is a changed list, since the
        /// method returns nothing and does not report a missing match.
        /// </summary>
        public void remove_EndUploadFile(Chilkat_v9_5_0._IChilkatFtp2Events_EndUploadFileEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            // && short-circuits, so Equals is called only on helpers that hold an
                            // EndUploadFile delegate.
                            if (((eventSinkHelper.m_EndUploadFileDelegate != null) 
                                        && eventSinkHelper.m_EndUploadFileDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // count was 1, so this EndUploadFile helper was the final
                                // subscription of any kind.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a VerifyUploadDir handler under the instance lock. The new helper gets its own
        /// cookie and goes after all existing helpers.
        /// </summary>
        public void add_VerifyUploadDir(Chilkat_v9_5_0._IChilkatFtp2Events_VerifyUploadDirEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_VerifyUploadDirDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds and disconnects the earliest matching VerifyUploadDir helper. The search index
        /// moves only when the current helper does not match.
        /// </summary>
        public void remove_VerifyUploadDir(Chilkat_v9_5_0._IChilkatFtp2Events_VerifyUploadDirEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_VerifyUploadDirDelegate != null) 
                                        && eventSinkHelper.m_VerifyUploadDirDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    // Other helpers remain, so returning here keeps
                                    // m_ConnectionPoint and the list for them. Only the count == 1
                                    // path below resets the provider.
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a VerifyDeleteDir handler through its own helper and Advise call, sharing the
        /// connection point and list with every other event type.
        /// </summary>
        public void add_VerifyDeleteDir(Chilkat_v9_5_0._IChilkatFtp2Events_VerifyDeleteDirEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_VerifyDeleteDirDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Reverses one add_VerifyDeleteDir. The matched helper leaves the list and its cookie is
        /// unadvised; the connection point is released only if that helper was the sole one left.
        /// </summary>
        public void remove_VerifyDeleteDir(Chilkat_v9_5_0._IChilkatFtp2Events_VerifyDeleteDirEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_VerifyDeleteDirDelegate != null) 
                                        && eventSinkHelper.m_VerifyDeleteDirDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // Both fields are cleared together below, which keeps the rule
                                // that the list and the connection point are either both set or
                                // both null.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a VerifyDeleteFile handler. Init runs only if no handler of any kind is
        /// currently subscribed.
        /// </summary>
        public void add_VerifyDeleteFile(Chilkat_v9_5_0._IChilkatFtp2Events_VerifyDeleteFileEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                // The cookie written here is the only link between this helper and its COM
                // registration; remove_VerifyDeleteFile hands it back to Unadvise.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_VerifyDeleteFileDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest VerifyDeleteFile helper equal to the argument, so with duplicates
        /// the newer subscriptions stay active.
        /// </summary>
        public void remove_VerifyDeleteFile(Chilkat_v9_5_0._IChilkatFtp2Events_VerifyDeleteFileEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_VerifyDeleteFileDelegate != null) 
                                        && eventSinkHelper.m_VerifyDeleteFileDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    // Example: with three helpers of mixed types, count is 3, so
                                    // removing this one leaves two and the method returns here.
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds an UploadRate handler on a new connection. The helper, the cookie and the delegate
        /// are linked before the helper enters the list.
        /// </summary>
        public void add_UploadRate(Chilkat_v9_5_0._IChilkatFtp2Events_UploadRateEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_UploadRateDelegate = eventSink;
                // The list entry is the only place this provider keeps the helper, so
                // remove_UploadRate depends on finding it here.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Disconnects one UploadRate subscription. Handlers for other events and unequal
        /// UploadRate handlers are untouched.
        /// </summary>
        public void remove_UploadRate(Chilkat_v9_5_0._IChilkatFtp2Events_UploadRateEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            // A helper made by add_UploadRate is the only kind that sets this
                            // field here, so the match cannot hit a helper of another event type.
                            if (((eventSinkHelper.m_UploadRateDelegate != null) 
                                        && eventSinkHelper.m_UploadRateDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // Only the removal that empties the list reaches this release;
                                // every earlier removal left through the break above.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers a DownloadRate handler. Concurrent add and remove calls on this provider wait
        /// on the same lock, so the list never sees two changes at once.
        /// </summary>
        public void add_DownloadRate(Chilkat_v9_5_0._IChilkatFtp2Events_DownloadRateEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                // On success the helper is registered with the source; on failure the exception
                // leaves the list and the connection point as they were before this call.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_DownloadRateDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one DownloadRate handler, matching by delegate equality and unadvising by the
        /// stored cookie.
        /// </summary>
        public void remove_DownloadRate(Chilkat_v9_5_0._IChilkatFtp2Events_DownloadRateEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_DownloadRateDelegate != null) 
                                        && eventSinkHelper.m_DownloadRateDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Helpers of any event type count toward this test, not just
                                // DownloadRate helpers.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a TaskCompleted handler. After a full release, the call rebuilds the
        /// connection point and the list before advising.
        /// </summary>
        public void add_TaskCompleted(Chilkat_v9_5_0._IChilkatFtp2Events_TaskCompletedEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The delegate is stored on the helper after Advise has produced a cookie, and
                // before the helper becomes findable in the list.
                eventSinkHelper.m_TaskCompletedDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one TaskCompleted subscription. If the list is null or has no equal delegate,
        /// the method exits with no COM calls.
        /// </summary>
        public void remove_TaskCompleted(Chilkat_v9_5_0._IChilkatFtp2Events_TaskCompletedEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_TaskCompletedDelegate != null) 
                                        && eventSinkHelper.m_TaskCompletedDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // With count 2 or more, removing this entry leaves at least one,
                                // so the provider stays connected.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a TextData handler as its own advised helper. Repeated adds of one delegate create
        /// repeated helpers.
        /// </summary>
        public void add_TextData(Chilkat_v9_5_0._IChilkatFtp2Events_TextDataEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                // Each call advises a new helper object, so the source holds one registration per
                // add, not one per event type.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TextDataDelegate = eventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Disconnects the earliest TextData helper whose delegate equals the argument.
        /// </summary>
        public void remove_TextData(Chilkat_v9_5_0._IChilkatFtp2Events_TextDataEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_TextDataDelegate != null) 
                                        && eventSinkHelper.m_TextDataDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // The list held only this TextData helper, so the provider drops
                                // its connection point and waits for the next add to look it up
                                // again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BinaryData handler, following the same lazy Init, Advise and list append
        /// steps as the other add_ methods.
        /// </summary>
        public void add_BinaryData(Chilkat_v9_5_0._IChilkatFtp2Events_BinaryDataEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = new Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper();
                
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_BinaryDataDelegate = eventSink;
                // After this append, one remove_BinaryData call with an equal delegate undoes this
                // subscription.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one BinaryData handler. When it was the last helper of any kind, the connection
        /// point is released and the provider is reset.
        /// </summary>
        public void remove_BinaryData(Chilkat_v9_5_0._IChilkatFtp2Events_BinaryDataEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < count)) {
                        do  {
                            Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper eventSinkHelper = ((Chilkat_v9_5_0._IChilkatFtp2Events_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((eventSinkHelper.m_BinaryDataDelegate != null) 
                                        && eventSinkHelper.m_BinaryDataDelegate.Equals(eventSink))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // count is the size before the removal, so count > 1 means at
                                // least one helper is still listed.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the container and does no COM work yet; the first add_ call looks up the
        /// connection point. The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _IChilkatFtp2Events_EventProvider(object pContainer) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }
        
        public void Dispose() {
            // Runs this instance's non-public Finalize method through reflection, so disposing
            // performs the same work as finalization.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Finalization is then suppressed, so the garbage collector does not run that work a
            // second time.
            System.GC.SuppressFinalize(this);
        }
    }
}
