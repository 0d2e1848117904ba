// Stand-in for a COM server object that raises events: a connection point container with one
// connection point for the events interface it is made for. The point hands out Advise cookies,
// and Fire calls an event on every advised sink, passing ref flags from one sink to the next.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace StandIns
{
	public sealed class EventSource : IConnectionPointContainer
	{
		internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

		readonly Guid eventsInterface;
		readonly ConnectionPoint point;

		public EventSource(Guid eventsInterface)
		{
			this.eventsInterface = eventsInterface;
			point = new ConnectionPoint(this);
		}

		/// <summary>Successful FindConnectionPoint calls.</summary>
		public int Lookups { get; private set; }

		/// <summary>Points handed out whose last reference was released.</summary>
		public int Releases { get; internal set; }

		public int AdvisedSinks
		{
			get { return point.Sinks.Count; }
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != eventsInterface)
			{
				throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
			}
			ppCP = point.NewReference();
			Lookups++;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Calls the named event on every advised sink in Advise order and returns the arguments
		/// as the last sink left them, so ref flags set by handlers come back.
		/// </summary>
		public object[] Fire(string eventName, params object[] args)
		{
			foreach (object sink in point.Sinks.Values.ToList())
			{
				sink.GetType().GetMethod(eventName).Invoke(sink, args);
			}
			return args;
		}

		sealed class ConnectionPoint : IConnectionPoint
		{
			[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
			delegate int QueryCallback(ref Guid iid, out IntPtr ppv);

			[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
			delegate void ReleasedCallback();

			[DllImport("ole32.dll")]
			static extern IntPtr NewForwarder(QueryCallback query, ReleasedCallback released);

			internal readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();
			readonly EventSource container;
			readonly QueryCallback query;
			readonly ReleasedCallback released;
			int nextCookie = 1;

			internal ConnectionPoint(EventSource container)
			{
				this.container = container;
				query = (ref Guid iid, out IntPtr ppv) => ComServer.QueryInterface(this, ref iid, out ppv);
				released = () => container.Releases++;
			}

			/// <summary>
			/// A new COM reference to this point, so that Marshal.ReleaseComObject works on it.
			/// </summary>
			internal IConnectionPoint NewReference()
			{
				IntPtr forwarder = NewForwarder(query, released);
				try
				{
					return (IConnectionPoint)Marshal.GetObjectForIUnknown(forwarder);
				}
				finally
				{
					Marshal.Release(forwarder);
				}
			}

			public void Advise(object pUnkSink, out int pdwCookie)
			{
				pdwCookie = nextCookie++;
				Sinks.Add(pdwCookie, pUnkSink);
			}

			public void Unadvise(int dwCookie)
			{
				if (!Sinks.Remove(dwCookie))
				{
					throw new COMException("Unknown cookie.", CONNECT_E_NOCONNECTION);
				}
			}

			public void GetConnectionInterface(out Guid pIID)
			{
				pIID = container.eventsInterface;
			}

			public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
			{
				ppCPC = container;
			}

			public void EnumConnections(out IEnumConnections ppEnum)
			{
				throw new NotSupportedException();
			}
		}
	}
}
