using System;
using System.Security.Cryptography;
using System.Text;

namespace SolvaVel.UILibrary.PhoneInfo
{
    internal class SecurityHelper
    {
        /// <summary>
        /// DESEncoder and DESDecoder both use this as the DES key, so output decodes only while the
        /// field holds the value it was written under.
        /// </summary>
        public static byte[] desKey = new byte[8] { 1, 2, 3, 4, 5, 6, 7, 8 };
        public SecurityHelper()
        {
        }

        /// <summary>The form the news servers take a query in: URL-escaped.</summary>
        public string UrlIncrypt(string text)
        {
            // Percent-encodes characters outside the unreserved set, so "a b" becomes "a%20b".
            return Uri.EscapeDataString(text);
        }

        /// <summary>
        /// DESEncoderForFile
        /// </summary>
        /// <param name="byteValue"></param>
        /// <returns></returns>
        public static byte[] DESEncoder(byte[] byteValue)
        {
            // Gives an 8-byte buffer, which the next lines fill with random bytes, so each call
            // uses a new salt.
            byte[] salt = System.Text.Encoding.ASCII.GetBytes(new char[8]);
            RandomNumberGenerator rnd = RandomNumberGenerator.Create();
            rnd.GetBytes(salt);
            byte[] XOREDData = new byte[byteValue.Length];
            // The salt index j restarts every 8 bytes, so data byte 9 is XORed with salt[1]. The
            // break stops at the end of the data.
            for (int i = 0; i < byteValue.Length; )
            {
                for (int j = 0; j < 8; j++)
                {
                    if (i >= byteValue.Length)
                        break;
                    XOREDData[i] = (byte)(byteValue[i] ^ salt[j]);
                    i++;
                }
            }
            DESCryptoServiceProvider Asc = new DESCryptoServiceProvider();
            byte[] Key = new byte[desKey.Length];
            ICryptoTransform ict = Asc.CreateEncryptor(desKey, Key);
            byte[] EncrpmtedPwd = new byte[8];
            // The one 8-byte salt block becomes the first 8 bytes of the output, so n data bytes
            // yield n + 8 bytes.
            ict.TransformBlock(salt, 0, salt.Length, EncrpmtedPwd, 0);
            byte[] TotalData = new byte[salt.Length + XOREDData.Length];
            EncrpmtedPwd.CopyTo(TotalData, 0);
            XOREDData.CopyTo(TotalData, salt.Length);
            return TotalData;
        }

        /// <summary>
        /// DESDecoderForFile
        /// </summary>
        /// <param name="byteValue"></param>
        /// <returns></returns>
        public static byte[] DESDecoder(byte[] byteValue)
        {
            // Input shorter than the salt block yields null. Exactly 8 bytes yields an empty
            // array.
            if (byteValue.Length < 8)
                return null;
            //get 8 byte salt
            int size = 8 * 2;
            // Sixteen bytes are read: the encrypted salt and the next block, which GetFileBytes
            // zero-fills when the input is shorter. The salt array receives the 8 bytes of the
            // first decrypted block.
            byte[] DataPwd = GetFileBytes(byteValue, 0, size);
            DESCryptoServiceProvider Des = new DESCryptoServiceProvider();
            byte[] key = new byte[desKey.Length];
            ICryptoTransform ict = Des.CreateDecryptor(desKey, key);
            byte[] salt = new byte[8];
            ict.TransformBlock(DataPwd, 0, DataPwd.Length, salt, 0);
            //get pure data
            byte[] puredata = new byte[byteValue.Length - salt.Length];
            // The payload starts at offset 8, so i - 8 and j stay aligned: input byte 10 is
            // payload byte 2 and is XORed with salt[2].
            for (int i = salt.Length; i < byteValue.Length; )
            {
                for (int j = 0; j < 8; j++)
                {
                    if (i >= byteValue.Length)
                        break;
                    puredata[i - salt.Length] = (byte)(byteValue[i] ^ salt[j]);
                    i++;
                }
            }
            return puredata;
        }

        /// <summary>
        /// start from zero
        /// </summary>
        /// <param name="fileBytes"></param>
        /// <param name="starIndex"></param>
        /// <returns></returns>
        private static byte[] GetFileBytes(byte[] fileBytes, int starIndex, int length)
        {
            byte[] temp = new byte[length];
            for (int i = 0; i < length; i++)
            {
                // Positions past the end become 0. With a 10-byte input and length 16, bytes 10 to
                // 15 are zero.
                temp[i] = starIndex + i < fileBytes.Length ? fileBytes[starIndex + i] : (byte)0;
            }
            return temp;
        }

        /// <summary>
        /// DESEncoder
        /// </summary>
        /// <param name="textValue"></param>
        /// <param name="textEncoding"></param>
        /// <returns></returns>
        public static string DESEncoder(string textValue, Encoding textEncoding)
        {
            byte[] toEncode = textEncoding.GetBytes(textValue);
            // Writes the bytes as uppercase hex pairs joined by hyphens, for example "0A-FF".
            return BitConverter.ToString(DESEncoder(toEncode));
        }

        /// <summary>
        /// DESDecoder
        /// </summary>
        /// <param name="textValue"></param>
        /// <param name="textEncoding"></param>
        /// <returns></returns>
        public static string DESDecoder(string textValue, Encoding textEncoding)
        {
            // Parses each hyphen-separated pair as base 16, which reverses the encoder's format.
            string[] byteStrArr = textValue.Split('-');
            byte[] valueArr = new byte[byteStrArr.Length];
            for (int i = 0; i != byteStrArr.Length; i++)
            {
                valueArr[i] = Convert.ToByte(byteStrArr[i], 16);
            }
            return textEncoding.GetString(DESDecoder(valueArr));
        }

        public static string Encrypt_MD5(string AppKey)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            // The digest depends on the GB2312 bytes of the key.
            byte[] buff = System.Text.Encoding.GetEncoding("gb2312").GetBytes(AppKey);
            byte[] b = md5.ComputeHash(buff);
            StringBuilder ret = new StringBuilder(32);
            for (int i = 0; i < b.Length; i++)
            {
                // Each of the 16 hash bytes becomes two lowercase hex digits. 0x0A gives "a",
                // padded to "0a", for 32 characters in all.
                ret.Append(b[i].ToString("x").PadLeft(2, '0'));
            }
            string aa = ret.ToString();
            return aa;
        }
    }
}
