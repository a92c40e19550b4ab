/*
 * Turns strings into Base64 text and back using Rijndael in CBC mode with a 256-bit key. Encrypt
 * and Decrypt each derive the same 32-byte key from the same passphrase and fixed eight-byte salt
 * with Rfc2898DeriveBytes, and both use the same fixed IV. As a result, text from Encrypt decrypts
 * here, and the same input always gives the same output. No state changes between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Windows;
using Minolor;

namespace minolor
{
    public static class StringCipher
    {
        private const int Keysize = 256;

        /// <summary>
        /// Must be exactly 16 bytes to match Rijndael's default 128-bit block; another length makes
        /// CreateEncryptor and CreateDecryptor throw.
        /// </summary>
        private static readonly byte[] InitVectorBytes = Encoding.ASCII.GetBytes("tu89geji340t89u2");

        static string strkey = "b14ca5898a4e4133biewystfe3admnefb3170da811a";

        public static string Encrypt(string plainText)
        {
            byte[] plainTextBytes = UTF8Encoding.UTF8.GetBytes(plainText);
            // GetBytes(32) gives the 256-bit key, using the library's default iteration count
            // because none is passed; Decrypt repeats this exact call, or the keys would differ.
            byte[] passwordBytes = new Rfc2898DeriveBytes(strkey, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07 }).GetBytes(32);
            using (RijndaelManaged rijndaelManaged = new RijndaelManaged())
            {
                rijndaelManaged.Mode = CipherMode.CBC;
                using (ICryptoTransform encryptor = rijndaelManaged.CreateEncryptor(passwordBytes, StringCipher.InitVectorBytes))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                            // FlushFinalBlock writes the last padded block before the buffer is
                            // read; without it the output would miss its final block.
                            cryptoStream.FlushFinalBlock();
                            return Convert.ToBase64String(memoryStream.ToArray());
                        }
                    }
                }
            }
        }

        public static string Decrypt(string cipherText)
        {
            // Input that is not valid Base64 throws FormatException here; a wrong key or damaged
            // data fails later, when the padding is removed.
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
            byte[] passwordBytes = new Rfc2898DeriveBytes(strkey, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07 }).GetBytes(32);
            using (RijndaelManaged rijndaelManaged = new RijndaelManaged())
            {
                rijndaelManaged.Mode = CipherMode.CBC;
                using (ICryptoTransform decryptor = rijndaelManaged.CreateDecryptor(passwordBytes, StringCipher.InitVectorBytes))
                {
                    using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                        {
                            // The ciphertext length bounds the plaintext, since padding only adds
                            // bytes; decryptedByteCount trims the buffer to what was written.
                            byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                            int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                        }
                    }
                }
            }
        }

    }
}
