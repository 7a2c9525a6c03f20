/*
 * Hashes a password with a fresh random salt and checks a password by deriving again with the
 * stored salt.
 */
using System;
using System.Security.Cryptography;

namespace TermProject.Models
{
    // Passwords are kept as "salt.hash" (base64), the hash a salted PBKDF2-SHA256 of the password; no password stays null.
    public static class PasswordHash
    {
        public static string Hash(string password)
        {
            if (password == null)
            {
                return null;
            }
            byte[] salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            return Convert.ToBase64String(salt) + "." + Derive(password, salt);
        }

        public static bool Verify(string password, string stored)
        {
            string[] parts = (stored ?? "").Split('.');
            // Base64 never contains a dot, so a well-formed stored value splits into exactly two
            // parts; null stored text, any other part count or a null password gives false.
            return password != null && parts.Length == 2 && Derive(password, Convert.FromBase64String(parts[0])) == parts[1];
        }

        private static string Derive(string password, byte[] salt)
        {
            using (var k = new Rfc2898DeriveBytes(password, salt, 10000, HashAlgorithmName.SHA256))
            {
                // 32 bytes encode to 44 base64 characters and the 16-byte salt to 24, so a stored
                // value is 69 characters long.
                return Convert.ToBase64String(k.GetBytes(32));
            }
        }
    }
}
