/*
 * Provides static routines for password hashing, reversible text encoding, hex digests and random
 * key strings. A stored credential is made by passing a GenerateSalt result and the password to
 * ComputeHash. VerifyPassword later recomputes the hash from the same salt and compares the bytes.
 * CodePassword and DecodePassword are a matched pair that round-trip only when given the same key
 * string, and both hand back their input instead of throwing when the cipher step fails. The
 * helpers share no state beyond the constants.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Text.RegularExpressions;
using TORVODEX.Shared.Enums;

namespace TORVODEX.Shared.Helpers {

    #region Encryption

    public class Encryption {

        #region Constants

        /// <summary>
        /// Salt and derived-key lengths in bytes; VerifyPassword matches only stored hashes that
        /// are HashByteSize long.
        /// </summary>
        private const int SaltByteSize = 32;
        private const int HashByteSize = 32;
        /// <summary>
        /// PBKDF2 round count. VerifyPassword always uses this constant, so changing it makes every
        /// hash stored under the old value fail to verify.
        /// </summary>
        private const int HashingIterationsCount = 10101;
        #endregion

        /// <summary>
        /// Derives hashByteSize bytes with PBKDF2 (Rfc2898DeriveBytes, which uses HMAC-SHA1 with
        /// this constructor) over the password and salt. The same inputs always give the same
        /// bytes, which VerifyPassword relies on. Rfc2898DeriveBytes rejects salts shorter than 8
        /// bytes.
        /// </summary>
        public static byte[] ComputeHash(string password, byte[] salt , int iterations = HashingIterationsCount , int hashByteSize = HashByteSize) {
            //Syatem.Security.Cryptography has built in PBKD2 functionality
            Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt) {
                IterationCount = iterations
            };
            return pbkdf2.GetBytes(hashByteSize);
        }

        /// <summary>
        /// Fills a fresh buffer from the cryptographic RNG; with the default, the caller gets 32
        /// random bytes to store beside the hash.
        /// </summary>
        public static byte[] GenerateSalt(int saltByteSize = SaltByteSize) {
            byte[] saltBytes = null;
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider()) {
                saltBytes = new byte[saltByteSize];
                rng.GetBytes(saltBytes);
            }
            return saltBytes;
        }

        /// <summary>
        /// Recomputes with the class constants rather than the stored hash's length, so only a
        /// 32-byte stored hash made with 10101 iterations can match.
        /// </summary>
        public static bool VerifyPassword(string password, byte[] passwordSalt,
                                           byte[] passwordHash) {
            return AreSaltedHashesEqual(ComputeHash(password, passwordSalt,
                                                    HashingIterationsCount, HashByteSize), passwordHash);
        }

        private static bool AreSaltedHashesEqual(byte[] firstHash, byte[] secondHash) {
            int minHashLength = firstHash.Length <= secondHash.Length ? firstHash.Length : secondHash.Length;
            // Compares every byte up to the shorter length without exiting early. Seeding xor with
            // the XOR of the lengths makes any length mismatch fail: for example, 32 and 31 bytes
            // give 32 ^ 31 = 63, which is non-zero.
            int xor = firstHash.Length ^ secondHash.Length;
            for (int i = 0; i < minHashLength; i++)
                xor |= firstHash[i] ^ secondHash[i];
            return 0 == xor;
        }

        /// <summary>
        /// Encodes clear text using the Encryption key provided.
        /// </summary>
        public static string CodePassword(string clearText, string encryptionKey) {

            // Null or empty text or key yields an empty string rather than an exception.
            if (string.IsNullOrEmpty(clearText) || string.IsNullOrEmpty(encryptionKey)) {
                return string.Empty;
            }

            string encryptedText = string.Empty;

            MD5CryptoServiceProvider md5 = null;
            byte[] arrayClearText = null;

            try {
                TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();

                md5 = new MD5CryptoServiceProvider();

                // The key string is hashed with MD5 to 16 bytes, which TripleDES takes as a
                // two-part key. ASCII encoding turns non-ASCII characters into '?', so keys that
                // differ only in such characters produce the same key.
                tripleDes.Key = md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(encryptionKey));
                // ECB encrypts each 8-byte block independently with the default PKCS7 padding, so
                // equal inputs under one key always give equal output.
                tripleDes.Mode = CipherMode.ECB;

                ICryptoTransform cryptoTransform = tripleDes.CreateEncryptor();

                // Non-ASCII characters in the text also become '?' here, so DecodePassword cannot
                // recover them.
                arrayClearText = ASCIIEncoding.ASCII.GetBytes(clearText);

                // The ciphertext is padded to a multiple of 8 bytes and then Base64-encoded. For
                // example, 5 ASCII characters pad to 8 bytes and encode to 12 characters.
                encryptedText = Convert.ToBase64String(cryptoTransform.TransformFinalBlock(arrayClearText, 0, arrayClearText.Length));

            } catch (Exception) {
                // return clear text as encrypted text if there was any exception in encryption.
                encryptedText = clearText;
            }

            return encryptedText;
        }

        /// <summary>
        /// Dedcodes encrypted text using the Encryption key provided.
        /// </summary>
        public static string DecodePassword(string encryptedText, string encryptionKey) {

            // Same empty-input rule as CodePassword.
            if (string.IsNullOrEmpty(encryptedText) || string.IsNullOrEmpty(encryptionKey)) {
                return string.Empty;
            }

            string decryptedText = string.Empty;

            MD5CryptoServiceProvider md5 = null;
            ICryptoTransform cryptoTransform = null;
            byte[] arrayencryptedText = null;

            try {
                TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();

                md5 = new MD5CryptoServiceProvider();

                // Rebuilds exactly the key and mode that CodePassword uses. Any difference in the
                // key string usually throws on the padding check, and the catch then returns the
                // input unchanged.
                tripleDes.Key = md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(encryptionKey));
                tripleDes.Mode = CipherMode.ECB;

                cryptoTransform = tripleDes.CreateDecryptor();

                // Text that is not valid Base64 throws here and comes back unchanged from the
                // catch, so the result alone does not show whether decryption happened.
                arrayencryptedText = Convert.FromBase64String(encryptedText);

                decryptedText = ASCIIEncoding.ASCII.GetString(cryptoTransform.TransformFinalBlock(arrayencryptedText, 0, arrayencryptedText.Length));

            } catch (Exception) {
                // return encrypted text over again if there was any exception during decryption.
                decryptedText = encryptedText;
            }

            return decryptedText;
        }

        public static string SignSHA256withECDSA(string securityEncryption, string plainText) {
            return string.Empty;
        }

        public static bool VerifySHA256withECDSA(string securityEncryption, string plainText, string signature) {
            bool isModified = false;
            if (string.IsNullOrEmpty(securityEncryption) || string.IsNullOrEmpty(plainText) || string.IsNullOrEmpty(signature)) {
                return false;
            }
            return isModified;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes with SHA-256 and returns 64 lowercase hex characters; a null
        /// input throws from GetBytes, and that exception propagates.
        /// </summary>
        public static string GetSHA256HashHexString(string input) {
            byte[] hashValue = null;
            StringBuilder hashHexString = null;
            try {
                hashValue = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(input));

                hashHexString = new StringBuilder();
                for (int i = 0; i <= hashValue.Length - 1; i++) {
                    // "x2" gives two zero-padded lowercase hex digits per byte; for example, byte
                    // 10 becomes "0a".
                    hashHexString.Append(hashValue[i].ToString("x2"));
                }

            } catch (Exception exc) {
                throw exc;
            }
            return hashHexString.ToString();
        }

        public static string GetMD5HashHexString(string input) {
            byte[] hashValue = null;
            StringBuilder hashHexString = null;

            try {
                // Uses Encoding.Default, so digests of non-ASCII text depend on the runtime's
                // default encoding, unlike the UTF-8 SHA-256 helper. The output is 32 lowercase
                // hex characters.
                hashValue = MD5.Create().ComputeHash(Encoding.Default.GetBytes(input));
                hashHexString = new StringBuilder();

                for (int index = 0; index <= hashValue.Length - 1; index++) {
                    hashHexString.Append(hashValue[index].ToString("x2"));
                }
            } catch (Exception exc) {
                throw exc;
            }

            return hashHexString.ToString();
        }

        private string AesDecryptStringFromBytes(byte[] cipherText, string passphrase) {
            // Check arguments. 
            if (cipherText == null) {
                throw new ArgumentNullException("cipherText");
            }
            if (string.IsNullOrEmpty(passphrase)) {
                throw new ArgumentNullException("passphrase");
            }

            AesManaged aesAlgorithm = null;
            ICryptoTransform decryptor = null;
            string plainText = string.Empty;
            try {
                aesAlgorithm              = new AesManaged();
                aesAlgorithm.Mode         = CipherMode.ECB;
                aesAlgorithm.Padding      = PaddingMode.None;
                aesAlgorithm.KeySize      = 128;
                aesAlgorithm.Key          = Helpers.Conversion.HexStringToByteArray(passphrase);
                decryptor                 = aesAlgorithm.CreateDecryptor();

                using (MemoryStream memoryStream = new MemoryStream(cipherText)) {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read)) {
                        using (StreamReader streamReader = new StreamReader(cryptoStream)) {
                            //Read all data from stream
                            plainText = streamReader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exc) {
                throw new Exception("Failed to AES decrypt byte array to plain text", exc);
            }
            finally {
                if (aesAlgorithm != null) {
                    aesAlgorithm.Clear();
                }
            }

            return plainText;
        }

        #region Random Key Generation

        /// <summary>
        /// Method to generate random Password
        /// </summary>
        /// <param name="size">Length of the generated Password.</param>
        /// <param name="characterSet">Tells the algorithm which characters are to selected from</param>
        /// <param name="textCasing">Whether you want the generated Password to be all uppercase or lowercase or mixed cased</param>
        /// <returns>Random Password</returns>
        public static string GetUniqueKey(int size = 6 , TORVODEX.Shared.Enums.TextFormatType characterSet = Enums.TextFormatType.AlphaNumeric, TORVODEX.Shared.Enums.TextCasingType textCasing = Enums.TextCasingType.Upper) {
            string allowedChars = string.Empty;
            char[] chars           = null; 
            string alpha           = "abcdefghijklmnopqrstuvwxyz"; 
            string upperAlpha      = "ABCDEFGHIJKLMNOPQRSTUVWXYZ"; 
            string numeric         = "1234567890"; 
            byte[] data            = new byte[1]; 
            RNGCryptoServiceProvider RNG = new RNGCryptoServiceProvider(); 
            StringBuilder sb       = new StringBuilder(size); 
            // Alpha follows the casing, Numeric ignores it, and AlphaNumeric appends the ten
            // digits to the cased letters (Upper gives 36 characters). Any other characterSet
            // value leaves allowedChars empty, and the modulo below then throws
            // DivideByZeroException.
            switch (characterSet) { 
                case Enums.TextFormatType.Alpha: 
                    if (textCasing == Enums.TextCasingType.Upper) {
                        allowedChars = upperAlpha; 
                    } else if (textCasing == Enums.TextCasingType.Lower) {
                        allowedChars = alpha; 
                    } else {
                        allowedChars = alpha + upperAlpha; 
                    } 
                    break; 
                case Enums.TextFormatType.Numeric: 
                    allowedChars = numeric; 
                    break; 
                case Enums.TextFormatType.AlphaNumeric: 
                    if (textCasing == Enums.TextCasingType.Upper) {
                        allowedChars = upperAlpha; 
                    } else if (textCasing == Enums.TextCasingType.Lower) {
                        allowedChars = alpha; 
                    } else {
                        allowedChars = alpha + upperAlpha; 
                    } 
                    allowedChars = allowedChars + numeric; 
                    break; 
            } 
           chars = allowedChars.ToCharArray(); 
            RNG.GetNonZeroBytes(data); 
            // Holds one random byte per output character; GetNonZeroBytes yields values from 1 to
            // 255, and a size of 0 gives an empty string.
            data = new byte[size]; 
            RNG.GetNonZeroBytes(data); 
            foreach (byte b in data) { 
                // Each byte is reduced modulo the alphabet length. With the 36 upper-case
                // alphanumerics, byte 37 gives index 1 ('B') and byte 26 gives index 26 ('1').
                sb.Append(chars[b % (chars.Length)]); 
            } 
           return sb.ToString(); 
        }

        /// <summary>
        ///  Return Unique Guid
        /// </summary>
        public static string GetShortGuid() {
            // A GUID's 16 bytes encode to 24 Base64 characters ending in "==". Removing '/', '+'
            // and '=' leaves at most 22, and upper-casing maps letters that differ only by case to
            // the same character.
            return Regex.Replace(Convert.ToBase64String(Guid.NewGuid().ToByteArray()), "[/+=]" , "" ).ToUpper();
        }

        #endregion
    }
    #endregion
}
