using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace API.Core
{
    public static class Util
    {
        /// <summary>
        /// MD5 of the UTF-8 text as 32 lower-case hex digits.
        /// </summary>
        public static string GetMD5(string value)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(value)).Select(b => b.ToString("x2")));
            }
        }

        public static string PasswordGenerator(int length)
        {
            return PasswordGenerator(length, true);
        }

        /// <summary>
        /// Random password of letters and digits, with special characters when useSpecialChars.
        /// </summary>
        public static string PasswordGenerator(int length, bool useSpecialChars)
        {
            string chars = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789" + (useSpecialChars ? "!@#$%*-_" : "");
            var bytes = new byte[length];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return new string(bytes.Select(b => chars[b % chars.Length]).ToArray());
        }
    }
}
