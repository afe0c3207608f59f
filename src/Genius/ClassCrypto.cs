using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Genius
{
    /// <summary>
    /// Encrypts the licence file in place and reads it back, and hashes text with MD5. The file is
    /// AES-256 (CBC) with a key made from the SHA-256 of the given key text; the random IV is
    /// written in front of the cipher text.
    /// </summary>
    public sealed class ClassCrypto
    {
        private static readonly object _padlock = new object();
        private static ClassCrypto _instance = null;

        ClassCrypto(){}

        public static ClassCrypto Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new ClassCrypto();
                        }
                    }
                }
                return _instance;
            }
        }

        private static Aes _createAes(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return aes;
        }

        /// <summary>
        /// Replaces the plain file by its encrypted form.
        /// </summary>
        public void Encrypt(string file, string key)
        {
            byte[] plain = File.ReadAllBytes(file);
            using (Aes aes = _createAes(key))
            {
                aes.GenerateIV();
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    using (FileStream fileStream = new FileStream(file, FileMode.Create, FileAccess.Write))
                    {
                        fileStream.Write(aes.IV, 0, aes.IV.Length);
                        fileStream.Write(cipher, 0, cipher.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the text of a file written by Encrypt; a wrong key or a plain file throws.
        /// </summary>
        public string DecryptAsSting(string file, string key)
        {
            byte[] data = File.ReadAllBytes(file);
            using (Aes aes = _createAes(key))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                using (MemoryStream memoryStream = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                using (StreamReader streamReader = new StreamReader(cryptoStream, Encoding.UTF8))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// MD5 of the UTF-8 text as lower-case hex, e.g. "abc" gives "900150983cd24fb0d6963f7d28e17f72".
        /// </summary>
        public string md5Crypt(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder stringBuilder = new StringBuilder();
                foreach (byte b in hash)
                    stringBuilder.Append(b.ToString("x2"));
                return stringBuilder.ToString();
            }
        }
    }
}
