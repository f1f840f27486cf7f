/*
 * Encrypts and decrypts text with AES in CBC mode with PKCS7 padding, under a 32-byte key derived
 * from a password, and also builds short random codes from letters and digits. Every encrypt and
 * decrypt method derives its key the same way through CreateDerivedKey, which uses the constant
 * salt from GetSalt and 1000 iterations, so a given password always yields the same key. That is
 * what lets text encrypted in one call be decrypted in a later one. The byte methods pair with
 * each other and the Base64 string methods pair with each other.
 */
using PCLCrypto;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace TORVODEX.Shared.Mobile
{
    public static class Security
    {
        /// <summary>
        /// Returns a new eight-byte array on each call with the same contents, so key derivation
        /// depends only on password, length and iteration count.
        /// </summary>
        public static byte[] GetSalt()
        {
            return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        }

        /// <summary>
        /// Deterministic: the same password, length and iterations always give the same bytes,
        /// which every decrypt method relies on to rebuild the key its matching encrypt used.
        /// </summary>
        public static byte[] CreateDerivedKey(string password, int keyLengthInBytes = 32, int iterations = 1000)
        {
            var key = PCLCrypto.NetFxCrypto.DeriveBytes.GetBytes(
                password,
                GetSalt(),
                iterations,
                keyLengthInBytes
            );

            return key;
        }

        public static byte[] EncryptAes(string data, string password = "ENCRYPTION_PASSWORD_PLACEHOLDER")
        {
            // The length and iteration count must match those used in the decrypt methods, or the
            // keys differ.
            var derivedKey = CreateDerivedKey(password: password, keyLengthInBytes: 32, iterations: 1000);

            var symAlgorithm = WinRTCrypto.SymmetricKeyAlgorithmProvider.OpenAlgorithm(PCLCrypto.SymmetricAlgorithm.AesCbcPkcs7);
            ICryptographicKey symKey = symAlgorithm.CreateSymmetricKey(derivedKey);

            // Padding rounds the output up to whole 16-byte blocks, so 5 bytes of UTF-8 give 16
            // and an empty string still gives 16. No IV is passed here or in the decrypt calls.
            byte[] encrypted = WinRTCrypto.CryptographicEngine.Encrypt(key: symKey, data: Encoding.UTF8.GetBytes(data));
            return encrypted;
        }

        public static string EncryptAesToString(string data, string password = "ENCRYPTION_PASSWORD_PLACEHOLDER")
        {
            var derivedKey = CreateDerivedKey(password: password, keyLengthInBytes: 32, iterations: 1000);

            var symAlgorithm = WinRTCrypto.SymmetricKeyAlgorithmProvider.OpenAlgorithm(PCLCrypto.SymmetricAlgorithm.AesCbcPkcs7);
            ICryptographicKey symKey = symAlgorithm.CreateSymmetricKey(derivedKey);

            byte[] encrypted = WinRTCrypto.CryptographicEngine.Encrypt(key: symKey, data: Encoding.UTF8.GetBytes(data));
            // Base64 turns each 3 bytes into 4 characters, so one 16-byte block becomes a
            // 24-character string.
            return Convert.ToBase64String(encrypted);
        }

        public static string DecryptAes(byte[] data, string password = "ENCRYPTION_PASSWORD_PLACEHOLDER")
        {
                var derivedKey = CreateDerivedKey(password: password, keyLengthInBytes: 32, iterations: 1000);

                var symAlgorithm = WinRTCrypto.SymmetricKeyAlgorithmProvider.OpenAlgorithm(PCLCrypto.SymmetricAlgorithm.AesCbcPkcs7);
                ICryptographicKey symKey = symAlgorithm.CreateSymmetricKey(derivedKey);

                // This must be ciphertext from EncryptAes under the same password. With another
                // key the padding check can fail and throw, or the result is not the original
                // text.
                byte[] decrypted = WinRTCrypto.CryptographicEngine.Decrypt(symKey, data);
                return System.Text.Encoding.UTF8.GetString(decrypted, 0, decrypted.Length);
        }

        public static string DecryptAesFromString(string data, string password = "ENCRYPTION_PASSWORD_PLACEHOLDER")
        {
            var derivedKey = CreateDerivedKey(password: password, keyLengthInBytes: 32, iterations: 1000);

            var symAlgorithm = WinRTCrypto.SymmetricKeyAlgorithmProvider.OpenAlgorithm(PCLCrypto.SymmetricAlgorithm.AesCbcPkcs7);
            ICryptographicKey symKey = symAlgorithm.CreateSymmetricKey(derivedKey);

            // Convert.FromBase64String throws FormatException when the input is not valid Base64.
            byte[] decrypted = WinRTCrypto.CryptographicEngine.Decrypt(symKey, Convert.FromBase64String(data));
            return System.Text.Encoding.UTF8.GetString(decrypted, 0, decrypted.Length);
        }

        /// <summary>
        /// Draws size characters one at a time from an alphabet of 26 capitals and/or 10 digits.
        /// With both flags set there are 36 symbols, so a size of 6 gives strings like "A7Q0ZK". A
        /// size of 0 returns an empty string.
        /// </summary>
        public static string GetUniqueKey(int size = 6, bool alpha = true, bool numeric = true)
        {
            string builder = "";
            if (alpha) builder += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            if (numeric) builder += "1234567890";

            // This guard is required: with an empty alphabet, random.Next(0) returns 0 and s[0]
            // would throw.
            if (!alpha && !numeric) return string.Empty;
            Random random = new Random();
            // Enumerable.Repeat supplies the same alphabet size times, and each element is
            // replaced by one randomly indexed character from it.
            var chars = Enumerable.Repeat(builder, size).Select(s =>
            {
                return s[random.Next(s.Length)];
            }).ToArray();

            return new string(chars);
        }

    }
}
