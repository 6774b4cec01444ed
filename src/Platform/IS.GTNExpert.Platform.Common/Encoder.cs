/*
 * Encrypts and decrypts setting strings symmetrically with one fixed key and IV, so
 * DESDecrypt(DESEncrypt(s)) gives s back for any non-empty s.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace IS.GTNExpert.Platform.Common
{
    /// <summary>
    /// DES encoding of the passwords kept in the settings file: UTF-8 text, DES (CBC, PKCS7) with
    /// this program's key and IV, stored as Base64.
    /// </summary>
    public static class Encoder
    {
        /// <summary>
        /// Both arrays are 8 bytes, the key and IV size DES requires. Changing either makes every
        /// stored value impossible to decrypt.
        /// </summary>
        private static readonly byte[] DesKey = { 0x8E, 0x51, 0x35, 0x67, 0x9A, 0x0A, 0x0D, 0x51 };
        private static readonly byte[] DesIV = { 0xD8, 0x71, 0x51, 0xC0, 0x5F, 0xEC, 0xF3, 0x7E };

        public static string DESEncrypt(string text)
        {
            // Null and empty both map to an empty string, so an empty stored value decrypts to
            // empty as well.
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            using (var des = new DESCryptoServiceProvider())
            using (var encryptor = des.CreateEncryptor(DesKey, DesIV))
            {
                var data = Encoding.UTF8.GetBytes(text);
                // PKCS7 pads up to a multiple of 8 bytes: a 5-byte UTF-8 text gives 8 cipher
                // bytes, or 12 Base64 characters, and an 8-byte text gives 16 bytes, or 24
                // characters.
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DESDecrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            using (var des = new DESCryptoServiceProvider())
            using (var decryptor = des.CreateDecryptor(DesKey, DesIV))
            {
                // Input that is not Base64 throws FormatException before any decryption is
                // attempted.
                var data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
