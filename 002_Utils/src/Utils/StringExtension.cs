using UnityEngine;
using System.Text;

namespace Utils
{
    public static class StringExtension
    {
        private static readonly ASCIIEncoding asciiEncoding = new ASCIIEncoding();
        public static string ToAscii(this string dirty)
        {
            // Convert the string into an array of bytes
            byte[] encodedBytes = asciiEncoding.GetBytes(dirty);
            // Decode the bytes into a clean string
            string clean = asciiEncoding.GetString(encodedBytes);

            return clean;
        }
    }

}
