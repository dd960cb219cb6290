/*
 * Hashes a string with MD5 over its UTF-8 bytes and returns the digest as hex text.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Utils
{
    public class Cryptography
    {
        public Cryptography()
        {
        }

        public static string md5(string strToEncrypt)
        {
            UTF8Encoding ue = new UTF8Encoding();

            byte[] bytes = ue.GetBytes(strToEncrypt);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            byte[] hashBytes = md5.ComputeHash(bytes);

            string hashString = string.Empty;

            for (int i = 0; i < hashBytes.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, e.g. 10 gives "0a", so 16 bytes
                // always give 32 characters.
                hashString += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
            }

            return hashString.PadLeft(32, '0');
        }

    }
}
