/*
 * Builds a small ASN.1 structure through the COM wrapper, prints its DER in two encodings, then
 * loads it back and prints it again. It then fires two event interfaces by hand to show how an out
 * flag set by a .NET handler returns to the firing side, once before and once after the handler is
 * removed.
 */
using System;
using Chilkat_v9_5_0;
using StandIns;

namespace Example
{
	static class Program
	{
		static void Main()
		{
			ComServer.Register();

			var asn = new ChilkatAsn();
			asn.AppendInt(42);
			asn.AppendOid("1.2.840.113549.1.1.1");
			asn.AppendString("utf8", "hello");
			// AppendSetR returns the new SET object, so the boolean that follows is appended to
			// that object rather than to asn.
			ChilkatAsn set = asn.AppendSetR();
			set.AppendBool(1);
			string base64 = asn.GetEncodedDer("base64");
			Console.WriteLine("DER base64: " + base64);
			Console.WriteLine("DER hex:    " + asn.GetEncodedDer("hex"));

			var decoded = new ChilkatAsn();
			Console.WriteLine("LoadEncoded: " + decoded.LoadEncoded(base64, "base64"));
			Console.WriteLine("Sub-item 2:  " + decoded.GetSubItem(2).GetEncodedDer("hex"));
			Console.WriteLine(decoded.AsnToXml());
			Console.WriteLine("LoadEncoded with encoding \"rot13\": " + decoded.LoadEncoded(base64, "rot13"));

			var sftpSource = new EventSource(typeof(_IChilkatSFtpEvents).GUID);
			var sftp = EventInterfaces.Create<_IChilkatSFtpEvents_Event>(sftpSource);
			_IChilkatSFtpEvents_PercentDoneEventHandler percentDone = (int pctDone, out int abort) =>
			{
				Console.WriteLine("SFtp PercentDone: " + pctDone + "%, asking to abort");
				abort = 1;
			};
			sftp.PercentDone += percentDone;
			// Fire's arguments follow PercentDone's order (pctDone, abort), so index 1 of the
			// returned array is the abort slot after the handlers ran.
			Console.WriteLine("SFtp abort flag back: " + sftpSource.Fire("PercentDone", 60, 0)[1]);
			sftp.PercentDone -= percentDone;
			Console.WriteLine("SFtp abort flag after remove: " + sftpSource.Fire("PercentDone", 70, 0)[1]);

			var zipSource = new EventSource(typeof(_IChilkatZipEvents).GUID);
			var zip = EventInterfaces.Create<_IChilkatZipEvents_Event>(zipSource);
			_IChilkatZipEvents_ToBeAddedEventHandler toBeAdded = (string path, int fileSize, int isDirectory, out int skip) =>
			{
				Console.WriteLine("Zip ToBeAdded: " + path + " (" + fileSize + " bytes), skipping it");
				skip = 1;
			};
			zip.add_ToBeAdded(toBeAdded);
			// The arguments here are path, fileSize, isDirectory and skip, so the skip flag is
			// read at index 3.
			Console.WriteLine("Zip skip flag back: " + zipSource.Fire("ToBeAdded", "notes.txt", 120, 0, 0)[3]);
			zip.remove_ToBeAdded(toBeAdded);
			Console.WriteLine("Zip skip flag after remove: " + zipSource.Fire("ToBeAdded", "notes.txt", 120, 0, 0)[3]);
		}
	}
}
