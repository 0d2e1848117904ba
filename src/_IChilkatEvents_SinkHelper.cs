/*
 * Receives _IChilkatEvents callbacks from the COM source and forwards each one to its delegate
 * field when that field is set, otherwise doing nothing. _IChilkatEvents_EventProvider sets just
 * one delegate per instance and stores the Advise cookie in m_dwCookie.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
	/// hides the type from type-library browsing.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IChilkatEvents_SinkHelper : _IChilkatEvents
	{
		/// <summary>
		/// With no handler, abort goes back unchanged. A handler must assign it, because the
		/// delegate takes it as an out parameter.
		/// </summary>
		public void AbortCheck(ref int abort)
		{
			if (this.m_AbortCheckDelegate != null)
			{
				this.m_AbortCheckDelegate(out abort);
			}
		}

		/// <summary>
		/// abort is handled the same way as in AbortCheck; pctDone is passed through unchanged.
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

		internal _IChilkatEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_AbortCheckDelegate = null;
			this.m_PercentDoneDelegate = null;
			this.m_ProgressInfoDelegate = null;
			this.m_TaskCompletedDelegate = null;
			this.m_TextDataDelegate = null;
			this.m_BinaryDataDelegate = null;
		}

		public _IChilkatEvents_AbortCheckEventHandler m_AbortCheckDelegate;

		public _IChilkatEvents_PercentDoneEventHandler m_PercentDoneDelegate;

		public _IChilkatEvents_ProgressInfoEventHandler m_ProgressInfoDelegate;

		public _IChilkatEvents_TaskCompletedEventHandler m_TaskCompletedDelegate;

		public _IChilkatEvents_TextDataEventHandler m_TextDataDelegate;

		public _IChilkatEvents_BinaryDataEventHandler m_BinaryDataDelegate;

		/// <summary>
		/// Zero until the provider copies in the cookie from Advise; the provider later passes it
		/// to Unadvise.
		/// </summary>
		public int m_dwCookie;
	}
}
