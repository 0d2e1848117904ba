// Stand-in for the runtime's part in COM events: on Windows, casting a COM object to an
// _IChilkatXxxEvents_Event interface makes the runtime create the provider named by the
// interface's [ComEventInterface] attribute. Mono does not, so this does that step alone.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace StandIns
{
	public static class EventInterfaces
	{
		public static T Create<T>(object eventSource) where T : class
		{
			var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
			return (T)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { eventSource }, null);
		}
	}
}
