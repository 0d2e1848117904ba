/*
 * Declares the ASN.1 object's COM dual interface method by method, binding each method to the
 * dispatch ID the component uses. Strings are marshalled as BSTRs and byte data as VARIANTs, and
 * the empty ChilkatAsn interface beneath reuses the same Guid so callers work against a single
 * type.
 */
using System.Runtime.InteropServices;

namespace Chilkat_v9_5_0
{
	/// <summary>
	/// The ASN.1 object's dual interface, as ChilkatAsnClass implements it. No IID for it is named
	/// in the code, so this one is the project's own.
	/// </summary>
	[ComImport, Guid("FD1C57A7-C864-4320-B314-E86B35719A56"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IChilkatAsn
	{
		/// <summary>
		/// Dispatch IDs need not be contiguous (99, then 100 to 105, 107, 108, 116 onward), but
		/// each must match the component's own, because late-bound calls are matched by number, not
		/// by name.
		/// </summary>
		[DispId(99)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetImplAddrStr();

		[DispId(100)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string AsnToXml();

		[DispId(101)]
		int LoadEncoded([In, MarshalAs(UnmanagedType.BStr)] string asnContent, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		[DispId(102)]
		int LoadAsnXml([In, MarshalAs(UnmanagedType.BStr)] string xmlStr);

		[DispId(103)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetEncodedDer([In, MarshalAs(UnmanagedType.BStr)] string encoding);

		/// <summary>
		/// UnmanagedType.Struct on an object means a VARIANT, so the DER bytes arrive boxed in an
		/// object rather than as a typed array.
		/// </summary>
		[DispId(104)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetBinaryDer();

		[DispId(105)]
		int LoadBinary([In, MarshalAs(UnmanagedType.Struct)] object derBytes);

		[DispId(107)]
		int LoadBinaryFile([In, MarshalAs(UnmanagedType.BStr)] string path);

		[DispId(108)]
		int WriteBinaryDer([In, MarshalAs(UnmanagedType.BStr)] string path);

		[DispId(116)]
		int AppendNull();

		/// <summary>
		/// Takes an int, not a bool; the example passes 1.
		/// </summary>
		[DispId(117)]
		int AppendBool([In] int value);

		[DispId(118)]
		int AppendInt([In] int value);

		[DispId(119)]
		int AppendBigInt([In, MarshalAs(UnmanagedType.BStr)] string encodedBytes, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		[DispId(120)]
		int AppendTime([In, MarshalAs(UnmanagedType.BStr)] string timeFormat, [In, MarshalAs(UnmanagedType.BStr)] string dateTimeStr);

		[DispId(121)]
		int AppendString([In, MarshalAs(UnmanagedType.BStr)] string strType, [In, MarshalAs(UnmanagedType.BStr)] string value);

		[DispId(122)]
		int AppendBits([In, MarshalAs(UnmanagedType.BStr)] string encodedBytes, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		[DispId(123)]
		int AppendOctets([In, MarshalAs(UnmanagedType.BStr)] string encodedBytes, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		[DispId(124)]
		int AppendOid([In, MarshalAs(UnmanagedType.BStr)] string oid);

		[DispId(125)]
		int AppendSequence();

		[DispId(126)]
		int AppendSet();

		[DispId(127)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetEncodedContent([In, MarshalAs(UnmanagedType.BStr)] string encoding);

		[DispId(128)]
		int SetEncodedContent([In, MarshalAs(UnmanagedType.BStr)] string encodedBytes, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		/// <summary>
		/// Children come back as ChilkatAsn interface pointers, so each can be appended to or
		/// encoded on its own, as the example does with GetSubItem(2).
		/// </summary>
		[DispId(129)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChilkatAsn GetSubItem([In] int index);

		[DispId(130)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChilkatAsn GetLastSubItem();

		[DispId(131)]
		int DeleteSubItem([In] int index);

		[DispId(132)]
		int AppendContextConstructed([In] int Tag);

		[DispId(133)]
		int AppendContextPrimitive([In] int Tag, [In, MarshalAs(UnmanagedType.BStr)] string encodedBytes, [In, MarshalAs(UnmanagedType.BStr)] string encoding);

		[DispId(134)]
		int AppendSequence2();

		[DispId(135)]
		int AppendSet2();

		/// <summary>
		/// Unlike AppendSequence and AppendSet, which return an int, the R variants return the new
		/// child object, which is how later appends can target it.
		/// </summary>
		[DispId(136)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChilkatAsn AppendSequenceR();

		[DispId(137)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChilkatAsn AppendSetR();
	}

	/// <summary>
	/// The coclass interface: <c>new ChilkatAsn()</c> creates a ChilkatAsnClass.
	/// </summary>
	[ComImport, Guid("FD1C57A7-C864-4320-B314-E86B35719A56"), CoClass(typeof(ChilkatAsnClass))]
	public interface ChilkatAsn : IChilkatAsn
	{
	}
}
