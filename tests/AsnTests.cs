/*
 * Checks ChilkatAsn objects served through the factory ComServer registers: it builds a tree and
 * reads it back as hex, base64, binary and XML, checks that a sub item is the same node as its
 * parent's child, and checks that failed calls report 0 or null.
 */
using Chilkat_v9_5_0;
using StandIns;
using Xunit;

namespace Tests
{
	public class AsnTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so the factory is set again before every test.
		/// </summary>
		public AsnTests()
		{
			ComServer.Register();
		}

		[Fact]
		public void BuildsEncodesDecodesAndRoundTripsXml()
		{
			var asn = new ChilkatAsn();
			Assert.Equal(1, asn.AppendInt(5));
			Assert.Equal(1, asn.AppendOid("1.2.840.113549"));
			Assert.Equal(1, asn.AppendString("utf8", "hi"));
			ChilkatAsn set = asn.AppendSetR();
			Assert.Equal(1, set.AppendNull());
			string hex = asn.GetEncodedDer("hex");
			Assert.Equal("301302010506062A864886F70D0C02686931020500", hex);
			var copy = new ChilkatAsn();
			Assert.Equal(1, copy.LoadEncoded(asn.GetEncodedDer("base64"), "Base64"));
			Assert.Equal("31020500", copy.GetSubItem(3).GetEncodedDer("hex"));
			var fromBinary = new ChilkatAsn();
			Assert.Equal(1, fromBinary.LoadBinary(asn.GetBinaryDer()));
			Assert.Equal(hex, fromBinary.GetEncodedDer("hex"));
			var fromXml = new ChilkatAsn();
			// The XML comes from the copy decoded from base64, so this checks that decoding and
			// then converting to XML and back loses nothing.
			Assert.Equal(1, fromXml.LoadAsnXml(copy.AsnToXml()));
			Assert.Equal(hex, fromXml.GetEncodedDer("hex"));
		}

		[Fact]
		public void SubItemSharesItsNodeWithTheParent()
		{
			var asn = new ChilkatAsn();
			ChilkatAsn inner = asn.AppendSequenceR();
			// Appending through GetSubItem(0) changes the parent's encoding, so that sub item is
			// the node inner refers to, not a copy.
			Assert.Equal(1, asn.GetSubItem(0).AppendBool(1));
			Assert.Equal("300530030101FF", asn.GetEncodedDer("hex"));
			Assert.Equal(inner.GetImplAddrStr(), asn.GetLastSubItem().GetImplAddrStr());
			Assert.Equal(1, asn.DeleteSubItem(0));
			Assert.Equal("3000", asn.GetEncodedDer("hex"));
		}

		[Fact]
		public void FailuresReturnZeroOrNull()
		{
			var asn = new ChilkatAsn();
			Assert.Equal(0, asn.LoadEncoded("3000", "base32"));
			Assert.Null(asn.GetEncodedDer("base32"));
			Assert.Equal(0, asn.LoadEncoded("3005", "hex"));
			Assert.Equal(0, asn.LoadEncoded("300002", "hex"));
			Assert.Null(asn.GetSubItem(0));
			Assert.Equal(0, asn.DeleteSubItem(0));
			Assert.Equal(0, asn.AppendOid("not an oid"));
			Assert.Equal(1, asn.AppendInt(1));
			// Item 0 is the integer appended just above, and appending to it fails. The final
			// encoding shows that every failed call left the tree holding that one integer.
			Assert.Equal(0, asn.GetSubItem(0).AppendNull());
			Assert.Equal(0, asn.LoadBinaryFile("/nonexistent/file.der"));
			Assert.Equal("3003020101", asn.GetEncodedDer("hex"));
		}
	}
}
