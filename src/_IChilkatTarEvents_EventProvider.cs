/*
 * Routes events from a COM object's connection-point container to .NET delegates. Each add_ method
 * finds the connection point for the _IChilkatTarEvents interface on first use and creates a new
 * sink helper. It advises that helper and records the returned cookie and the single delegate for
 * its event on the helper, then keeps the helper in a list. Each remove_ method unadvises the
 * first helper holding an equal delegate for that event; when it was the only helper, the method
 * releases the connection point and drops the list so that a later add starts over. Every add and
 * remove method locks on the instance, so registrations never interleave.
 */
namespace Chilkat_v9_5_0 {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    internal sealed partial class _IChilkatTarEvents_EventProvider : _IChilkatTarEvents_Event, IDisposable {
        /// <summary>
        /// Only the container is stored here. The cast throws InvalidCastException if the object
        /// does not implement IConnectionPointContainer, and no connection point is looked up until
        /// the first handler is added.
        /// </summary>
        public _IChilkatTarEvents_EventProvider(object connectionPointContainerObject) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainerObject));
        }
        /// <summary>
        /// Called only while m_ConnectionPoint is null: on the first add, and again after the last
        /// helper has been removed. It sets up both fields that the add and remove methods share.
        /// </summary>
        private void Init() {
            IConnectionPoint pConnectionPoint = null;
            // The events interface's ID, passed to FindConnectionPoint.
            System.Guid eventsInterfaceId = typeof(_IChilkatTarEvents).GUID;
            // FindConnectionPoint fills the out parameter. Storing it in m_ConnectionPoint is what
            // marks the provider as set up, so later adds skip Init.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // A fresh list is made each time Init runs. The remove path nulls the old list at the
            // same moment it releases the connection point.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Each call makes its own helper and cookie, even for a delegate that is already
        /// registered. Adding the same handler twice gives two helpers, and each one needs its own
        /// remove call.
        /// </summary>
        public void add_AbortCheck(_IChilkatTarEvents_AbortCheckEventHandler eventHandler) {
            // The Monitor.Enter and Exit pair has the same effect as lock(this). The finally block
            // releases the lock even when Init or Advise throws.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    // The connection point is looked up lazily, so a provider whose events are
                    // never subscribed never queries the container.
                    this.Init();
                }
                _IChilkatTarEvents_SinkHelper sinkHelper = new _IChilkatTarEvents_SinkHelper();
                int dwCookie = 0;
                // Advise registers the helper as a sink and returns a cookie. The cookie is the
                // only handle Unadvise accepts later, which is why it is kept on the helper.
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                // Only the AbortCheck field is set on this helper. Remove methods inspect only the
                // field for their own event, so this helper can be matched only by
                // remove_AbortCheck.
                sinkHelper.m_AbortCheckDelegate = eventHandler;
                // The helper is recorded only after Advise has returned. If Advise throws, nothing
                // is added to the list.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Scans the list in order for the first helper whose AbortCheck delegate equals the
        /// argument. Delegate equality compares target and method, so a newly created delegate for
        /// the same method on the same object still matches. If nothing was ever added, or no
        /// helper matches, the method returns without any effect.
        /// </summary>
        public void remove_AbortCheck(_IChilkatTarEvents_AbortCheckEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < helperCount)) {
                        while ((i < helperCount)) {
                            _IChilkatTarEvents_SinkHelper sinkHelper = ((_IChilkatTarEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Helpers created by the other add_ methods have null here and are
                            // skipped.
                            if (((sinkHelper.m_AbortCheckDelegate != null) 
                                        && sinkHelper.m_AbortCheckDelegate.Equals(eventHandler))) {
                                // The entry is removed before Unadvise. Because the loop exits
                                // right after a match, the shifted indices are never read.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // helperCount holds the count from before the removal. With 3
                                // helpers, 2 remain and the connection point is kept. With 1
                                // helper, none remain and control falls through to the release.
                                if ((helperCount > 1)) {
                                    break;
                                }
                                // Releases the runtime's reference to the connection point.
                                // Nulling both fields returns the provider to its starting state,
                                // so the next add calls Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // The index advances only on a mismatch; a match always leaves the
                            // loop through a break.
                            i = (i + 1);
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same sequence as add_AbortCheck. Handlers for different events each get a separate
        /// advisory connection and cookie rather than sharing one sink.
        /// </summary>
        public void add_PercentDone(_IChilkatTarEvents_PercentDoneEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IChilkatTarEvents_SinkHelper sinkHelper = new _IChilkatTarEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_PercentDoneDelegate = eventHandler;
                // The list mixes helpers for all events, so its count is the total number of live
                // registrations across every event.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only the first matching PercentDone helper is removed per call, so a handler added twice
        /// stays registered once after one removal.
        /// </summary>
        public void remove_PercentDone(_IChilkatTarEvents_PercentDoneEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < helperCount)) {
                        while ((i < helperCount)) {
                            _IChilkatTarEvents_SinkHelper sinkHelper = ((_IChilkatTarEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_PercentDoneDelegate != null) 
                                        && sinkHelper.m_PercentDoneDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The release happens only when the list goes from 1 to 0,
                                // whichever event the last remaining helper served.
                                if ((helperCount > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// add_ProgressInfo repeats the pattern. If the connection point was released by an earlier
        /// remove, this call looks it up again through Init.
        /// </summary>
        public void add_ProgressInfo(_IChilkatTarEvents_ProgressInfoEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IChilkatTarEvents_SinkHelper sinkHelper = new _IChilkatTarEvents_SinkHelper();
                int dwCookie = 0;
                // When Advise throws, the exception passes out through the finally block. The lock
                // is still released, and the list is unchanged.
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_ProgressInfoDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Returns quietly when m_aEventSinkHelpers is null. That happens both before any add and
        /// after the last handler has been removed.
        /// </summary>
        public void remove_ProgressInfo(_IChilkatTarEvents_ProgressInfoEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < helperCount)) {
                        while ((i < helperCount)) {
                            _IChilkatTarEvents_SinkHelper sinkHelper = ((_IChilkatTarEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_ProgressInfoDelegate != null) 
                                        && sinkHelper.m_ProgressInfoDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise uses the cookie stored at registration; the list
                                // position of the helper plays no part.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// add_NextTarFile follows the same lazy-init, Advise, then record order. The helper's
        /// cookie is set before the helper becomes visible in the list.
        /// </summary>
        public void add_NextTarFile(_IChilkatTarEvents_NextTarFileEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IChilkatTarEvents_SinkHelper sinkHelper = new _IChilkatTarEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_NextTarFileDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The match uses only m_NextTarFileDelegate, so an equal delegate registered for another
        /// event is left in place.
        /// </summary>
        public void remove_NextTarFile(_IChilkatTarEvents_NextTarFileEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < helperCount)) {
                        while ((i < helperCount)) {
                            _IChilkatTarEvents_SinkHelper sinkHelper = ((_IChilkatTarEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_NextTarFileDelegate != null) 
                                        && sinkHelper.m_NextTarFileDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount > 1)) {
                                    break;
                                }
                                // Reached only when this NextTarFile helper was the sole remaining
                                // registration of any event.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The TaskCompleted registration follows the same steps. Each call adds exactly one entry
        /// to the shared list.
        /// </summary>
        public void add_TaskCompleted(_IChilkatTarEvents_TaskCompletedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IChilkatTarEvents_SinkHelper sinkHelper = new _IChilkatTarEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_TaskCompletedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removing a TaskCompleted handler that was never added leaves both the list and the
        /// connection point untouched.
        /// </summary>
        public void remove_TaskCompleted(_IChilkatTarEvents_TaskCompletedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < helperCount)) {
                        while ((i < helperCount)) {
                            _IChilkatTarEvents_SinkHelper sinkHelper = ((_IChilkatTarEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_TaskCompletedDelegate != null) 
                                        && sinkHelper.m_TaskCompletedDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With other helpers still present, the connection point stays
                                // advised for them and only this cookie is dropped.
                                if ((helperCount > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The TextData registration follows the same steps. The delegate is stored on the helper
        /// immediately after Advise returns the cookie.
        /// </summary>
        public void add_TextData(_IChilkatTarEvents_TextDataEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IChilkatTarEvents_SinkHelper sinkHelper = new _IChilkatTarEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_TextDataDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same scan as the other remove methods. The first helper with an equal TextData delegate
        /// is unadvised and removed.
        /// </summary>
        public void remove_TextData(_IChilkatTarEvents_TextDataEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < helperCount)) {
                        while ((i < helperCount)) {
                            _IChilkatTarEvents_SinkHelper sinkHelper = ((_IChilkatTarEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_TextDataDelegate != null) 
                                        && sinkHelper.m_TextDataDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // After this the provider holds no list. The null check at the top
                                // of every remove method relies on this state.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// BinaryData registration follows the same lazy-init, Advise, then record steps as the
        /// other events.
        /// </summary>
        public void add_BinaryData(_IChilkatTarEvents_BinaryDataEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IChilkatTarEvents_SinkHelper sinkHelper = new _IChilkatTarEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_BinaryDataDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first helper holding an equal BinaryData delegate, then tears down the
        /// connection if no helpers remain.
        /// </summary>
        public void remove_BinaryData(_IChilkatTarEvents_BinaryDataEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < helperCount)) {
                        while ((i < helperCount)) {
                            _IChilkatTarEvents_SinkHelper sinkHelper = ((_IChilkatTarEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_BinaryDataDelegate != null) 
                                        && sinkHelper.m_BinaryDataDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((helperCount > 1)) {
                                    break;
                                }
                                // Final teardown for the BinaryData path. It is the same release
                                // that every remove method performs when the list becomes empty.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i = (i + 1);
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can look up the connection point
        /// again after it has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one _IChilkatTarEvents_SinkHelper per active registration. It is null before the
        /// first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// A null value means not set up: the add methods test this field before calling Init,
        /// while the remove methods test the list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs finalization on demand, then tells the collector to skip it, so the finalizer does
        /// not run a second time later.
        /// </summary>
        public void Dispose() {
            // Finalize cannot be called directly from C#, so it is found by reflection as a
            // non-public instance method on the runtime type and invoked with no arguments.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
