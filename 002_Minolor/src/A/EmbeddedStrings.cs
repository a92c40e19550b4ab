/*
 * Loads a second byte block from another manifest resource, the same way EmbeddedConstants does,
 * and decodes strings from it by byte offset. Each string is a length prefix, read by the same
 * rules as EmbeddedConstants.CopyTo, followed by UTF-16 little-endian bytes.
 */
namespace A {
	using System;
	using System.IO;
	using System.Reflection;
	using System.Text;
	internal class EmbeddedStrings {
		internal static readonly byte[] Data = null;
		static EmbeddedStrings() {
			if (EmbeddedStrings.Data == null) {
				String resourceName = @"U2hvb2thIENvcnBvcmF0ZSBNZWV0aW5nJA==";
                Byte[] nameBytes = Convert.FromBase64String(resourceName);
                resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                EmbeddedStrings.Data = VH.DO(97L, stream);
			}
		}
		internal static String Get(Int32 offset) {
			Int32 length = 0;
			if ((EmbeddedStrings.Data[offset] & 0x80) == 0x0) {length = EmbeddedStrings.Data[offset]; offset++;}
			else {
				if ((EmbeddedStrings.Data[offset] & 0x40) == 0x0) {
					length = (EmbeddedStrings.Data[offset] & ~0x80) << 8; length |= EmbeddedStrings.Data[offset + 1]; offset += 2;
				}
				else {
					length = (EmbeddedStrings.Data[offset] & ~0xC0) << 24; length |= EmbeddedStrings.Data[offset + 1] << 16; length |= EmbeddedStrings.Data[offset + 2] << 8; length |= EmbeddedStrings.Data[offset + 3]; offset += 4;}
			}
			// The prefix counts bytes, not characters, so a length of 10 yields 5 characters.
			if (length < 1) {return String.Empty;}
			String text = Encoding.Unicode.GetString(EmbeddedStrings.Data, offset, length);
			// Interning makes repeated calls for the same text return one shared instance.
			return String.Intern(text);
		}
	}
}
