/*
 * Declares the zip component's COM event interface, its .NET view with one add and one remove
 * method per event, and one delegate type per event, and gives the event provider a finalizer. The
 * server calls sinks through IDispatch by the DispId numbers, so each number must match the
 * server's. The ComEventInterface attribute ties the _Event interface to
 * _IChilkatZipEvents_EventProvider. On finalization that provider unadvises every sink helper in
 * its list by cookie, then releases its connection point.
 */
using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// The outgoing events interface that the sink helpers implement. Its Guid is the interface ID
	/// that the event provider passes to FindConnectionPoint.
	/// </summary>
	[ComImport, Guid("F0C2D9C1-0B80-432D-A60C-0957A5A03AAE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IChilkatZipEvents
	{
		/// <summary>
		/// With InterfaceIsIDispatch the server invokes methods by these numbers, not by order or
		/// name. Changing a number sends a callback to another method or to none.
		/// </summary>
		[DispId(1)]
		void AbortCheck(ref int abort);

		[DispId(2)]
		void PercentDone(int pctDone, ref int abort);

		[DispId(3)]
		void ProgressInfo(string name, string value);

		/// <summary>
		/// The events that carry a path, a size and an int directory flag return either an abort
		/// flag, as here, or a skip flag, as the ToBe events do. Every flag travels as an int, not
		/// a bool.
		/// </summary>
		[DispId(4)]
		void FileUnzipped(string path, int fileSize, int isDirectory, ref int abort);

		[DispId(5)]
		void ToBeAdded(string path, int fileSize, int isDirectory, ref int skip);

		[DispId(6)]
		void FileAdded(string path, int fileSize, int isDirectory, ref int abort);

		/// <summary>
		/// UnzipBegin, UnzipEnd, WriteZipBegin, WriteZipEnd, AddFilesBegin and AddFilesEnd take no
		/// arguments and return nothing to the server.
		/// </summary>
		[DispId(7)]
		void UnzipBegin();

		[DispId(8)]
		void UnzipEnd();

		[DispId(9)]
		void WriteZipBegin();

		[DispId(10)]
		void WriteZipEnd();

		[DispId(11)]
		void ToBeZipped(string path, int fileSize, int isDirectory, ref int skip);

		[DispId(12)]
		void FileZipped(string path, int fileSize, int isDirectory, ref int abort);

		[DispId(13)]
		void ToBeUnzipped(string path, int fileSize, int isDirectory, ref int skip);

		[DispId(14)]
		void AddFilesBegin();

		/// <summary>
		/// SkippedForUnzip has no ref flag, so a sink can observe it but cannot influence the
		/// server.
		/// </summary>
		[DispId(15)]
		void SkippedForUnzip(string path, int fileSize, int isDirectory);

		[DispId(16)]
		void AddFilesEnd();

		/// <summary>
		/// DirToBeAdded carries only a path, with no size or directory flag, and returns a skip
		/// flag.
		/// </summary>
		[DispId(17)]
		void DirToBeAdded(string path, ref int skip);

		[DispId(18)]
		void TaskCompleted(ChilkatTask task);

		[DispId(19)]
		void TextData(string text);

		/// <summary>
		/// The data arrives typed as object, so a handler has to check or cast its type itself.
		/// </summary>
		[DispId(20)]
		void BinaryData(object data);
	}

	/// <summary>
	/// The events of _IChilkatZipEvents as .NET sees them; the attribute names the provider that implements it.
	/// </summary>
	[ComEventInterface(typeof(_IChilkatZipEvents), typeof(_IChilkatZipEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _IChilkatZipEvents_Event
	{
		/// <summary>
		/// These are explicit add_ and remove_ methods, as in the mail and tar interfaces, whereas
		/// the SFtp interface declares C# events. Through the ComEventInterface attribute the
		/// runtime routes them to the event provider.
		/// </summary>
		void add_AbortCheck(_IChilkatZipEvents_AbortCheckEventHandler handler);
		void remove_AbortCheck(_IChilkatZipEvents_AbortCheckEventHandler handler);
		void add_PercentDone(_IChilkatZipEvents_PercentDoneEventHandler handler);
		void remove_PercentDone(_IChilkatZipEvents_PercentDoneEventHandler handler);
		void add_ProgressInfo(_IChilkatZipEvents_ProgressInfoEventHandler handler);
		void remove_ProgressInfo(_IChilkatZipEvents_ProgressInfoEventHandler handler);
		void add_FileUnzipped(_IChilkatZipEvents_FileUnzippedEventHandler handler);
		void remove_FileUnzipped(_IChilkatZipEvents_FileUnzippedEventHandler handler);
		void add_ToBeAdded(_IChilkatZipEvents_ToBeAddedEventHandler handler);
		void remove_ToBeAdded(_IChilkatZipEvents_ToBeAddedEventHandler handler);
		void add_FileAdded(_IChilkatZipEvents_FileAddedEventHandler handler);
		void remove_FileAdded(_IChilkatZipEvents_FileAddedEventHandler handler);
		void add_UnzipBegin(_IChilkatZipEvents_UnzipBeginEventHandler handler);
		void remove_UnzipBegin(_IChilkatZipEvents_UnzipBeginEventHandler handler);
		void add_UnzipEnd(_IChilkatZipEvents_UnzipEndEventHandler handler);
		void remove_UnzipEnd(_IChilkatZipEvents_UnzipEndEventHandler handler);
		void add_WriteZipBegin(_IChilkatZipEvents_WriteZipBeginEventHandler handler);
		void remove_WriteZipBegin(_IChilkatZipEvents_WriteZipBeginEventHandler handler);
		void add_WriteZipEnd(_IChilkatZipEvents_WriteZipEndEventHandler handler);
		void remove_WriteZipEnd(_IChilkatZipEvents_WriteZipEndEventHandler handler);
		void add_ToBeZipped(_IChilkatZipEvents_ToBeZippedEventHandler handler);
		void remove_ToBeZipped(_IChilkatZipEvents_ToBeZippedEventHandler handler);
		void add_FileZipped(_IChilkatZipEvents_FileZippedEventHandler handler);
		void remove_FileZipped(_IChilkatZipEvents_FileZippedEventHandler handler);
		void add_ToBeUnzipped(_IChilkatZipEvents_ToBeUnzippedEventHandler handler);
		void remove_ToBeUnzipped(_IChilkatZipEvents_ToBeUnzippedEventHandler handler);
		void add_AddFilesBegin(_IChilkatZipEvents_AddFilesBeginEventHandler handler);
		void remove_AddFilesBegin(_IChilkatZipEvents_AddFilesBeginEventHandler handler);
		void add_SkippedForUnzip(_IChilkatZipEvents_SkippedForUnzipEventHandler handler);
		void remove_SkippedForUnzip(_IChilkatZipEvents_SkippedForUnzipEventHandler handler);
		void add_AddFilesEnd(_IChilkatZipEvents_AddFilesEndEventHandler handler);
		void remove_AddFilesEnd(_IChilkatZipEvents_AddFilesEndEventHandler handler);
		void add_DirToBeAdded(_IChilkatZipEvents_DirToBeAddedEventHandler handler);
		void remove_DirToBeAdded(_IChilkatZipEvents_DirToBeAddedEventHandler handler);
		void add_TaskCompleted(_IChilkatZipEvents_TaskCompletedEventHandler handler);
		void remove_TaskCompleted(_IChilkatZipEvents_TaskCompletedEventHandler handler);
		void add_TextData(_IChilkatZipEvents_TextDataEventHandler handler);
		void remove_TextData(_IChilkatZipEvents_TextDataEventHandler handler);
		void add_BinaryData(_IChilkatZipEvents_BinaryDataEventHandler handler);
		void remove_BinaryData(_IChilkatZipEvents_BinaryDataEventHandler handler);
	}

	/// <summary>
	/// Each handler takes out where the COM method has ref. A handler must assign the flag and
	/// cannot read the value the server sent.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_AbortCheckEventHandler(out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_PercentDoneEventHandler(int pctDone, out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_ProgressInfoEventHandler(string name, string value);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_FileUnzippedEventHandler(string path, int fileSize, int isDirectory, out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_ToBeAddedEventHandler(string path, int fileSize, int isDirectory, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_FileAddedEventHandler(string path, int fileSize, int isDirectory, out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_UnzipBeginEventHandler();

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_UnzipEndEventHandler();

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_WriteZipBeginEventHandler();

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_WriteZipEndEventHandler();

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_ToBeZippedEventHandler(string path, int fileSize, int isDirectory, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_FileZippedEventHandler(string path, int fileSize, int isDirectory, out int abort);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_ToBeUnzippedEventHandler(string path, int fileSize, int isDirectory, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_AddFilesBeginEventHandler();

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_SkippedForUnzipEventHandler(string path, int fileSize, int isDirectory);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_AddFilesEndEventHandler();

	/// <summary>
	/// DirToBeAdded's handler matches the interface method above: path in, skip out.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_DirToBeAddedEventHandler(string path, out int skip);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_TaskCompletedEventHandler(ChilkatTask task);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_TextDataEventHandler(string text);

	[ComVisible(false)]
	public delegate void _IChilkatZipEvents_BinaryDataEventHandler(object data);

	internal sealed partial class _IChilkatZipEvents_EventProvider
	{
		/// <summary>
		/// Unadvises every sink helper still listed and releases the connection point. Dispose runs it
		/// too; with no connection point, as before the first add, there is nothing to release.
		/// </summary>
		~_IChilkatZipEvents_EventProvider()
		{
			// Holds the provider's own lock during teardown, so other code that locks the provider
			// waits until teardown has finished.
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						// Each helper is unadvised by its own cookie while the connection point is
						// still held, since Unadvise is a call on that connection point.
						foreach (_IChilkatZipEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						}
						// After the release, both fields are set to null. A second run, for
						// example Dispose followed by finalization, then fails the null check and
						// skips the whole block.
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
				// A finalizer must not throw; a component already gone has nothing left to release.
				catch (System.Exception)
				{
				}
			}
		}
	}
}
