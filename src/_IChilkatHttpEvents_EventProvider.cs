/*
 * Bridges the HTTP component's COM connection-point events to .NET delegates: each add_ method
 * registers one handler and each remove_ method withdraws one. The constructor keeps the event
 * source's IConnectionPointContainer. The first add uses Init to look up the connection point for
 * the _IChilkatHttpEvents interface. Every add then creates a fresh sink helper, advises it on
 * that connection point, and records the returned cookie and the single delegate in a shared list.
 * Removal finds the first helper whose slot for that event holds an equal delegate, unadvises it
 * by its cookie, and releases the connection point once the list would be empty. All add and
 * remove calls lock on the provider instance, so registration changes on one provider run one at a
 * time.
 */
namespace Chilkat_v9_5_0 {
  using System.Runtime.InteropServices;

  internal sealed partial class _IChilkatHttpEvents_EventProvider : _IChilkatHttpEvents_Event, System.IDisposable
  {
    /// <summary>
    /// Event source supplied to the constructor and never replaced; Init reads it each time the
    /// connection point has to be looked up again after a full teardown.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One sink helper per registered handler, in registration order. It is null before the first
    /// add and after the last remove, which is why every remove method checks it before scanning.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Connection point for the event interface. It is null exactly when the helper list is null,
    /// and each add uses that null as its signal to call Init.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    /// <summary>
    /// Runs under the caller's lock, only when the connection point is null: on the first
    /// registration, and again after the last handler was removed. The helper list is already null
    /// at those times, so replacing it with an empty list drops no helper.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
      // Interface id of the event source's outgoing interface. It must match the component's event
      // interface, or the lookup fails.
      System.Guid eventsInterfaceId = typeof(_IChilkatHttpEvents).GUID;

