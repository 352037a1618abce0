using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Alvotor.Utilities.Cryptography
{
    public static class HashMD5
    {
        /// <summary>
        /// The MD5 of a stream from its position to its end, as lower-case hex.
        /// </summary>
        public static string Sum(Stream stream)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder result = new StringBuilder();
                foreach (byte b in md5.ComputeHash(stream))
                    result.Append(b.ToString("x2"));
                return result.ToString();
            }
        }
    }
}
