/*
 * Checks seven events interfaces. For each, a handler added to the provider that
 * EventInterfaces.Create returns must be called when the EventSource fires, and the handler's out
 * flag must come back in the array Fire returns. Each test adds one handler, fires, removes the
 * handler and fires again. The second array keeps the value passed in, and the captured value
 * stays as the first call left it, which shows the removed handler got nothing. The tests use
 * either += and -= or the add_ and remove_ accessors those compile to.
 */
using Chilkat_v9_5_0;
using StandIns;
using Xunit;

namespace Tests
{
	/// <summary>
	/// One test a source: a handler added through the _Event interface receives what the source
	/// fires and sets the flag that comes back; once removed, it receives nothing.
	/// </summary>
	public class EventTests
	{
		/// <summary>
		/// The source answers FindConnectionPoint only for the GUID of TSink. Any other GUID gets
		/// CONNECT_E_NOCONNECTION.
		/// </summary>
		static EventSource SourceFor<TSink>()
		{
			return new EventSource(typeof(TSink).GUID);
		}

		[Fact]
		public void BaseEventsFlowToHandlers()
		{
			var source = SourceFor<_IChilkatEvents>();
			var events = EventInterfaces.Create<_IChilkatEvents_Event>(source);
			int seen = -1;
			// Fire hands its argument array to each sink by reflection, which writes out values
			// back into the array. Firing with {40, 0} therefore returns {40, 1} once this handler
			// sets abort.
			_IChilkatEvents_PercentDoneEventHandler handler = (int pctDone, out int abort) => { seen = pctDone; abort = 1; };
			events.PercentDone += handler;
			Assert.Equal(new object[] { 40, 1 }, source.Fire("PercentDone", 40, 0));
			Assert.Equal(40, seen);
			events.PercentDone -= handler;
			// With no sink advised, the array comes back as passed, {50, 0}, and seen keeps 40.
			Assert.Equal(new object[] { 50, 0 }, source.Fire("PercentDone", 50, 0));
			Assert.Equal(40, seen);
		}

		[Fact]
		public void TarEventsFlowToHandlers()
		{
			var source = SourceFor<_IChilkatTarEvents>();
			var events = EventInterfaces.Create<_IChilkatTarEvents_Event>(source);
			string seen = null;
			_IChilkatTarEvents_NextTarFileEventHandler handler = (string path, int fileSize, int isDirectory, out int skip) => { seen = path + ":" + fileSize + ":" + isDirectory; skip = 1; };
			events.add_NextTarFile(handler);
			// Index 3, the fourth argument, is the skip flag. The test passes 0 and the handler
			// turns it to 1.
			Assert.Equal(1, source.Fire("NextTarFile", "a.txt", 12, 0, 0)[3]);
			Assert.Equal("a.txt:12:0", seen);
			events.remove_NextTarFile(handler);
			Assert.Equal(0, source.Fire("NextTarFile", "b.txt", 3, 0, 0)[3]);
			Assert.Equal("a.txt:12:0", seen);
		}

		[Fact]
		public void Ftp2EventsFlowToHandlers()
		{
			var source = SourceFor<_IChilkatFtp2Events>();
			var events = EventInterfaces.Create<_IChilkatFtp2Events_Event>(source);
			string seen = null;
			_IChilkatFtp2Events_BeginDownloadFileEventHandler handler = (string path, out int skip) => { seen = path; skip = 1; };
			events.add_BeginDownloadFile(handler);
			Assert.Equal(1, source.Fire("BeginDownloadFile", "/in/a.txt", 0)[1]);
			Assert.Equal("/in/a.txt", seen);
			events.remove_BeginDownloadFile(handler);
			Assert.Equal(0, source.Fire("BeginDownloadFile", "/in/b.txt", 0)[1]);
			Assert.Equal("/in/a.txt", seen);
		}

		[Fact]
		public void HttpEventsFlowToHandlers()
		{
			var source = SourceFor<_IChilkatHttpEvents>();
			var events = EventInterfaces.Create<_IChilkatHttpEvents_Event>(source);
			string seen = null;
			_IChilkatHttpEvents_HttpRedirectEventHandler handler = (string fromUrl, string toUrl, out int fAllow) => { seen = fromUrl + ">" + toUrl; fAllow = 0; };
			events.add_HttpRedirect(handler);
			// Here the flag goes in as 1 and the handler writes 0. A result of 0 shows the handler
			// ran, and 1 on the second fire shows it did not.
			Assert.Equal(0, source.Fire("HttpRedirect", "http://a", "http://b", 1)[2]);
			Assert.Equal("http://a>http://b", seen);
			events.remove_HttpRedirect(handler);
			Assert.Equal(1, source.Fire("HttpRedirect", "http://c", "http://d", 1)[2]);
			Assert.Equal("http://a>http://b", seen);
		}

		[Fact]
		public void SFtpEventsFlowToHandlers()
		{
			var source = SourceFor<_IChilkatSFtpEvents>();
			var events = EventInterfaces.Create<_IChilkatSFtpEvents_Event>(source);
			int calls = 0;
			_IChilkatSFtpEvents_AbortCheckEventHandler handler = (out int abort) => { calls++; abort = 1; };
			events.AbortCheck += handler;
			// The flag is AbortCheck's only argument. calls ends at 1 because the second fire
			// reaches no handler.
			Assert.Equal(1, source.Fire("AbortCheck", 0)[0]);
			events.AbortCheck -= handler;
			Assert.Equal(0, source.Fire("AbortCheck", 0)[0]);
			Assert.Equal(1, calls);
		}

		[Fact]
		public void ZipEventsFlowToHandlers()
		{
			var source = SourceFor<_IChilkatZipEvents>();
			var events = EventInterfaces.Create<_IChilkatZipEvents_Event>(source);
			string seen = null;
			_IChilkatZipEvents_ToBeZippedEventHandler handler = (string path, int fileSize, int isDirectory, out int skip) => { seen = path + ":" + fileSize; skip = 1; };
			events.add_ToBeZipped(handler);
			Assert.Equal(1, source.Fire("ToBeZipped", "a.txt", 7, 0, 0)[3]);
			Assert.Equal("a.txt:7", seen);
			events.remove_ToBeZipped(handler);
			Assert.Equal(0, source.Fire("ToBeZipped", "b.txt", 8, 0, 0)[3]);
			Assert.Equal("a.txt:7", seen);
		}

		[Fact]
		public void MailManEventsFlowToHandlers()
		{
			var source = SourceFor<_IChilkatMailManEvents>();
			var events = EventInterfaces.Create<_IChilkatMailManEvents_Event>(source);
			ChilkatTask seen = null;
			// TaskCompleted carries no flag, so the test checks only that the very object passed
			// to Fire reaches the handler.
			_IChilkatMailManEvents_TaskCompletedEventHandler handler = task => seen = task;
			events.add_TaskCompleted(handler);
			var completed = new StandInTask();
			source.Fire("TaskCompleted", completed);
			Assert.Same(completed, seen);
			events.remove_TaskCompleted(handler);
			source.Fire("TaskCompleted", new StandInTask());
			Assert.Same(completed, seen);
		}
	}
}
