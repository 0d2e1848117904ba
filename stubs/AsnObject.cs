// Stand-in for the native COM server's ASN.1 object (ChilkatAsnClass). It holds a tree of
// nodes and reads and writes DER with System.Formats.Asn1. Results follow the library's
// convention: 1 for success and 0 for failure; a failed string or object result is null.
using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Chilkat_v9_5_0;

namespace StandIns
{
	sealed class AsnNode
	{
		public Asn1Tag Tag;
		public byte[] Content = new byte[0];
		public List<AsnNode> Children = new List<AsnNode>();

		public static AsnNode Decode(byte[] der)
		{
			int offset, length, consumed;
			Asn1Tag tag = AsnDecoder.ReadEncodedValue(der, AsnEncodingRules.DER, out offset, out length, out consumed);
			if (consumed != der.Length)
			{
				throw new AsnContentException("Data follows the encoded value.");
			}
			var node = new AsnNode { Tag = tag };
			node.SetContent(new ReadOnlySpan<byte>(der, offset, length).ToArray());
			return node;
		}

		/// <summary>Content of a constructed node is the encoding of its children.</summary>
		public void SetContent(byte[] content)
		{
			if (!Tag.IsConstructed)
			{
				Content = content;
				return;
			}
			var children = new List<AsnNode>();
			var reader = new AsnReader(content, AsnEncodingRules.DER);
			while (reader.HasData)
			{
				children.Add(Decode(reader.ReadEncodedValue().ToArray()));
			}
			Children = children;
		}

		public byte[] GetContent()
		{
			if (!Tag.IsConstructed)
			{
				return Content;
			}
			return Children.SelectMany(child => child.Encode()).ToArray();
		}

		public byte[] Encode()
		{
			var writer = new AsnWriter(AsnEncodingRules.DER);
			Write(writer);
			return writer.Encode();
		}

		void Write(AsnWriter writer)
		{
			if (Tag.IsConstructed)
			{
				bool isSet = Tag.HasSameClassAndValue(new Asn1Tag(UniversalTagNumber.Set));
				AsnWriter.Scope scope = isSet ? writer.PushSetOf(Tag) : writer.PushSequence(Tag);
				foreach (AsnNode child in Children)
				{
					child.Write(writer);
				}
				scope.Dispose();
				return;
			}
			// The writer encodes the length under a one-byte private tag, which is then
			// swapped for the node's own tag.
			var body = new AsnWriter(AsnEncodingRules.DER);
			body.WriteOctetString(Content, new Asn1Tag(TagClass.Private, 0));
			var tag = new byte[Tag.CalculateEncodedSize()];
			Tag.Encode(tag);
			writer.WriteEncodedValue(tag.Concat(body.Encode().Skip(1)).ToArray());
		}

		public void ReplaceWith(AsnNode other)
		{
			Tag = other.Tag;
			Content = other.Content;
			Children = other.Children;
		}

		public XElement ToXml()
		{
			var element = new XElement(Tag.TagClass.ToString().ToLowerInvariant(), new XAttribute("tag", Tag.TagValue));
			if (Tag.IsConstructed)
			{
				element.Add(new XAttribute("constructed", 1), Children.Select(child => child.ToXml()));
			}
			else
			{
				element.Value = AsnObject.ToText(Content, "hex");
			}
			return element;
		}

		public static AsnNode FromXml(XElement element)
		{
			var tagClass = (TagClass)Enum.Parse(typeof(TagClass), element.Name.LocalName, true);
			bool constructed = (string)element.Attribute("constructed") == "1";
			var node = new AsnNode { Tag = new Asn1Tag(tagClass, (int)element.Attribute("tag"), constructed) };
			if (constructed)
			{
				node.Children = element.Elements().Select(FromXml).ToList();
			}
			else
			{
				node.Content = AsnObject.FromText(element.Value, "hex");
			}
			return node;
		}
	}

	/// <summary>
	/// One object over one node of the tree. A new object holds an empty SEQUENCE that the
	/// Append calls add to; a sub-item is another object over the same child node, so changes
	/// through either show in both.
	/// </summary>
	sealed class AsnObject : ChilkatAsn
	{
		readonly AsnNode node;

		public AsnObject() : this(new AsnNode { Tag = new Asn1Tag(UniversalTagNumber.Sequence, true) })
		{
		}

		AsnObject(AsnNode node)
		{
			this.node = node;
		}

