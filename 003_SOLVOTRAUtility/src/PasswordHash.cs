/*
 * Turns a password into a salted PBKDF2-SHA256 text of four '$'-separated fields, and checks a
 * password against such a text by deriving again with the stored salt and count.
 */
using System;
using System.Security.Cryptography;

namespace SOLVOTRA.Utility
{
    /// <summary>
    /// 密码散列：以 "PBKDF2$迭代次数$盐$散列"（Base64）保存密码，不保存明文。
    /// </summary>
    public static class PasswordHash
    {
        /// <summary>
        /// This count is written into each hash text, and Verify reads the count back from the
        /// text, so old hashes still verify if this value changes.
        /// </summary>
        private const int Iterations = 10000;

        /// <summary>
        /// 以随机盐计算密码的 PBKDF2（HMAC-SHA256）散列文本。
        /// </summary>
        public static string Hash(string password)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            return String.Format("PBKDF2${0}${1}${2}", Iterations, Convert.ToBase64String(salt),
                Convert.ToBase64String(Derive(password, salt, Iterations)));
        }

        /// <summary>
        /// 判断密码是否与保存的散列文本相符。
        /// </summary>
        public static bool Verify(string stored, string password)
        {
            // A null stored text becomes empty, which splits into one part and fails the count
            // check below.
            string[] parts = (stored ?? "").Split('$');
            if (parts.Length != 4 || parts[0] != "PBKDF2" || password == null)
            {
                return false;
            }
            byte[] expected = Convert.FromBase64String(parts[3]);
            byte[] actual = Derive(password, Convert.FromBase64String(parts[2]), Int32.Parse(parts[1]));
            // The lengths and all the bytes are folded into one value with no early exit, so any
            // mismatch gives a nonzero result.
            int difference = expected.Length ^ actual.Length;
            for (int i = 0; i < Math.Min(expected.Length, actual.Length); i++)
            {
                difference |= expected[i] ^ actual[i];
            }
            return difference == 0;
        }

        private static byte[] Derive(string password, byte[] salt, int iterations)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, iterations, HashAlgorithmName.SHA256))
            {
                return pbkdf2.GetBytes(32);
            }
        }
    }
}
