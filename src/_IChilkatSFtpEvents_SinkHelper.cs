/*
 * Receives _IChilkatSFtpEvents callbacks from COM and forwards each one to the matching public
 * delegate field, doing nothing for any field left null. It covers the same six callbacks as
 * _IChilkatEvents_SinkHelper plus UploadRate and DownloadRate. Whoever Advises an instance sets
 * the delegates and the m_dwCookie field.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// With class interface None, COM can call only the _IChilkatSFtpEvents implementation; FHidden
	/// hides the type from type-library browsers.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IChilkatSFtpEvents_SinkHelper : _IChilkatSFtpEvents
	{
		/// <summary>
		/// Without a handler abort keeps the value passed in; a handler must assign it, as the
		/// delegate's parameter is out.
		/// </summary>
		public void AbortCheck(ref int abort)
		{
			if (this.m_AbortCheckDelegate != null)
			{
				this.m_AbortCheckDelegate(out abort);
			}
		}

		/// <summary>
		/// pctDone is forwarded unchanged, and abort follows the same rule as in AbortCheck above.
		/// </summary>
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
		/// Both counts reach the handler unchanged; with no UploadRate handler the call is dropped.
		/// </summary>
		public void UploadRate(int bytesPerSec, int totalBytes)
		{
			if (this.m_UploadRateDelegate != null)
			{
				this.m_UploadRateDelegate(bytesPerSec, totalBytes);
			}
		}

		/// <summary>
		/// Works like UploadRate for the download direction, through its own delegate field.
		/// </summary>
		public void DownloadRate(int bytesPerSec, int totalBytes)
		{
			if (this.m_DownloadRateDelegate != null)
			{
				this.m_DownloadRateDelegate(bytesPerSec, totalBytes);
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

		public void BinaryData(object data)
		{
			if (this.m_BinaryDataDelegate != null)
			{
				this.m_BinaryDataDelegate(data);
			}
		}

		/// <summary>
		/// Sets the same values the fields would have by default: no handlers and a zero cookie.
		/// </summary>
		internal _IChilkatSFtpEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_AbortCheckDelegate = null;
			this.m_PercentDoneDelegate = null;
			this.m_ProgressInfoDelegate = null;
			this.m_UploadRateDelegate = null;
			this.m_DownloadRateDelegate = null;
			this.m_TaskCompletedDelegate = null;
			this.m_TextDataDelegate = null;
			this.m_BinaryDataDelegate = null;
		}

		public _IChilkatSFtpEvents_AbortCheckEventHandler m_AbortCheckDelegate;

		public _IChilkatSFtpEvents_PercentDoneEventHandler m_PercentDoneDelegate;

		public _IChilkatSFtpEvents_ProgressInfoEventHandler m_ProgressInfoDelegate;

		public _IChilkatSFtpEvents_UploadRateEventHandler m_UploadRateDelegate;

		public _IChilkatSFtpEvents_DownloadRateEventHandler m_DownloadRateDelegate;

		public _IChilkatSFtpEvents_TaskCompletedEventHandler m_TaskCompletedDelegate;

		public _IChilkatSFtpEvents_TextDataEventHandler m_TextDataDelegate;

		public _IChilkatSFtpEvents_BinaryDataEventHandler m_BinaryDataDelegate;

		/// <summary>
		/// Stays 0 unless set from outside; in _IChilkatEvents_SinkHelper the same field carries
		/// the Advise cookie.
		/// </summary>
		public int m_dwCookie;
	}
}
