/*
 * Receives the FTP2 component's event calls by implementing its IDispatch events interface, and
 * passes each call to the matching public delegate field, doing nothing when that field is null.
 * The provider fills the fields and the cookie. Each ref flag from the component is handed to the
 * delegate as out, so a handler's value goes back through the same reference.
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
	public sealed class _IChilkatFtp2Events_SinkHelper : _IChilkatFtp2Events
	{
		/// <summary>
		/// Passing a ref parameter as an out argument is allowed in C#; the delegate writes
		/// straight into the caller's variable.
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
		/// For example, a BeginDownloadFile handler that sets skip to 1 leaves 1 in skip when this
		/// method returns, whatever value came in.
		/// </summary>
		public void BeginDownloadFile(string path, ref int skip)
		{
			if (this.m_BeginDownloadFileDelegate != null)
			{
				this.m_BeginDownloadFileDelegate(path, out skip);
			}
		}

		/// <summary>
		/// Events without a flag forward their arguments unchanged and return nothing.
		/// </summary>
		public void EndDownloadFile(string path, int numBytes)
		{
			if (this.m_EndDownloadFileDelegate != null)
			{
				this.m_EndDownloadFileDelegate(path, numBytes);
			}
		}

		public void VerifyDownloadDir(string path, ref int skip)
		{
			if (this.m_VerifyDownloadDirDelegate != null)
			{
				this.m_VerifyDownloadDirDelegate(path, out skip);
			}
		}

		public void BeginUploadFile(string path, ref int skip)
		{
			if (this.m_BeginUploadFileDelegate != null)
			{
				this.m_BeginUploadFileDelegate(path, out skip);
			}
		}

		public void EndUploadFile(string path, int numBytes)
		{
			if (this.m_EndUploadFileDelegate != null)
			{
				this.m_EndUploadFileDelegate(path, numBytes);
			}
		}

		public void VerifyUploadDir(string path, ref int skip)
		{
			if (this.m_VerifyUploadDirDelegate != null)
			{
				this.m_VerifyUploadDirDelegate(path, out skip);
			}
		}

		public void VerifyDeleteDir(string path, ref int skip)
		{
			if (this.m_VerifyDeleteDirDelegate != null)
			{
				this.m_VerifyDeleteDirDelegate(path, out skip);
			}
		}

		public void VerifyDeleteFile(string path, ref int skip)
		{
			if (this.m_VerifyDeleteFileDelegate != null)
			{
				this.m_VerifyDeleteFileDelegate(path, out skip);
			}
		}

		/// <summary>
		/// UploadRate and DownloadRate pass both counters through exactly as the component sent
		/// them.
		/// </summary>
		public void UploadRate(int bytesPerSec, int totalBytes)
		{
			if (this.m_UploadRateDelegate != null)
			{
				this.m_UploadRateDelegate(bytesPerSec, totalBytes);
			}
		}

		public void DownloadRate(int bytesPerSec, int totalBytes)
		{
			if (this.m_DownloadRateDelegate != null)
			{
				this.m_DownloadRateDelegate(bytesPerSec, totalBytes);
			}
		}

		/// <summary>
		/// The task object is passed on as received; nothing here calls into it.
		/// </summary>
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

		public void BinaryData(object data)
		{
			if (this.m_BinaryDataDelegate != null)
			{
				this.m_BinaryDataDelegate(data);
			}
		}

		/// <summary>
		/// The constructor is internal, so only code in this assembly creates helpers; every
		/// delegate starts null, so a new helper ignores every event until one is assigned.
		/// </summary>
		internal _IChilkatFtp2Events_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_AbortCheckDelegate = null;
			this.m_PercentDoneDelegate = null;
			this.m_ProgressInfoDelegate = null;
			this.m_BeginDownloadFileDelegate = null;
			this.m_EndDownloadFileDelegate = null;
			this.m_VerifyDownloadDirDelegate = null;
			this.m_BeginUploadFileDelegate = null;
			this.m_EndUploadFileDelegate = null;
			this.m_VerifyUploadDirDelegate = null;
			this.m_VerifyDeleteDirDelegate = null;
			this.m_VerifyDeleteFileDelegate = null;
			this.m_UploadRateDelegate = null;
			this.m_DownloadRateDelegate = null;
			this.m_TaskCompletedDelegate = null;
			this.m_TextDataDelegate = null;
			this.m_BinaryDataDelegate = null;
		}

		/// <summary>
		/// These fields are public so the provider, which builds the helper, can assign the one it
		/// needs.
		/// </summary>
		public _IChilkatFtp2Events_AbortCheckEventHandler m_AbortCheckDelegate;

		public _IChilkatFtp2Events_PercentDoneEventHandler m_PercentDoneDelegate;

		public _IChilkatFtp2Events_ProgressInfoEventHandler m_ProgressInfoDelegate;

		public _IChilkatFtp2Events_BeginDownloadFileEventHandler m_BeginDownloadFileDelegate;

		public _IChilkatFtp2Events_EndDownloadFileEventHandler m_EndDownloadFileDelegate;

		public _IChilkatFtp2Events_VerifyDownloadDirEventHandler m_VerifyDownloadDirDelegate;

		public _IChilkatFtp2Events_BeginUploadFileEventHandler m_BeginUploadFileDelegate;

		public _IChilkatFtp2Events_EndUploadFileEventHandler m_EndUploadFileDelegate;

		public _IChilkatFtp2Events_VerifyUploadDirEventHandler m_VerifyUploadDirDelegate;

		public _IChilkatFtp2Events_VerifyDeleteDirEventHandler m_VerifyDeleteDirDelegate;

		public _IChilkatFtp2Events_VerifyDeleteFileEventHandler m_VerifyDeleteFileDelegate;

		public _IChilkatFtp2Events_UploadRateEventHandler m_UploadRateDelegate;

		public _IChilkatFtp2Events_DownloadRateEventHandler m_DownloadRateDelegate;

		public _IChilkatFtp2Events_TaskCompletedEventHandler m_TaskCompletedDelegate;

		public _IChilkatFtp2Events_TextDataEventHandler m_TextDataDelegate;

		public _IChilkatFtp2Events_BinaryDataEventHandler m_BinaryDataDelegate;

		/// <summary>
		/// Zero until set; the finalizer passes this value to Unadvise, so it must hold the cookie
		/// from this helper's Advise.
		/// </summary>
		public int m_dwCookie;
	}
}
