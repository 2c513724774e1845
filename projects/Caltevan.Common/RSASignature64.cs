using System;
using System.Security.Cryptography;
using System.Text;

namespace Caltevan.Common
{
    /// <summary>Static methods to generate and verify RSA digital signatures</summary>
    /// <remarks>The RSA keypair can be saved as an xml string using the GetNewXmlKeyPair() method.</remarks>
    public sealed class RSASignature64
    {
        /// <summary>Ensures this object cannot be created</summary>
        private RSASignature64()
        {
        }

        /// <summary>Generates an RSA digital signature from the supplied string</summary>
        /// <param name="xmlKeyPair">The xml string containing the public and private key pair</param>
        /// <param name="textToSign">The text to sign</param>
        /// <returns>A signed version of the supplied string</returns>
        public static string Create(string xmlKeyPair, string textToSign)
        {
            // Every call makes a new provider with a new random key, which FromXmlString then
            // overwrites, so no key state is shared between calls.
            using (RSACryptoServiceProvider csp = new RSACryptoServiceProvider())
            {
                // The XML has to hold the private key. A public-key-only XML loads without error,
                // but CreateSignature then fails.
                csp.FromXmlString(xmlKeyPair);

                RSAPKCS1SignatureFormatter rsaFormatter = new RSAPKCS1SignatureFormatter(csp);
                // Create and Verify have to name the same hash. HashString always produces
                // SHA-256, so changing either name without the other makes every signature fail.
                rsaFormatter.SetHashAlgorithm("SHA256");

                // The text is hashed as UTF-8. A null text gives a null hash, which the formatter
                // rejects.
                byte[] signedHashValue = rsaFormatter.CreateSignature(HashString(textToSign));

                // The signature is returned as Base64 so it can be stored as a string. Verify
                // decodes it with FromBase64String.
                return Convert.ToBase64String(signedHashValue);
            }
        }

        /// <summary>Verifies if an RSA digital signature generated from the supplied string is valid</summary>
        /// <param name="xmlPublicKey">The xml string containing the public key only</param>
        /// <param name="plainText">The plain text that was supposedly signed</param>
        /// <param name="signedText">The signed text</param>
        /// <returns>True if the signed text was generated from the plain text by the keypair</returns>
        public static bool Verify(string xmlPublicKey, string plainText, string signedText)
        {
            using (RSACryptoServiceProvider csp = new RSACryptoServiceProvider())
            {
                csp.FromXmlString(xmlPublicKey);

                RSAPKCS1SignatureDeformatter rsaDeformatter = new RSAPKCS1SignatureDeformatter(csp);
                rsaDeformatter.SetHashAlgorithm("SHA256");

                byte[] hashv = HashString(plainText);

                // Signature text that is not Base64 throws FormatException rather than returning
                // false.
                return rsaDeformatter.VerifySignature(hashv, Convert.FromBase64String(signedText));
            }
        }

        /// <summary>Create a new RSA keypair and return it as an XML string</summary>
        /// <returns>An xml string containing the public and private key pair</returns>
        public static string GetNewXmlKeyPair()
        {
            using (RSACryptoServiceProvider csp = new RSACryptoServiceProvider(2048))
            {
                // Passing true includes the private parameters. This string must be kept private,
                // and GetXmlPublicKey gives the part that can be shared.
                return csp.ToXmlString(true);
            }
        }

        /// <summary>Given an xml string containing the public and private key pair, return just the public key.</summary>
        /// <param name="xmlKeyPair">The xml string containing the public and private key pair</param>
        /// <returns>An xml string containing only the public key</returns>
        public static string GetXmlPublicKey(string xmlKeyPair)
        {
            using (RSACryptoServiceProvider csp = new RSACryptoServiceProvider())
            {
                csp.FromXmlString(xmlKeyPair);
                // Passing false writes only the modulus and exponent.
                return csp.ToXmlString(false);
            }
        }

        /// <summary>
        /// Takes a string input and returns an SHA256 byte array hash
        /// </summary>
        /// <param name="input">A UTF8 string to be hashed</param>
        /// <returns>The hashed version of the input string</returns>
        private static byte[] HashString(string input)
        {
            if (input == null)
            {
                return null;
            }
            // The SHA-256 digest is always 32 bytes, whatever the length of the input.
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(input));
            }
        }
    }
}
