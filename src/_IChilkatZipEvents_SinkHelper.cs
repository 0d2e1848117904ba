/*
 * Implements the zip event interface as a COM-callable sink. Each of its methods checks its own
 * delegate field and forwards the arguments unchanged when a handler is set. With
 * ClassInterfaceType.None no class interface is generated, so the server reaches the helper only
 * through _IChilkatZipEvents. m_dwCookie is the value the provider's finalizer passes to Unadvise.
 */
using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// One sink per added handler: the provider sets one delegate field, and only that event fires
	/// it. Without a handler an out flag keeps the value passed in.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IChilkatZipEvents_SinkHelper : _IChilkatZipEvents
	{
		/// <summary>
		/// Passing the server's ref abort as out lets the handler's assignment land in the same
		/// location that the server reads back.
		/// </summary>
		public void AbortCheck(ref int abort)
		{
			if (this.m_AbortCheckDelegate != null)
			{
				this.m_AbortCheckDelegate(out abort);
			}
		}

		public void PercentDone(int pctDone, ref int abort)
		{
			if (this.m_PercentDoneDelegate != null)
			{
				this.m_PercentDoneDelegate(pctDone, out abort);
			}
		}

		public void ProgressInfo(string name, string value)
		{
			if (this.m_ProgressInfoDelegate != null)
			{
				this.m_ProgressInfoDelegate(name, value);
			}
		}

		/// <summary>
		/// The path, size and int directory flag pass through untouched. The abort flag is written
		/// back only when a handler runs.
		/// </summary>
		public void FileUnzipped(string path, int fileSize, int isDirectory, ref int abort)
		{
			if (this.m_FileUnzippedDelegate != null)
			{
				this.m_FileUnzippedDelegate(path, fileSize, isDirectory, out abort);
			}
		}

		/// <summary>
		/// skip follows the same rule as abort: it changes only when a handler is set.
		/// </summary>
		public void ToBeAdded(string path, int fileSize, int isDirectory, ref int skip)
		{
			if (this.m_ToBeAddedDelegate != null)
			{
				this.m_ToBeAddedDelegate(path, fileSize, isDirectory, out skip);
			}
		}

		public void FileAdded(string path, int fileSize, int isDirectory, ref int abort)
		{
			if (this.m_FileAddedDelegate != null)
			{
				this.m_FileAddedDelegate(path, fileSize, isDirectory, out abort);
			}
		}

		/// <summary>
		/// An argument-less notice: it fires the handler, if any, and returns nothing to the
		/// server.
		/// </summary>
		public void UnzipBegin()
		{
			if (this.m_UnzipBeginDelegate != null)
			{
				this.m_UnzipBeginDelegate();
			}
		}

		public void UnzipEnd()
		{
			if (this.m_UnzipEndDelegate != null)
			{
				this.m_UnzipEndDelegate();
			}
		}

		public void WriteZipBegin()
		{
			if (this.m_WriteZipBeginDelegate != null)
			{
				this.m_WriteZipBeginDelegate();
			}
		}

		public void WriteZipEnd()
		{
			if (this.m_WriteZipEndDelegate != null)
			{
				this.m_WriteZipEndDelegate();
			}
		}

		public void ToBeZipped(string path, int fileSize, int isDirectory, ref int skip)
		{
			if (this.m_ToBeZippedDelegate != null)
			{
				this.m_ToBeZippedDelegate(path, fileSize, isDirectory, out skip);
			}
		}

		public void FileZipped(string path, int fileSize, int isDirectory, ref int abort)
		{
			if (this.m_FileZippedDelegate != null)
			{
				this.m_FileZippedDelegate(path, fileSize, isDirectory, out abort);
			}
		}

		public void ToBeUnzipped(string path, int fileSize, int isDirectory, ref int skip)
		{
			if (this.m_ToBeUnzippedDelegate != null)
			{
				this.m_ToBeUnzippedDelegate(path, fileSize, isDirectory, out skip);
			}
		}

		public void AddFilesBegin()
		{
			if (this.m_AddFilesBeginDelegate != null)
			{
				this.m_AddFilesBeginDelegate();
			}
		}

		/// <summary>
		/// There is no flag to return, so the handler can only observe this event.
		/// </summary>
		public void SkippedForUnzip(string path, int fileSize, int isDirectory)
		{
			if (this.m_SkippedForUnzipDelegate != null)
			{
				this.m_SkippedForUnzipDelegate(path, fileSize, isDirectory);
			}
		}

		public void AddFilesEnd()
		{
			if (this.m_AddFilesEndDelegate != null)
			{
				this.m_AddFilesEndDelegate();
			}
		}

		/// <summary>
		/// DirToBeAdded carries just the path. skip is set by the handler or left as the server
		/// passed it.
		/// </summary>
		public void DirToBeAdded(string path, ref int skip)
		{
			if (this.m_DirToBeAddedDelegate != null)
			{
				this.m_DirToBeAddedDelegate(path, out skip);
			}
		}

		public void TaskCompleted(ChilkatTask task)
		{
			if (this.m_TaskCompletedDelegate != null)
			{
				this.m_TaskCompletedDelegate(task);
			}
		}

		public void TextData(string text)
		{
			if (this.m_TextDataDelegate != null)
			{
				this.m_TextDataDelegate(text);
			}
		}

		/// <summary>
		/// The object is handed on exactly as received, with no type check or conversion.
		/// </summary>
		public void BinaryData(object data)
		{
			if (this.m_BinaryDataDelegate != null)
			{
				this.m_BinaryDataDelegate(data);
			}
		}

		/// <summary>
		/// C# already defaults these fields to null and 0. The assignments make explicit that a new
		/// helper forwards nothing and has cookie 0 until someone sets them.
		/// </summary>
		internal _IChilkatZipEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_AbortCheckDelegate = null;
			this.m_PercentDoneDelegate = null;
			this.m_ProgressInfoDelegate = null;
			this.m_FileUnzippedDelegate = null;
			this.m_ToBeAddedDelegate = null;
			this.m_FileAddedDelegate = null;
			this.m_UnzipBeginDelegate = null;
			this.m_UnzipEndDelegate = null;
			this.m_WriteZipBeginDelegate = null;
			this.m_WriteZipEndDelegate = null;
			this.m_ToBeZippedDelegate = null;
			this.m_FileZippedDelegate = null;
			this.m_ToBeUnzippedDelegate = null;
			this.m_AddFilesBeginDelegate = null;
			this.m_SkippedForUnzipDelegate = null;
			this.m_AddFilesEndDelegate = null;
			this.m_DirToBeAddedDelegate = null;
			this.m_TaskCompletedDelegate = null;
			this.m_TextDataDelegate = null;
			this.m_BinaryDataDelegate = null;
		}

		/// <summary>
		/// These are public fields, not properties, so any code holding the helper can assign or
		/// clear a handler directly. A field left null makes its callback a no-op.
		/// </summary>
		public _IChilkatZipEvents_AbortCheckEventHandler m_AbortCheckDelegate;

		public _IChilkatZipEvents_PercentDoneEventHandler m_PercentDoneDelegate;

		public _IChilkatZipEvents_ProgressInfoEventHandler m_ProgressInfoDelegate;

		public _IChilkatZipEvents_FileUnzippedEventHandler m_FileUnzippedDelegate;

		public _IChilkatZipEvents_ToBeAddedEventHandler m_ToBeAddedDelegate;

		public _IChilkatZipEvents_FileAddedEventHandler m_FileAddedDelegate;

		public _IChilkatZipEvents_UnzipBeginEventHandler m_UnzipBeginDelegate;

		public _IChilkatZipEvents_UnzipEndEventHandler m_UnzipEndDelegate;

		public _IChilkatZipEvents_WriteZipBeginEventHandler m_WriteZipBeginDelegate;

		public _IChilkatZipEvents_WriteZipEndEventHandler m_WriteZipEndDelegate;

		public _IChilkatZipEvents_ToBeZippedEventHandler m_ToBeZippedDelegate;

		public _IChilkatZipEvents_FileZippedEventHandler m_FileZippedDelegate;

		public _IChilkatZipEvents_ToBeUnzippedEventHandler m_ToBeUnzippedDelegate;

		public _IChilkatZipEvents_AddFilesBeginEventHandler m_AddFilesBeginDelegate;

		public _IChilkatZipEvents_SkippedForUnzipEventHandler m_SkippedForUnzipDelegate;

		public _IChilkatZipEvents_AddFilesEndEventHandler m_AddFilesEndDelegate;

		public _IChilkatZipEvents_DirToBeAddedEventHandler m_DirToBeAddedDelegate;

		public _IChilkatZipEvents_TaskCompletedEventHandler m_TaskCompletedDelegate;

		public _IChilkatZipEvents_TextDataEventHandler m_TextDataDelegate;

		public _IChilkatZipEvents_BinaryDataEventHandler m_BinaryDataDelegate;

		/// <summary>
		/// Stays 0 until assigned. The provider's finalizer passes it to Unadvise, so an unassigned
		/// cookie leaves this sink's real connection unadvised.
		/// </summary>
		public int m_dwCookie;
	}
}
