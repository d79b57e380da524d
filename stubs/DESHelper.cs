// Stand-in for MAS.Framework's DESHelper: DES (CBC, PKCS7) decryption of a Base64 value, with a key
// of this stand-in's own (also the IV). The README shows how to make such a value.
using System;
using System.Security.Cryptography;
using System.Text;

namespace MAS.Framework.Utils.Cryptography
{
    public static class DESHelper
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("MgrStub8");

        public static string DESDecrypt(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform decryptor = des.CreateDecryptor(Key, Key))
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
