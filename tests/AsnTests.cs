using Chilkat_v9_5_0;
using StandIns;
using Xunit;

namespace Tests
{
	public class AsnTests
	{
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
			var fromXml = new ChilkatAsn();
			Assert.Equal(1, fromXml.LoadAsnXml(copy.AsnToXml()));
			Assert.Equal(hex, fromXml.GetEncodedDer("hex"));
		}
	}
}
