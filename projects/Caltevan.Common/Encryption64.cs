/*
 * Encrypts and decrypts strings with DES and hashes strings with SHA-1 or SHA-256, returning every
 * result as Base64 text. Encrypt turns UTF-8 bytes into DES ciphertext and Base64; Decrypt runs
 * the same path backwards. Both build their key through GetKeyBytes and share one static
 * initialisation vector, so text only decrypts with the same key string that encrypted it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Caltevan.Common
{
    /// <summary>
    /// Class to handle 64-bit based encryption
    /// </summary>
    public sealed class Encryption64
    {
        #region private static variables, initialisation vector
        /// <summary>
        /// Encrypt and Decrypt both read this vector, so changing it stops earlier ciphertext from
        /// decrypting.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static byte[] initVectorBytes = new byte[8] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };


        #endregion

        /// <summary>
        /// Expects Base64 made by Encrypt; invalid Base64 throws FormatException before any
        /// decryption starts.
        /// </summary>
        public static string Decrypt(string stringToDecrypt, string encryptionKey)
        {
            using (DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider())
            {
                // Convert the Key into byte array
                byte[] key = GetKeyBytes(encryptionKey);

                // Convert Base64 to normal String
                byte[] inputByte = Convert.FromBase64String(stringToDecrypt);

                using (MemoryStream memoryStream = new MemoryStream())
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateDecryptor(key, initVectorBytes), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(inputByte, 0, inputByte.Length);
                    // Processes the last block and removes its padding, so ToArray below holds the
                    // full plaintext.
                    cryptoStream.FlushFinalBlock();

                    // Return the decrypted string
                    return Encoding.UTF8.GetString(memoryStream.ToArray());
                }
            }
        }


        public static string Encrypt(string stringToEncrypt, string encryptionKey)
        {
            using (DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider())
            {
                // Convert the Key into byte array
                byte[] key = GetKeyBytes(encryptionKey);
                byte[] inputByte = Encoding.UTF8.GetBytes(stringToEncrypt);

                using (MemoryStream memoryStream = new MemoryStream())
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateEncryptor(key, initVectorBytes), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(inputByte, 0, inputByte.Length);
                    // Pads the output to a multiple of 8 bytes. For example, 5 input bytes give 8
                    // ciphertext bytes (12 Base64 characters), and 8 input bytes give 16.
                    cryptoStream.FlushFinalBlock();

                    // Convert to Base 64 String
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
        }


        /// <summary>
        /// DES needs exactly 8 key bytes. Longer keys keep only their first 8 UTF-8 bytes, so key
        /// strings that share those bytes give the same key. Shorter keys are zero-filled, so "abc"
        /// gives 3 bytes followed by five zeros.
        /// </summary>
        private static byte[] GetKeyBytes(string encryptionKey)
        {
            byte[] key = new byte[8];
            byte[] keyBytes = Encoding.UTF8.GetBytes(encryptionKey);
            Array.Copy(keyBytes, key, Math.Min(keyBytes.Length, key.Length));
            return key;
        }

        #region hashing functions
        /// <summary>
        /// Create SHA1 hash for a string
        /// </summary>
        /// <param name="stringToHash">String to hash</param>
        /// <returns>Base64 encoded hash</returns>
        public static string CreateSHA1Hash(string stringToHash)
        {
            // Null input returns null instead of throwing, unlike Encrypt and Decrypt.
            if (stringToHash == null)
                return null;

            using (System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create())
            {
                // The 20-byte digest always encodes to 28 Base64 characters.
                return Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(stringToHash)));
            }
        }

        /// <summary>
        /// Hash a string in SHA256
        /// </summary>
        /// <param name="stringToHash">The string to hash</param>
        /// <returns>SHA256 hashed string</returns>
        public static string CreateSHA2Hash(string stringToHash)
        {
            if (stringToHash == null)
                return null;

            using (System.Security.Cryptography.SHA256 sha2 = System.Security.Cryptography.SHA256.Create())
            {
                // The 32-byte digest always encodes to 44 Base64 characters.
                return Convert.ToBase64String(sha2.ComputeHash(Encoding.UTF8.GetBytes(stringToHash)));
            }
        }
        #endregion
    }
}
