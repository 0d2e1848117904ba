// Stand-in for the runtime's part in COM events: on Windows, casting a COM object to an
// _IChilkatXxxEvents_Event interface makes the runtime create the provider named by the
// interface's [ComEventInterface] attribute, and the runtime disposes the providers it made
// when their COM object goes away, before anything is finalized. Mono does neither, so this
// does those two steps alone: it keeps the providers it creates and disposes them at process exit.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace StandIns
{
	public static class EventInterfaces
	{
		static readonly List<IDisposable> Providers = new List<IDisposable>();

		static EventInterfaces()
		{
			AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
			{
				lock (Providers)
					foreach (var provider in Providers)
						provider.Dispose();
			};
		}

		public static T Create<T>(object eventSource) where T : class
		{
			var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
			var provider = Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { eventSource }, null);
			lock (Providers)
				Providers.Add((IDisposable)provider);
			return (T)provider;
		}
	}
}
