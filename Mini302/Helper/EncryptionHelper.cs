/*
 * Encrypts text with AES and returns it as Base64, and DecryptString reverses this. Both
 * directions build key and IV the same way, from a fixed password and salt via PBKDF2 with 1000
 * iterations. A value encrypted by one instance therefore decrypts with any other. Changing the
 * password, salt, iteration count or the order of the GetBytes calls makes every stored value
 * unreadable.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Pin.Mini302.Helper
{
    /// <summary>
    /// Verschlüsselt Einstellungswerte (z.B. Zugangsdaten) für die Ablage in der Datenbank (AES, Base64-Text).
    /// </summary>
    public class EncryptionHelper
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("Mini302-Einstellungen");
        private const string Kennwort = "Pin.Mini302.GespeicherteEinstellungen";

        public string EncryptToString(string text)
        {
            using (var aes = CreateAes())
            using (var ms = new MemoryStream())
            {
                // The CryptoStream must be disposed before ms.ToArray so that the final padded
                // block is flushed. Reading the buffer inside this block would miss that block.
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var bytes = Encoding.UTF8.GetBytes(text);
                    cs.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public string DecryptString(string verschluesselt)
        {
            using (var aes = CreateAes())
            using (var cs = new CryptoStream(new MemoryStream(Convert.FromBase64String(verschluesselt)), aes.CreateDecryptor(), CryptoStreamMode.Read))
            using (var reader = new StreamReader(cs, Encoding.UTF8))
            {
                // Decrypting with the wrong key or corrupted input throws from the CryptoStream.
                // Input that is not Base64 throws earlier, in FromBase64String.
                return reader.ReadToEnd();
            }
        }

        private static Aes CreateAes()
        {
            var aes = Aes.Create();
            using (var kdf = new Rfc2898DeriveBytes(Kennwort, Salt, 1000))
            {
                // Key and IV come from one continuous derived byte stream: the first 32 bytes
                // become the key (AES-256) and the next 16 become the IV.
                aes.Key = kdf.GetBytes(32);
                aes.IV = kdf.GetBytes(16);
            }
            return aes;
        }
    }
}
