// PLACEHOLDER (lead): compiles only; the settings helper replaces it.
using System;

namespace Genius
{
    public class ClassCrypto
    {
        public static ClassCrypto Instance { get; } = new ClassCrypto();
        public void Encrypt(string File, string Key) { throw new NotImplementedException(); }
        public string DecryptAsSting(string File, string Key) { throw new NotImplementedException(); }
        public string md5Crypt(string Text) { throw new NotImplementedException(); }
    }
}
