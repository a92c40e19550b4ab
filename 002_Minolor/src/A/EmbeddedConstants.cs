/*
 * Loads a byte block from a manifest resource of the running assembly once, in the static
 * constructor, and hands out values read from it at byte offsets. The numeric getters use
 * BitConverter, which reads in the machine's byte order. CopyTo reads a length-prefixed run of
 * bytes into an array.
 */
namespace A {
	using System;
	using System.IO;
	using System.Reflection;
	internal class EmbeddedConstants {
		internal static readonly byte[] Data = null;
		internal readonly Int32 Value = 0;
		/// <summary>
		/// The resource name is kept in Base64 and turned back into UTF-8 text before the lookup.
		/// The stream goes to VH.DO along with 97L, and the result becomes Data.
		/// </summary>
		static EmbeddedConstants() {
			if (EmbeddedConstants.Data == null) {
				String resourceName = @"U2hvb2thIENvcnBvcmF0ZSBNZWV0aW5nJQ==";
                Byte[] nameBytes = Convert.FromBase64String(resourceName);
                resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                EmbeddedConstants.Data = VH.DO(97L, stream);
			}
		}
		/// <summary>
		/// The offset is a byte position, not an element index. It must leave 4 bytes (8 for the
		/// 64-bit getters) inside Data.
		/// </summary>
		internal static Int32 GetInt32(Int32 offset) {
			return BitConverter.ToInt32(EmbeddedConstants.Data, offset);
		}
		internal static Int64 GetInt64(Int32 offset) {
			return BitConverter.ToInt64(EmbeddedConstants.Data, offset);
		}
		internal static Single GetSingle(Int32 offset) {
			return BitConverter.ToSingle(EmbeddedConstants.Data, offset);
		}
		internal static Double GetDouble(Int32 offset) {
			return BitConverter.ToDouble(EmbeddedConstants.Data, offset);
		}
		/// <summary>
		/// Prefix rules: if the top bit is clear, the length is one byte (0x05 gives 5). If the top
		/// bits are 10, the length is two bytes with the top bit masked (0x81 0x02 gives 258). If
		/// the top bits are 11, the length is four bytes with both top bits masked (0xC0 0x00 0x01
		/// 0x00 gives 256).
		/// </summary>
		internal static void CopyTo(Array destination, Int32 offset) {
			Int32 length = 0;
			if ((EmbeddedConstants.Data[offset] & 0x80) == 0x0) {length = EmbeddedConstants.Data[offset]; offset++;}
			else {
				if ((EmbeddedConstants.Data[offset] & 0x40) == 0x0) {
					length = (EmbeddedConstants.Data[offset] & ~0x80) << 8; length |= EmbeddedConstants.Data[offset + 1]; offset += 2;
				}
				else {
					length = (EmbeddedConstants.Data[offset] & ~0xC0) << 24; length |= EmbeddedConstants.Data[offset + 1] << 16; length |= EmbeddedConstants.Data[offset + 2] << 8; length |= EmbeddedConstants.Data[offset + 3]; offset += 4;}
			}
			// A zero length leaves destination untouched; otherwise the copy starts at destination
			// index 0.
			if (length < 1) {return;}
			Buffer.BlockCopy(EmbeddedConstants.Data, offset, destination, 0, length);
		}
	}
}
