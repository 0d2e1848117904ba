/*
 * Lets .NET code subscribe to a COM object's _IChilkatEvents callbacks through six ordinary
 * events. The constructor only stores the container. The first add of any event runs Init, which
 * looks up the connection point and creates the sink list. Each add then Advises a new
 * _IChilkatEvents_SinkHelper that holds just that one delegate, and each remove Unadvises the
 * matching helper and releases the connection point once the last helper is gone. Add, remove and
 * Dispose all lock on the provider itself, so the list and the connection point change together.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace Chilkat_v9_5_0
{
	internal sealed class _IChilkatEvents_EventProvider : _IChilkatEvents_Event, IDisposable
	{
		/// <summary>
		/// Called only while m_ConnectionPoint is null, so it also rebuilds the list after a last
		/// remove or after Dispose. The connection point it finds is the one for the
		/// _IChilkatEvents interface GUID.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid riid = typeof(_IChilkatEvents).GUID;
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		public event _IChilkatEvents_AbortCheckEventHandler AbortCheck
		{
			add
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					// Each handler gets a fresh helper and its own Advise cookie. Adding the same
					// delegate twice makes two connections, and a single remove later drops only
					// one of them.
					_IChilkatEvents_SinkHelper helper = new _IChilkatEvents_SinkHelper();
					int cookie = 0;
					// Advise runs before the delegate is stored, so a callback in that gap finds
					// the delegate null and the helper does nothing. If Advise throws, the helper
					// never reaches the list.
					this.m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_AbortCheckDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
			}
			remove
			{
				lock (this)
				{
					// The list is null before the first add and again after the last remove or
					// Dispose, so removing at those times does nothing.
					if (this.m_aEventSinkHelpers == null)
					{
						return;
					}
					// count is read before RemoveAt and still includes the helper being removed,
					// so count <= 1 below means it was the last one. Example: with one AbortCheck
					// and one PercentDone handler, count is 2 and removing either keeps the
					// connection; removing the other then sees 1 and tears it down.
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IChilkatEvents_SinkHelper helper = (_IChilkatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						// Delegate Equals compares target and method, so a newly built delegate
						// for the same method and target still matches. Only the first matching
						// helper is removed.
						if (helper.m_AbortCheckDelegate != null && helper.m_AbortCheckDelegate.Equals(value))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							// Leaving right after RemoveAt keeps the loop from indexing the
							// shortened list with the stale count.
							break;
						}
					}
				}
			}
		}

		public event _IChilkatEvents_PercentDoneEventHandler PercentDone
		{
			add
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					// Same steps as AbortCheck; only the delegate field set on the helper differs.
					_IChilkatEvents_SinkHelper helper = new _IChilkatEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_PercentDoneDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
			}
			remove
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IChilkatEvents_SinkHelper helper = (_IChilkatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (helper.m_PercentDoneDelegate != null && helper.m_PercentDoneDelegate.Equals(value))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public event _IChilkatEvents_ProgressInfoEventHandler ProgressInfo
		{
			add
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_IChilkatEvents_SinkHelper helper = new _IChilkatEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_ProgressInfoDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
			}
			remove
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IChilkatEvents_SinkHelper helper = (_IChilkatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						// Helpers added for other events have this field null and are skipped.
						if (helper.m_ProgressInfoDelegate != null && helper.m_ProgressInfoDelegate.Equals(value))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public event _IChilkatEvents_TaskCompletedEventHandler TaskCompleted
		{
			add
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_IChilkatEvents_SinkHelper helper = new _IChilkatEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_TaskCompletedDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
			}
			remove
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IChilkatEvents_SinkHelper helper = (_IChilkatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						// A helper matches only on its own event's field, so the same delegate
						// added under another event is never removed here.
						if (helper.m_TaskCompletedDelegate != null && helper.m_TaskCompletedDelegate.Equals(value))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public event _IChilkatEvents_TextDataEventHandler TextData
		{
			add
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_IChilkatEvents_SinkHelper helper = new _IChilkatEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_TextDataDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
			}
			remove
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IChilkatEvents_SinkHelper helper = (_IChilkatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						if (helper.m_TextDataDelegate != null && helper.m_TextDataDelegate.Equals(value))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public event _IChilkatEvents_BinaryDataEventHandler BinaryData
		{
			add
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					_IChilkatEvents_SinkHelper helper = new _IChilkatEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_BinaryDataDelegate = value;
					this.m_aEventSinkHelpers.Add(helper);
				}
			}
			remove
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IChilkatEvents_SinkHelper helper = (_IChilkatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						// The cookie stored at add time is what lets Unadvise end exactly this
						// helper's connection.
						if (helper.m_BinaryDataDelegate != null && helper.m_BinaryDataDelegate.Equals(value))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException when the object does not implement
		/// IConnectionPointContainer. Nothing is connected until an event is added.
		/// </summary>
		public _IChilkatEvents_EventProvider(object pointContainer)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
		}

		/// <summary>
		/// Unadvises every sink still listed and releases the connection point; before the first
		/// add there is nothing to release.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					// Each helper's cookie was saved when it was advised; Unadvise with it ends
					// that connection.
					foreach (_IChilkatEvents_SinkHelper helper in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					// After this both fields are null, so a later add runs Init again against the
					// same container.
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
		}

		/// <summary>
		/// Set once by the constructor and never cleared here; Init uses it each time the
		/// connection is rebuilt.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one _IChilkatEvents_SinkHelper per added handler, in the order they were added.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Set by Init and reset to null by the last remove or by Dispose; add checks it to decide
		/// whether Init must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
	}
}