		/// <summary>
		/// This stub decodes only base64 and hex and throws on any other name, and ToText gives
		/// null for them. Chilkat's encoding arguments also accept further names such as base64url,
		/// so calls that pass those fail under this stub.
		/// </summary>
		internal static byte[] FromText(string text, string encoding)
		{
			switch (encoding.ToLowerInvariant())
			{
				case "base64":
					return Convert.FromBase64String(text);
				case "hex":
					if (text.Length % 2 != 0)
					{
						throw new FormatException("Odd number of hex digits.");
					}
					return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(i * 2, 2), 16)).ToArray();
				default:
					throw new ArgumentException("Unknown encoding: " + encoding);
			}
		}

		internal static string ToText(byte[] bytes, string encoding)
		{
			switch (encoding.ToLowerInvariant())
			{
				case "base64":
					return Convert.ToBase64String(bytes);
				case "hex":
					return BitConverter.ToString(bytes).Replace("-", "");
				default:
					return null;
			}
		}

		static int Try(Action action)
		{
			try
			{
				action();
				return 1;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		static T Try<T>(Func<T> func) where T : class
		{
			try
			{
				return func();
			}
			catch (Exception)
			{
				return null;
			}
		}

		int Add(AsnNode child)
		{
			if (!node.Tag.IsConstructed)
			{
				return 0;
			}
			node.Children.Add(child);
			return 1;
		}

		int Append(Action<AsnWriter> write)
		{
			var writer = new AsnWriter(AsnEncodingRules.DER);
			AsnNode child = null;
			Try(() => { write(writer); child = AsnNode.Decode(writer.Encode()); });
			return child == null ? 0 : Add(child);
		}

		AsnObject AppendConstructed(Asn1Tag tag)
		{
			var child = new AsnNode { Tag = tag };
			return Add(child) == 1 ? new AsnObject(child) : null;
		}

		/// <summary>The node's identity: the same for every object over the same node.</summary>
		public string GetImplAddrStr()
		{
			return RuntimeHelpers.GetHashCode(node).ToString("X8");
		}

		public string AsnToXml()
		{
			return node.ToXml().ToString();
		}

		public int LoadEncoded(string asnContent, string encoding)
		{
			return Try(() => node.ReplaceWith(AsnNode.Decode(FromText(asnContent, encoding))));
		}

		public int LoadAsnXml(string xmlStr)
		{
			return Try(() => node.ReplaceWith(AsnNode.FromXml(XElement.Parse(xmlStr))));
		}

		public string GetEncodedDer(string encoding)
		{
			return Try(() => ToText(node.Encode(), encoding));
		}

		public object GetBinaryDer()
		{
			return Try(() => node.Encode());
		}

		public int LoadBinary(object derBytes)
		{
			return Try(() => node.ReplaceWith(AsnNode.Decode((byte[])derBytes)));
		}

		public int LoadBinaryFile(string path)
		{
			return Try(() => node.ReplaceWith(AsnNode.Decode(File.ReadAllBytes(path))));
		}

		public int WriteBinaryDer(string path)
		{
			return Try(() => File.WriteAllBytes(path, node.Encode()));
		}

		public int AppendNull()
		{
			return Append(writer => writer.WriteNull());
		}

		public int AppendBool(int value)
		{
			return Append(writer => writer.WriteBoolean(value != 0));
		}

		public int AppendInt(int value)
		{
			return Append(writer => writer.WriteInteger(value));
		}

		/// <summary>The bytes are the integer's unsigned big-endian value.</summary>
		public int AppendBigInt(string encodedBytes, string encoding)
		{
			return Append(writer => writer.WriteIntegerUnsigned(FromText(encodedBytes, encoding)));
		}

		/// <summary>timeFormat is "utc" (UTCTime) or "generalized" (GeneralizedTime).</summary>
		public int AppendTime(string timeFormat, string dateTimeStr)
		{
			return Append(writer =>
			{
				DateTimeOffset time = DateTimeOffset.Parse(dateTimeStr, CultureInfo.InvariantCulture);
				switch (timeFormat.ToLowerInvariant())
				{
					case "utc":
						writer.WriteUtcTime(time);
						break;
					case "generalized":
						writer.WriteGeneralizedTime(time);
						break;
					default:
						throw new ArgumentException("Unknown time format: " + timeFormat);
				}
			});
		}

		/// <summary>strType names the string type without "String": utf8, printable, ia5, bmp...</summary>
		public int AppendString(string strType, string value)
		{
			return Append(writer => writer.WriteCharacterString((UniversalTagNumber)Enum.Parse(typeof(UniversalTagNumber), strType + "String", true), value));
		}

		public int AppendBits(string encodedBytes, string encoding)
		{
			return Append(writer => writer.WriteBitString(FromText(encodedBytes, encoding)));
		}

		public int AppendOctets(string encodedBytes, string encoding)
		{
			return Append(writer => writer.WriteOctetString(FromText(encodedBytes, encoding)));
		}

		public int AppendOid(string oid)
		{
			return Append(writer => writer.WriteObjectIdentifier(oid));
		}

		public int AppendSequence()
		{
			return AppendSequenceR() == null ? 0 : 1;
		}

		public int AppendSet()
		{
			return AppendSetR() == null ? 0 : 1;
		}

		public string GetEncodedContent(string encoding)
		{
			return ToText(node.GetContent(), encoding);
		}

		public int SetEncodedContent(string encodedBytes, string encoding)
		{
			return Try(() => node.SetContent(FromText(encodedBytes, encoding)));
		}

		public ChilkatAsn GetSubItem(int index)
		{
			return index >= 0 && index < node.Children.Count ? new AsnObject(node.Children[index]) : null;
		}

		public ChilkatAsn GetLastSubItem()
		{
			return GetSubItem(node.Children.Count - 1);
		}

		public int DeleteSubItem(int index)
		{
			return Try(() => node.Children.RemoveAt(index));
		}

		public int AppendContextConstructed(int Tag)
		{
			return AppendConstructed(new Asn1Tag(TagClass.ContextSpecific, Tag, true)) == null ? 0 : 1;
		}

		public int AppendContextPrimitive(int Tag, string encodedBytes, string encoding)
		{
			byte[] content = Try(() => FromText(encodedBytes, encoding));
			return content == null ? 0 : Add(new AsnNode { Tag = new Asn1Tag(TagClass.ContextSpecific, Tag), Content = content });
		}

		// The "2" forms are taken as the plain forms under another name.
		public int AppendSequence2()
		{
			return AppendSequence();
		}

		public int AppendSet2()
		{
			return AppendSet();
		}

		public ChilkatAsn AppendSequenceR()
		{
			return AppendConstructed(new Asn1Tag(UniversalTagNumber.Sequence, true));
		}

		public ChilkatAsn AppendSetR()
		{
			return AppendConstructed(new Asn1Tag(UniversalTagNumber.Set, true));
		}
	}
}
