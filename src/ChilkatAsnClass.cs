using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Chilkat_v9_5_0
{


	// CoClass: IChilkatAsn

/// <summary>
///     Represents an ASN.1/DER structure. 
/// </summary>
    [ComImport, Guid("2935F301-12A9-47A9-97C4-8B7879124EF1"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None)]
	public class ChilkatAsnClass : IChilkatAsn, ChilkatAsn
	{
		// Method

		[DispId(99)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern string GetImplAddrStr();

		// Method

		[DispId(100)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern string AsnToXml();

		// Method

		[DispId(101)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int LoadEncoded([In, MarshalAs(UnmanagedType.BStr)] string asnContent, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		// Method

		[DispId(102)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int LoadAsnXml([In, MarshalAs(UnmanagedType.BStr)] string xmlStr);

		// Method

		[DispId(103)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern string GetEncodedDer([In, MarshalAs(UnmanagedType.BStr)] string encoding);

		// Method
		[DispId(104)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetBinaryDer();

		// Method

		[DispId(105)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int LoadBinary([In, MarshalAs(UnmanagedType.Struct)] object derBytes);

		// Method

		[DispId(107)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int LoadBinaryFile([In, MarshalAs(UnmanagedType.BStr)] string path);

		// Method

		[DispId(108)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int WriteBinaryDer([In, MarshalAs(UnmanagedType.BStr)] string path);

		// Method

		[DispId(116)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendNull();

		// Method

		[DispId(117)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendBool([In] int value);

		// Method

		[DispId(118)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendInt([In] int value);

		// Method

		[DispId(119)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendBigInt([In, MarshalAs(UnmanagedType.BStr)] string encodedBytes, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		// Method

		[DispId(120)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendTime([In, MarshalAs(UnmanagedType.BStr)] string timeFormat, [In, MarshalAs(UnmanagedType.BStr)] string dateTimeStr);

		// Method

		[DispId(121)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendString([In, MarshalAs(UnmanagedType.BStr)] string strType, [In, MarshalAs(UnmanagedType.BStr)] string value);

		// Method

		[DispId(122)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendBits([In, MarshalAs(UnmanagedType.BStr)] string encodedBytes, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		// Method

		[DispId(123)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendOctets([In, MarshalAs(UnmanagedType.BStr)] string encodedBytes, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		// Method

		[DispId(124)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendOid([In, MarshalAs(UnmanagedType.BStr)] string oid);

		// Method

		[DispId(125)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendSequence();

		// Method

		[DispId(126)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendSet();

		// Method

		[DispId(127)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern string GetEncodedContent([In, MarshalAs(UnmanagedType.BStr)] string encoding);

		// Method

		[DispId(128)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int SetEncodedContent([In, MarshalAs(UnmanagedType.BStr)] string encodedBytes, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		// Method

		[DispId(129)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ChilkatAsn GetSubItem([In] int index);

		// Method

		[DispId(130)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ChilkatAsn GetLastSubItem();

		// Method

		[DispId(131)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int DeleteSubItem([In] int index);

		// Method

		[DispId(132)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendContextConstructed([In] int Tag);

		// Method

		[DispId(133)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendContextPrimitive([In] int Tag, [In, MarshalAs(UnmanagedType.BStr)] string encodedBytes, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		// Method

		[DispId(134)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendSequence2();

		// Method

		[DispId(135)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int AppendSet2();

		// Method

		[DispId(136)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ChilkatAsn AppendSequenceR();

		// Method

		[DispId(137)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ChilkatAsn AppendSetR();
	}
}
