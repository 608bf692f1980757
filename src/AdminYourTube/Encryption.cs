using System;
using System.Security.Cryptography;
using System.Text;

namespace AdminYourTube
{
    /// <summary>
    /// Turns the passwords and keys the program stores into base64 text and back. The key is
    /// fixed in the program, so this keeps them out of plain sight in the settings file; it does
    /// not make them secret.
    /// </summary>
    public static class Encryption
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("AYT.Settings.Key");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("AYT.Settings.IV.");

        /// <summary>
        /// Encrypts a text; null or empty gives "".
        /// </summary>
        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(Key, IV))
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// Decrypts a text made by Encrypt; null or empty gives "".
        /// </summary>
        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(Key, IV))
            {
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
