// Stand-in for the native COM server's class factory. Mono creates ChilkatAsnClass through
// CoCreateInstance in ole32, which the stand-in libole32.so (ole32.c) hands on to the factory
// registered here; it makes the managed AsnObject for ChilkatAsnClass's CLSID and refuses others.
using System;
using System.Runtime.InteropServices;
using Chilkat_v9_5_0;

namespace StandIns
{
	public static class ComServer
	{
		const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate int Factory(ref Guid clsid, ref Guid iid, out IntPtr ppv);

		[DllImport("ole32.dll")]
		static extern void SetFactory(Factory factory);

		static readonly Factory factory = Create;

		/// <summary>
		/// Registers the factory; call once before the first <c>new ChilkatAsn()</c>.
		/// </summary>
		public static void Register()
		{
			SetFactory(factory);
		}

		static int Create(ref Guid clsid, ref Guid iid, out IntPtr ppv)
		{
			ppv = IntPtr.Zero;
			if (clsid != typeof(ChilkatAsnClass).GUID)
			{
				return REGDB_E_CLASSNOTREG;
			}
			return QueryInterface(new AsnObject(), ref iid, out ppv);
		}

		internal static int QueryInterface(object target, ref Guid iid, out IntPtr ppv)
		{
			IntPtr unknown = Marshal.GetIUnknownForObject(target);
			try
			{
				return Marshal.QueryInterface(unknown, ref iid, out ppv);
			}
			finally
			{
				Marshal.Release(unknown);
			}
		}
	}
}
