/*
 * Connects .NET event subscriptions to a COM connection point for the _IChilkatZipEvents source
 * interface. Each add_ method locks the provider, finds the connection point on first use through
 * the container passed to the constructor, creates a new _IChilkatZipEvents_SinkHelper, advises
 * it, and stores the returned cookie and the handler in one shared list. Each remove_ method looks
 * through that list for the first helper whose delegate for that event equals the handler,
 * unadvises it by its cookie, and, if that helper was the only entry, releases the connection
 * point and drops the list. All twenty add/remove pairs share the same lock, list and connection
 * point.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

#pragma warning disable 1591


namespace Chilkat_v9_5_0
{
	
	internal sealed partial class _IChilkatZipEvents_EventProvider : _IChilkatZipEvents_Event, IDisposable
	{
		/// <summary>
		/// Set only by the constructor and never cleared, so Init can look up the connection point
		/// again after a full release.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// One entry per successful add, in any event. Each entry is a sink helper that holds its
		/// own cookie and exactly one non-null event delegate. The list is null before the first
		/// add and again after the last helper is removed. Init replaces it with a new empty list.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means no sink is connected. Each add_ method uses this null check to decide whether
		/// to call Init. Each remove_ method sets it back to null after releasing the COM reference
		/// for the last helper.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only while the provider's lock is held, and only when m_ConnectionPoint is null.
		/// It resets both the connection point and the list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint point = null;
			// The events interface IID.
			Guid eventsGuid = typeof(_IChilkatZipEvents).GUID;
			// With standard COM interop, a failing HRESULT such as the container not supporting
			// this IID is thrown as an exception. In that case neither field is assigned, and the
			// calling add_ method exits through its finally block without registering anything.
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out point);
			m_ConnectionPoint = point;
			// A new list is created every time Init runs. Helpers from an earlier connection are
			// never carried over, so cookies in the list always belong to the current connection
			// point.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Every add_ method follows the same steps, so one handler always gets one sink and one
		/// COM connection. Adding the same delegate twice creates two helpers with two cookies, and
		/// it will then take two removes to disconnect both.
		/// </summary>
		public void add_AbortCheck(_IChilkatZipEvents_AbortCheckEventHandler handler)
		{
			// Locks on the provider instance itself. Every add and remove for any event therefore
			// runs one at a time against the shared list and connection point.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					// Runs on the first subscription and again after the last handler of any event
					// has been removed.
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				// Advise gives the sink to the source object and returns a cookie that identifies
				// this one connection. If Advise throws, the helper is never added to the list, so
				// the list holds no helper without a live cookie.
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// The delegate is assigned after Advise succeeds, so this helper carries only the
				// AbortCheck delegate. Its other event fields stay null, and the remove_ methods
				// for other events skip it.
				sinkHelper.m_AbortCheckDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A remove with no matching helper does nothing, and so does a remove before any add. A
		/// null handler never matches, because matching first requires the stored delegate to be
		/// non-null and then compares it with Equals.
		/// </summary>
		public void remove_AbortCheck(_IChilkatZipEvents_AbortCheckEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// The list is null before the first add and after a full release, so this check is
				// what lets such a remove do nothing instead of throwing.
				if (m_aEventSinkHelpers != null)
				{
					// The count is read before anything is removed. After the loop's single
					// RemoveAt it is never used as a bound again, because the loop breaks
					// immediately.
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							// Helpers created by other add_ methods have a null AbortCheck
							// delegate. This null check skips them before Equals is called on a
							// null reference.
							if (sinkHelper.m_AbortCheckDelegate != null)
							{
								// Delegate.Equals compares the target and method, so a new
								// delegate built from the same instance method matches the one
								// stored. Only the first match is removed.
								if (sinkHelper.m_AbortCheckDelegate.Equals(handler))
								{
									// The helper is taken out of the list before Unadvise is
									// called. If Unadvise throws, the list has already stopped
									// tracking this cookie.
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// The count was taken before RemoveAt, so a value of 1 means
									// the helper just removed was the only subscription of any
									// event. For example, with two PercentDone handlers and one
									// AbortCheck handler, the count is 3 and the connection point
									// is kept. Removing them one by one, the last removal sees a
									// count of 1 and releases it.
									if (count <= 1)
									{
										// This releases the runtime callable wrapper's reference
										// to the connection point. Nulling both fields then makes
										// the next add call Init, which finds the connection point
										// again through the container that is still held.
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									// The loop stops after the first match. Indices past the
									// removed slot have shifted, and the captured count no longer
									// matches the list's length.
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_AbortCheck, but the handler is stored in m_PercentDoneDelegate. That
		/// field is what remove_PercentDone matches on.
		/// </summary>
		public void add_PercentDone(_IChilkatZipEvents_PercentDoneEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				// Each PercentDone subscription gets its own cookie, even when the provider is
				// already connected to other events.
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_PercentDoneDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only helpers whose m_PercentDoneDelegate equals the handler can be removed here. An
		/// AbortCheck helper built from the same method is not touched.
		/// </summary>
		public void remove_PercentDone(_IChilkatZipEvents_PercentDoneEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_PercentDoneDelegate != null)
							{
								if (sinkHelper.m_PercentDoneDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// Release happens only if this PercentDone helper was the
									// single entry in the shared list. Any remaining handler of
									// any event keeps the connection alive.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers a ProgressInfo handler through its own sink helper. The lock makes the null
		/// check and Init one atomic step with the Advise call.
		/// </summary>
		public void add_ProgressInfo(_IChilkatZipEvents_ProgressInfoEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// The delegate is stored on the helper after its cookie is known, so the helper in
				// the list always holds both.
				sinkHelper.m_ProgressInfoDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one ProgressInfo subscription. If the same handler was added twice, a second
		/// call is needed to remove the second helper.
		/// </summary>
		public void remove_ProgressInfo(_IChilkatZipEvents_ProgressInfoEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_ProgressInfoDelegate != null)
							{
								if (sinkHelper.m_ProgressInfoDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// The count from before removal decides the release. With
									// three entries left after several removes, the count here is
									// 3 and nothing is released.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same subscription steps for FileUnzipped. Calling this after a full release reconnects
		/// through Init and starts with an empty list.
		/// </summary>
		public void add_FileUnzipped(_IChilkatZipEvents_FileUnzippedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// m_FileUnzippedDelegate is the only event field set on this helper. The remove_
				// methods for other events see null there and move past it.
				sinkHelper.m_FileUnzippedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Looks for the first helper holding an equal FileUnzipped delegate. It stops at the first
		/// match, so the order of adds decides which cookie is unadvised.
		/// </summary>
		public void remove_FileUnzipped(_IChilkatZipEvents_FileUnzippedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_FileUnzippedDelegate != null)
							{
								if (sinkHelper.m_FileUnzippedDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									// Unadvise uses the cookie saved when this helper was added,
									// which ends the COM connection for exactly this sink.
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a ToBeAdded handler with its own sink and cookie. The shared lock is released in
		/// the finally block even if Init or Advise throws.
		/// </summary>
		public void add_ToBeAdded(_IChilkatZipEvents_ToBeAddedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Assigned after a successful Advise. A failed Advise leaves no partial entry in
				// the list.
				sinkHelper.m_ToBeAddedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removing a ToBeAdded handler that was never added, or passing null, leaves the list and
		/// the connection point unchanged.
		/// </summary>
		public void remove_ToBeAdded(_IChilkatZipEvents_ToBeAddedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_ToBeAddedDelegate != null)
							{
								if (sinkHelper.m_ToBeAddedDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// A count of 1 here, taken before RemoveAt, means the list is
									// now empty, so holding the connection point any longer would
									// serve no sink.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps for FileAdded. Other events that are already subscribed keep their own
		/// helpers and cookies unchanged.
		/// </summary>
		public void add_FileAdded(_IChilkatZipEvents_FileAddedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// This field on the helper is what remove_FileAdded compares.
				sinkHelper.m_FileAddedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes only the first FileAdded helper whose stored delegate is equal to the handler.
		/// </summary>
		public void remove_FileAdded(_IChilkatZipEvents_FileAddedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_FileAddedDelegate != null)
							{
								if (sinkHelper.m_FileAddedDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// If FileAdded was the last subscription left, both fields go
									// back to null and the next add of any event calls Init again.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an UnzipBegin handler. The connection point is found lazily here if no other event
		/// currently holds it.
		/// </summary>
		public void add_UnzipBegin(_IChilkatZipEvents_UnzipBeginEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Only the UnzipBegin field is set, so the helper is dedicated to this one event.
				sinkHelper.m_UnzipBeginDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A remove done while another thread adds must wait for the lock, so the list is never
		/// resized during this scan.
		/// </summary>
		public void remove_UnzipBegin(_IChilkatZipEvents_UnzipBeginEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_UnzipBeginDelegate != null)
							{
								if (sinkHelper.m_UnzipBeginDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// Release happens only when this was the sole helper. Handlers
									// for other events stop it even if no UnzipBegin handler
									// remains.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an UnzipEnd handler through a separate sink, so its connection can be ended without
		/// disturbing others.
		/// </summary>
		public void add_UnzipEnd(_IChilkatZipEvents_UnzipEndEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// The stored delegate is compared later by remove_UnzipEnd.
				sinkHelper.m_UnzipEndDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A null list, meaning no active connection, makes this a no-op.
		/// </summary>
		public void remove_UnzipEnd(_IChilkatZipEvents_UnzipEndEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_UnzipEndDelegate != null)
							{
								if (sinkHelper.m_UnzipEndDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// The count was captured before removal, so 1 means no helper
									// is left after RemoveAt.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a WriteZipBegin handler. The steps match the other add_ methods, including the
		/// per-handler cookie.
		/// </summary>
		public void add_WriteZipBegin(_IChilkatZipEvents_WriteZipBeginEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Only this event field is set on the helper.
				sinkHelper.m_WriteZipBeginDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Scans in list order and stops at the first equal WriteZipBegin delegate.
		/// </summary>
		public void remove_WriteZipBegin(_IChilkatZipEvents_WriteZipBeginEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_WriteZipBeginDelegate != null)
							{
								if (sinkHelper.m_WriteZipBeginDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// The last remaining subscription of any event triggers the
									// release of the connection point.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a WriteZipEnd handler with its own connection.
		/// </summary>
		public void add_WriteZipEnd(_IChilkatZipEvents_WriteZipEndEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// The helper keeps this delegate next to the cookie from Advise.
				sinkHelper.m_WriteZipEndDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Equal handlers are removed one per call, in the order they were added.
		/// </summary>
		public void remove_WriteZipEnd(_IChilkatZipEvents_WriteZipEndEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_WriteZipEndDelegate != null)
							{
								if (sinkHelper.m_WriteZipEndDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// Releasing only on the last entry keeps other subscribers'
									// cookies valid on the same connection point.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a ToBeZipped handler. The provider's lock keeps this add from running at the same
		/// time as any other add or remove.
		/// </summary>
		public void add_ToBeZipped(_IChilkatZipEvents_ToBeZippedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// The remove_ method matches against m_ToBeZippedDelegate.
				sinkHelper.m_ToBeZippedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// If no helper holds an equal ToBeZipped delegate, the loop runs over every entry and
		/// exits without changing anything.
		/// </summary>
		public void remove_ToBeZipped(_IChilkatZipEvents_ToBeZippedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_ToBeZippedDelegate != null)
							{
								if (sinkHelper.m_ToBeZippedDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// A count of 1 here means the connection point has no sinks
									// left, so its COM reference is released.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a FileZipped handler and its own sink connection.
		/// </summary>
		public void add_FileZipped(_IChilkatZipEvents_FileZippedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Set after Advise, which ties the delegate to this helper's cookie.
				sinkHelper.m_FileZippedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first matching FileZipped subscription only.
		/// </summary>
		public void remove_FileZipped(_IChilkatZipEvents_FileZippedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_FileZippedDelegate != null)
							{
								if (sinkHelper.m_FileZippedDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// After this release, m_ConnectionPointContainer is still
									// held, so a later add can connect again.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a ToBeUnzipped handler. Repeated adds of the same delegate create separate helpers.
		/// </summary>
		public void add_ToBeUnzipped(_IChilkatZipEvents_ToBeUnzippedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Helpers for other events keep this field null.
				sinkHelper.m_ToBeUnzippedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Skips helpers whose ToBeUnzipped delegate is null, which covers every helper registered
		/// for another event.
		/// </summary>
		public void remove_ToBeUnzipped(_IChilkatZipEvents_ToBeUnzippedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_ToBeUnzippedDelegate != null)
							{
								if (sinkHelper.m_ToBeUnzippedDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// Both fields are cleared only when this helper was the only
									// entry in the shared list.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an AddFilesBegin handler with a new sink and cookie.
		/// </summary>
		public void add_AddFilesBegin(_IChilkatZipEvents_AddFilesBeginEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// The stored delegate lets remove_AddFilesBegin find this helper.
				sinkHelper.m_AddFilesBeginDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A remove with a handler that does not match leaves every cookie advised.
		/// </summary>
		public void remove_AddFilesBegin(_IChilkatZipEvents_AddFilesBeginEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_AddFilesBeginDelegate != null)
							{
								if (sinkHelper.m_AddFilesBeginDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// With a captured count above 1, other subscriptions remain,
									// and the connection point stays live.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a SkippedForUnzip handler with its own sink.
		/// </summary>
		public void add_SkippedForUnzip(_IChilkatZipEvents_SkippedForUnzipEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Only this field is set, so matching in remove_SkippedForUnzip is event-specific.
				sinkHelper.m_SkippedForUnzipDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the earliest-added helper with an equal SkippedForUnzip delegate.
		/// </summary>
		public void remove_SkippedForUnzip(_IChilkatZipEvents_SkippedForUnzipEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_SkippedForUnzipDelegate != null)
							{
								if (sinkHelper.m_SkippedForUnzipDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// Release and clear happen together, so a later add cannot
									// find a released connection point that is still non-null.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an AddFilesEnd handler. Init is called only if no connection point is currently
		/// held.
		/// </summary>
		public void add_AddFilesEnd(_IChilkatZipEvents_AddFilesEndEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// The helper is appended to the shared list only after both its cookie and
				// delegate are set.
				sinkHelper.m_AddFilesEndDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A null list makes this a no-op. The list is null before any add and after the last
		/// remove of any event.
		/// </summary>
		public void remove_AddFilesEnd(_IChilkatZipEvents_AddFilesEndEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_AddFilesEndDelegate != null)
							{
								if (sinkHelper.m_AddFilesEndDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// Release only happens if this AddFilesEnd helper was the one
									// remaining entry.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a DirToBeAdded handler through a new sink connection.
		/// </summary>
		public void add_DirToBeAdded(_IChilkatZipEvents_DirToBeAddedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Only this event field is set on the helper.
				sinkHelper.m_DirToBeAddedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first helper holding an equal DirToBeAdded delegate.
		/// </summary>
		public void remove_DirToBeAdded(_IChilkatZipEvents_DirToBeAddedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_DirToBeAddedDelegate != null)
							{
								if (sinkHelper.m_DirToBeAddedDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// A count of 1, read before removal, marks the list as now
									// empty and triggers the release.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a TaskCompleted handler with its own cookie.
		/// </summary>
		public void add_TaskCompleted(_IChilkatZipEvents_TaskCompletedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// This field is what remove_TaskCompleted later compares against.
				sinkHelper.m_TaskCompletedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Stops after one removal, so duplicate TaskCompleted handlers need one call each.
		/// </summary>
		public void remove_TaskCompleted(_IChilkatZipEvents_TaskCompletedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_TaskCompletedDelegate != null)
							{
								if (sinkHelper.m_TaskCompletedDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// The connection point is released only once no subscription
									// of any event remains.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a TextData handler using the same lazy-connect and advise steps.
		/// </summary>
		public void add_TextData(_IChilkatZipEvents_TextDataEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Only this event field is set, so the helper is specific to TextData.
				sinkHelper.m_TextDataDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only helpers holding a non-null, equal TextData delegate can match here.
		/// </summary>
		public void remove_TextData(_IChilkatZipEvents_TextDataEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_TextDataDelegate != null)
							{
								if (sinkHelper.m_TextDataDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// The last entry's removal releases the connection point and
									// resets the list to null.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a BinaryData handler with a new sink and cookie.
		/// </summary>
		public void add_BinaryData(_IChilkatZipEvents_BinaryDataEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IChilkatZipEvents_SinkHelper sinkHelper = new _IChilkatZipEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// Assigned after Advise, once the cookie is already stored on the helper.
				sinkHelper.m_BinaryDataDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first BinaryData helper that matches. It does nothing when the list is null
		/// or no helper matches.
		/// </summary>
		public void remove_BinaryData(_IChilkatZipEvents_BinaryDataEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_IChilkatZipEvents_SinkHelper sinkHelper = (_IChilkatZipEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (sinkHelper.m_BinaryDataDelegate != null)
							{
								if (sinkHelper.m_BinaryDataDelegate.Equals(handler))
								{
									m_aEventSinkHelpers.RemoveAt(i);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// As in the other remove_ methods, a count of 1 here means the
									// shared list is now empty.
									if (count <= 1)
									{
										Marshal.ReleaseComObject(m_ConnectionPoint);
										m_ConnectionPoint = null;
										m_aEventSinkHelpers = null;
									}
									break ;
								}
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The cast runs at construction, so an object that does not implement
		/// IConnectionPointContainer throws InvalidCastException here. A null passes the cast but
		/// makes the first add fail inside Init.
		/// </summary>
		public _IChilkatZipEvents_EventProvider(object obContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) obContainer;
		}

		public void Dispose()
		{
			// Looks up a non-public instance method named Finalize on the runtime type through
			// reflection and invokes it directly. Disposing therefore runs the finalization logic
			// right away.
			this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Suppressing finalization after that direct call keeps the garbage collector from
			// running the same finalizer a second time.
			System.GC.SuppressFinalize(this);
		}
	}

}
