using System;
using System.Text;
using System.Security.Cryptography;

namespace DBCompare
{
    /// <summary>
    /// Static helper that turns strings into Base64 TripleDES ciphertext and back. Both directions
    /// derive the same key, so only text produced by Encrypt can be read back by Decrypt.
    /// </summary>
    public sealed class CEncryption
    {
        /// <summary>
        /// Both fields are static, so every Encrypt or Decrypt call overwrites them.
        /// </summary>
        private static Byte[] mabtyBuffer;
        private static TripleDESCryptoServiceProvider mobjDES;

        // Constructor

        static void Construct()
        {
            // The key text is hashed on every call. Changing it makes every string encrypted
            // earlier unreadable.
            string _key = "";
            _key += "<encryption-key>";


            // Allocate a new instance of the MD5 Cryptographic Service Provider
            MD5CryptoServiceProvider objMD5 = new MD5CryptoServiceProvider();

            // Compute the hash of the password string
            Byte[] abtyHash = objMD5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(_key));

            // Destroy the existing instance of the MD5 Cryptographic Service Provider
            objMD5 = null;

            // Allocate a new instance of the TripleDES Cryptographic Service Provider
            mobjDES = new TripleDESCryptoServiceProvider();

            // Set the Key property to the password
            mobjDES.Key = abtyHash;

            // Set the Mode property to Electronic Codebook (not chaining)
            mobjDES.Mode = System.Security.Cryptography.CipherMode.ECB;
        }

        /// <summary>
        /// Runs from the finally blocks, so the provider is dropped even when a transform throws.
        /// </summary>
        static void Deconstruct()
        {
            // Destroy the existing TripleDES Cryptographic Service Provider
            if (mobjDES != null)
            {
                mobjDES = null;
            }
        }

        /// <summary>
        /// Uses the default PKCS7 padding, so output always grows to the next 8-byte block. 5 UTF-8
        /// bytes become 8 bytes (12 Base64 chars), and 8 bytes become 16 (24 chars).
        /// </summary>
        public static string Encrypt(string pstrText)
        {
            byte[] encrypted;
            try
            {
                // Initialize variables
                Construct();

                // Convert the text to a byte array
                mabtyBuffer = System.Text.Encoding.UTF8.GetBytes(pstrText);

                // Create a stream object to encrypt the data
                encrypted = mobjDES.CreateEncryptor().TransformFinalBlock(mabtyBuffer, 0, mabtyBuffer.Length);

                // Return an encrypted string
                return Convert.ToBase64String(encrypted);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Destroy variables
                Deconstruct();
            }
        }

        /// <summary>
        /// Invalid Base64 throws FormatException, and a wrong key or damaged data throws
        /// CryptographicException. Both are rethrown to the caller.
        /// </summary>
        public static string Decrypt(string pstrText)
        {
            byte[] decrypted;
            try
            {
                // Initialize variables
                Construct();

                // Convert the string into a byte array
                mabtyBuffer = Convert.FromBase64String(pstrText);

                // Create a stream object to decrypt the data
                decrypted = mobjDES.CreateDecryptor().TransformFinalBlock(mabtyBuffer, 0, mabtyBuffer.Length);

                // Return an decrypted string
                return System.Text.Encoding.UTF8.GetString(decrypted);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Destroy variables
                Deconstruct();
            }
        }
    }
}
