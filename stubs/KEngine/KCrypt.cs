// Stand-in for KEngine's KCrypt: DES (CBC, PKCS7, the key also the IV) through System.Security.Cryptography.
using System;
using System.Security.Cryptography;
using System.Text;

namespace KEngine
{
    public class KCrypt
    {
        /// <summary>
        /// The 8-byte DES key, also used as the IV.
        /// </summary>
        public byte[] CustomKeys;

        public KCrypt()
            : this(Encoding.ASCII.GetBytes("KCrypt!!"))
        {
        }

        public KCrypt(byte[] customKeys)
        {
            CustomKeys = customKeys;
        }

        public byte[] EncryptDES(byte[] data)
        {
            using (DES des = CreateDES())
            {
                return des.EncryptCbc(data, CustomKeys);
            }
        }

        public byte[] DecryptDES(byte[] data)
        {
            using (DES des = CreateDES())
            {
                return des.DecryptCbc(data, CustomKeys);
            }
        }

        public string EncryptDESToBase64(string text)
        {
            return Convert.ToBase64String(EncryptDES(Encoding.UTF8.GetBytes(text)));
        }

        public string DecryptDESFromBase64(string base64)
        {
            return Encoding.UTF8.GetString(DecryptDES(Convert.FromBase64String(base64)));
        }

        private DES CreateDES()
        {
            DES des = DES.Create();
            des.Key = CustomKeys;
            return des;
        }
    }
}