      // If the source does not support the interface, this call throws; neither field below is
      // assigned, and the add that called Init fails before anything is advised.
      this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
      m_ConnectionPoint = connectionPoint;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Registers one AbortCheck handler. Each call makes its own COM connection, so adding the same
    /// delegate twice yields two helpers and two cookies, and each must be removed by its own
    /// remove call.
    /// </summary>
    public void add_AbortCheck(_IChilkatHttpEvents_AbortCheckEventHandler eventSink)
    {
      lock(this)
      {
        // Lazy setup: the connection point is held only while at least one handler, for any event,
        // is registered.
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        // Advise hands the helper to the component as the callback sink and returns the cookie for
        // this one connection; Unadvise in the remove methods needs exactly that cookie. If Advise
        // throws, the helper is never listed.
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // Only this slot is filled; the remove methods rely on the other delegate slots staying
        // null to tell which event a helper belongs to.
        eventSinkHelper.m_AbortCheckDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Withdraws the first listed AbortCheck handler equal to eventSink; later duplicates stay
    /// registered. An unknown delegate, or a call before any add, changes nothing. Example: with
    /// helpers [PercentDone A, AbortCheck B], removing B skips index 0 because its AbortCheck slot
    /// is null, matches at index 1, unadvises B, and keeps the connection point because count was
    /// 2.
    /// </summary>
    public void remove_AbortCheck(_IChilkatHttpEvents_AbortCheckEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          // count is read before RemoveAt, so the teardown test below sees the size the list had
          // while it still included the matched helper.
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              // The null test skips helpers registered for other events. Delegate Equals compares
              // target and method, so a newly built delegate for the same method on the same
              // object still matches.
              if (eventSinkHelper.m_AbortCheckDelegate != null && eventSinkHelper.m_AbortCheckDelegate.Equals(eventSink))
              {
                // The helper leaves the list before Unadvise runs; if Unadvise throws, it is not
                // put back and the connection point is kept.
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                // count <= 1 means the matched helper was the only one, so the list is now empty.
                // Releasing the runtime wrapper and nulling both fields restores the provider's
                // initial state, and the next add calls Init again.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              // The loop ends once every index below the starting count has been checked; with no
              // match, the list is left untouched.
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Same registration sequence as add_AbortCheck, but the delegate goes into the PercentDone
    /// slot. The helper shares the one connection point with the handlers of every other event.
    /// </summary>
    public void add_PercentDone(_IChilkatHttpEvents_PercentDoneEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        // The cookie returned here is unique to this helper's connection and is the only key that
        // remove_PercentDone can use to unadvise it.
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_PercentDoneDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Matches only helpers whose PercentDone slot is set. Example: with a single PercentDone
    /// helper left, count is 1, so after Unadvise the connection point is released and both fields
    /// become null.
    /// </summary>
    public void remove_PercentDone(_IChilkatHttpEvents_PercentDoneEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              // A helper added through any other add method has a null PercentDone slot and is
              // stepped over here.
              if (eventSinkHelper.m_PercentDoneDelegate != null && eventSinkHelper.m_PercentDoneDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers a ProgressInfo handler. If it is the first handler of any kind, Init runs under
    /// the same lock, so a concurrent add or remove on this provider waits until the helper is
    /// listed.
    /// </summary>
    public void add_ProgressInfo(_IChilkatHttpEvents_ProgressInfoEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_ProgressInfoDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// A linear scan over all helpers, whatever their event, so its cost grows with the total
    /// number registered. Example: with three helpers and no ProgressInfo match, index runs 0, 1
    /// and 2, and the loop exits with nothing changed.
    /// </summary>
    public void remove_ProgressInfo(_IChilkatHttpEvents_ProgressInfoEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_ProgressInfoDelegate != null && eventSinkHelper.m_ProgressInfoDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers a BeginReceive handler. A null eventSink is advised and listed like any other
    /// delegate, but the remove methods never match a null slot, so that helper stays listed.
    /// </summary>
    public void add_BeginReceive(_IChilkatHttpEvents_BeginReceiveEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_BeginReceiveDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// If a BeginReceive delegate was added twice, this removes only the earlier registration; the
    /// second cookie stays advised until another remove call.
    /// </summary>
    public void remove_BeginReceive(_IChilkatHttpEvents_BeginReceiveEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_BeginReceiveDelegate != null && eventSinkHelper.m_BeginReceiveDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers an EndSend handler. The cookie is stored on the helper before the helper is
    /// listed, so every listed helper carries the cookie its remove call will need.
    /// </summary>
    public void add_EndSend(_IChilkatHttpEvents_EndSendEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_EndSendDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Teardown depends on the list as a whole, not on EndSend handlers: removing the last EndSend
    /// handler keeps the connection point while handlers for other events remain.
    /// </summary>
    public void remove_EndSend(_IChilkatHttpEvents_EndSendEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_EndSendDelegate != null && eventSinkHelper.m_EndSendDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                // Example: list [EndSend X] gives count 1, so removing X releases the connection
                // point. List [EndSend X, TextData Y] gives count 2, so only X's connection is
                // dropped.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers an EndReceive handler through the same lazy Init, Advise and list-append steps as
    /// the other add methods.
    /// </summary>
    public void add_EndReceive(_IChilkatHttpEvents_EndReceiveEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_EndReceiveDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Looks for the first helper whose EndReceive slot equals eventSink. When the list field is
    /// null, no handler of any kind is registered and the call returns at once.
    /// </summary>
    public void remove_EndReceive(_IChilkatHttpEvents_EndReceiveEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_EndReceiveDelegate != null && eventSinkHelper.m_EndReceiveDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers an HttpChunked handler in its own helper, with its own cookie, on the shared
    /// connection point.
    /// </summary>
    public void add_HttpChunked(_IChilkatHttpEvents_HttpChunkedEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_HttpChunkedDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes the first matching HttpChunked registration. The break after a match means at most
    /// one helper leaves the list per call.
    /// </summary>
    public void remove_HttpChunked(_IChilkatHttpEvents_HttpChunkedEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_HttpChunkedDelegate != null && eventSinkHelper.m_HttpChunkedDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers an HttpRedirect handler; the lock also covers Init, so two first-time adds cannot
    /// both look up the connection point.
    /// </summary>
    public void add_HttpRedirect(_IChilkatHttpEvents_HttpRedirectEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_HttpRedirectDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes one HttpRedirect registration. After a full teardown, a later remove for any event
    /// finds the list null and does nothing.
    /// </summary>
    public void remove_HttpRedirect(_IChilkatHttpEvents_HttpRedirectEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_HttpRedirectDelegate != null && eventSinkHelper.m_HttpRedirectDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers a BeginSend handler using the same sequence as the other add methods.
    /// </summary>
    public void add_BeginSend(_IChilkatHttpEvents_BeginSendEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_BeginSendDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes the first BeginSend helper equal to eventSink. Matching stops at the first equal
    /// delegate, so list order decides which duplicate goes.
    /// </summary>
    public void remove_BeginSend(_IChilkatHttpEvents_BeginSendEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_BeginSendDelegate != null && eventSinkHelper.m_BeginSendDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers a ReceiveRate handler; one listed helper corresponds to one advised connection for
    /// as long as it stays in the list.
    /// </summary>
    public void add_ReceiveRate(_IChilkatHttpEvents_ReceiveRateEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_ReceiveRateDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes one ReceiveRate registration. Example: list [ReceiveRate R, SendRate S, ReceiveRate
    /// R] leaves [SendRate S, ReceiveRate R], and the connection point is kept.
    /// </summary>
    public void remove_ReceiveRate(_IChilkatHttpEvents_ReceiveRateEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_ReceiveRateDelegate != null && eventSinkHelper.m_ReceiveRateDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers a SendRate handler in a fresh helper; helpers are never shared between events or
    /// between registrations.
    /// </summary>
    public void add_SendRate(_IChilkatHttpEvents_SendRateEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_SendRateDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes the first SendRate helper whose delegate equals eventSink. If it was the last helper
    /// of any kind, the connection point is released as well.
    /// </summary>
    public void remove_SendRate(_IChilkatHttpEvents_SendRateEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_SendRateDelegate != null && eventSinkHelper.m_SendRateDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers a TaskCompleted handler with the same lazy setup and per-registration connection.
    /// </summary>
    public void add_TaskCompleted(_IChilkatHttpEvents_TaskCompletedEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_TaskCompletedDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes one TaskCompleted registration. The index counts up from 0 and the loop stops at the
    /// first match, so earlier registrations are found first.
    /// </summary>
    public void remove_TaskCompleted(_IChilkatHttpEvents_TaskCompletedEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_TaskCompletedDelegate != null && eventSinkHelper.m_TaskCompletedDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers a TextData handler; its slot is the only non-null delegate on the new helper.
    /// </summary>
    public void add_TextData(_IChilkatHttpEvents_TextDataEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_TextDataDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes the first matching TextData handler; non-matching helpers of any event keep their
    /// position in the list.
    /// </summary>
    public void remove_TextData(_IChilkatHttpEvents_TextDataEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_TextDataDelegate != null && eventSinkHelper.m_TextDataDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers a BinaryData handler; like every add method, it may trigger Init when no handler
    /// is currently registered.
    /// </summary>
    public void add_BinaryData(_IChilkatHttpEvents_BinaryDataEventHandler eventSink)
    {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        _IChilkatHttpEvents_SinkHelper eventSinkHelper = new _IChilkatHttpEvents_SinkHelper();
        int cookie;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        eventSinkHelper.m_BinaryDataDelegate = eventSink;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
    }

    /// <summary>
    /// Removes one BinaryData registration and, if the list held only that helper, tears down the
    /// connection point so the next add rebuilds it.
    /// </summary>
    public void remove_BinaryData(_IChilkatHttpEvents_BinaryDataEventHandler eventSink)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            while (true)
            {
              _IChilkatHttpEvents_SinkHelper eventSinkHelper = (_IChilkatHttpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_BinaryDataDelegate != null && eventSinkHelper.m_BinaryDataDelegate.Equals(eventSink))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                // Same last-helper test as in every remove method: the count read before removal
                // must have been 1.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              ++index;
              if (index >= count)
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Keeps only the event source; no COM connection is made until the first add. The cast throws
    /// InvalidCastException when container does not implement IConnectionPointContainer, so the
    /// wrong object is rejected here rather than at the first add.
    /// </summary>
    public _IChilkatHttpEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

    /// <summary>
    /// C# cannot call a finalizer by name, so reflection looks up this type's non-public Finalize
    /// method and invokes it, running the finalizer's work at Dispose time.
    /// </summary>
    public void Dispose()
    {
      this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      // Called after the explicit Finalize call, so the garbage collector does not run the same
      // finalizer a second time for this object.
      System.GC.SuppressFinalize(this);
    }
  }
}
