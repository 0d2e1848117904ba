/*
 * Uses EventSource's counters to check how a zip events provider drives its source. The connection
 * point is looked up on the first add and released once the last sink is removed. Each add advises
 * a sink of its own, and removing something never added changes nothing. A failed lookup throws,
 * and Dispose unadvises every sink. xUnit builds a new instance, and so a new source and provider,
 * for each test, and calls Dispose afterward.
 */
using System;
using System.Runtime.InteropServices;
using Chilkat_v9_5_0;
using StandIns;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The rules the providers rest on: when the connection point is looked up and released,
	/// which sink a remove drops, a failed lookup, and Dispose.
	/// </summary>
	public class ProviderRuleTests : IDisposable
	{
		readonly EventSource source = new EventSource(typeof(_IChilkatZipEvents).GUID);
		readonly _IChilkatZipEvents_Event events;
		int calls;

		public ProviderRuleTests()
		{
			events = EventInterfaces.Create<_IChilkatZipEvents_Event>(source);
		}

		// Disposed here, since under Mono a finalizer that reaches a released point aborts the run.
		public void Dispose()
		{
			((IDisposable)events).Dispose();
		}

		void OnUnzipBegin()
		{
			calls++;
		}

		void OnUnzipEnd()
		{
		}

		[Fact]
		public void FirstAddLooksUpThePointAndLastRemoveReleasesIt()
		{
			// UnzipBegin and UnzipEnd share one point. Two adds make one lookup, and the point is
			// released only when the second remove empties it. The next add looks it up again,
			// which brings Lookups to 2.
			events.add_UnzipBegin(OnUnzipBegin);
			events.add_UnzipEnd(OnUnzipEnd);
			Assert.Equal(1, source.Lookups);
			events.remove_UnzipBegin(OnUnzipBegin);
			Assert.Equal(0, source.Releases);
			events.remove_UnzipEnd(OnUnzipEnd);
			Assert.Equal(1, source.Releases);
			Assert.Equal(0, source.AdvisedSinks);
			events.add_UnzipBegin(OnUnzipBegin);
			Assert.Equal(2, source.Lookups);
		}

		[Fact]
		public void HandlerAddedTwiceNeedsTwoRemoves()
		{
			events.add_UnzipBegin(OnUnzipBegin);
			events.add_UnzipBegin(OnUnzipBegin);
			// Each add advised its own sink, so one fire calls the handler twice. After one
			// remove, a fire adds only one call, taking calls from 2 to 3.
			source.Fire("UnzipBegin");
			Assert.Equal(2, calls);
			events.remove_UnzipBegin(OnUnzipBegin);
			source.Fire("UnzipBegin");
			Assert.Equal(3, calls);
			events.remove_UnzipBegin(OnUnzipBegin);
			Assert.Equal(0, source.AdvisedSinks);
		}

		[Fact]
		public void RemovingAHandlerNeverAddedChangesNothing()
		{
			events.remove_UnzipBegin(OnUnzipBegin);
			events.add_UnzipBegin(OnUnzipBegin);
			// Neither the first remove nor this remove of a handler never added drops the
			// UnzipBegin sink or releases the point.
			events.remove_UnzipEnd(OnUnzipEnd);
			Assert.Equal(1, source.AdvisedSinks);
			Assert.Equal(0, source.Releases);
		}

		[Fact]
		public void SourceWithoutTheInterfaceMakesAddThrowAndTheNextAddRetries()
		{
			var other = EventInterfaces.Create<_IChilkatZipEvents_Event>(new EventSource(Guid.NewGuid()));
			// The random GUID makes FindConnectionPoint throw CONNECT_E_NOCONNECTION, which
			// reaches the caller. A second add throws as well.
			var first = Assert.Throws<COMException>(() => other.add_UnzipBegin(OnUnzipBegin));
			Assert.Equal(unchecked((int)0x80040200), first.ErrorCode);
			Assert.Throws<COMException>(() => other.add_UnzipBegin(OnUnzipBegin));
		}

		[Theory]
		[InlineData(typeof(_IChilkatEvents_Event))]
		[InlineData(typeof(_IChilkatTarEvents_Event))]
		[InlineData(typeof(_IChilkatFtp2Events_Event))]
		[InlineData(typeof(_IChilkatHttpEvents_Event))]
		[InlineData(typeof(_IChilkatSFtpEvents_Event))]
		[InlineData(typeof(_IChilkatZipEvents_Event))]
		[InlineData(typeof(_IChilkatMailManEvents_Event))]
		public void DisposeUnadvisesEverySinkAndReleasesThePoint(Type eventInterface)
		{
			var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(eventInterface, typeof(ComEventInterfaceAttribute));
			var eventSource = new EventSource(attribute.SourceInterface.GUID);
			// The type argument is known only at run time, so Create is called through reflection.
			// Every interface has add_TextData, which is bound here to OnTextData and added twice,
			// so Dispose must unadvise two sinks.
			var create = typeof(EventInterfaces).GetMethod("Create").MakeGenericMethod(eventInterface);
			object provider = create.Invoke(null, new object[] { eventSource });
			var add = eventInterface.GetMethod("add_TextData");
			var handler = Delegate.CreateDelegate(add.GetParameters()[0].ParameterType, this, "OnTextData");
			add.Invoke(provider, new object[] { handler });
			add.Invoke(provider, new object[] { handler });
			((IDisposable)provider).Dispose();
			Assert.Equal(0, eventSource.AdvisedSinks);
			Assert.Equal(1, eventSource.Releases);
			((IDisposable)create.Invoke(null, new object[] { eventSource })).Dispose();
		}

		void OnTextData(string text)
		{
		}
	}
}
