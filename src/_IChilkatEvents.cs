using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// The outgoing events interface that the sink helpers implement. Its Guid is the interface ID
	/// that the event provider passes to FindConnectionPoint.
	/// </summary>
	[ComImport, Guid("91D24DB1-0F9E-4E77-B629-70BEE2F61D36"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IChilkatEvents
	{
		[DispId(1)]
		void AbortCheck(ref int abort);

		[DispId(2)]
		void PercentDone(int pctDone, ref int abort);

		[DispId(3)]
		void ProgressInfo(string name, string value);

		[DispId(4)]
		void TaskCompleted(ChilkatTask task);

		[DispId(5)]
		void TextData(string text);

		[DispId(6)]
		void BinaryData(object data);
	}

	/// <summary>
	/// The events of _IChilkatEvents as .NET sees them; the attribute names the provider that implements it.
	/// </summary>
	[ComEventInterface(typeof(_IChilkatEvents), typeof(_IChilkatEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _IChilkatEvents_Event
	{
		event _IChilkatEvents_AbortCheckEventHandler AbortCheck;
		event _IChilkatEvents_PercentDoneEventHandler PercentDone;
		event _IChilkatEvents_ProgressInfoEventHandler ProgressInfo;
		event _IChilkatEvents_TaskCompletedEventHandler TaskCompleted;
		event _IChilkatEvents_TextDataEventHandler TextData;
		event _IChilkatEvents_BinaryDataEventHandler BinaryData;
	}

	[ComVisible(false)]
	public delegate void _IChilkatEvents_AbortCheckEventHandler(out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatEvents_PercentDoneEventHandler(int pctDone, out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatEvents_ProgressInfoEventHandler(string name, string value);

	[ComVisible(false)]
	public delegate void _IChilkatEvents_TaskCompletedEventHandler(ChilkatTask task);

	[ComVisible(false)]
	public delegate void _IChilkatEvents_TextDataEventHandler(string text);

	[ComVisible(false)]
	public delegate void _IChilkatEvents_BinaryDataEventHandler(object data);
}
