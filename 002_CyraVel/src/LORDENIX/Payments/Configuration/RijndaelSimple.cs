using System.Security.Cryptography;

namespace LORDENIX.Payments.Configuration
{
    /// <summary>
    /// encapsulates a byte array for use with the crypto functions
    /// </summary>
    public class RijndaelSimple
    {
        /// <summary>
        /// The key and the IV are held as strings.
        /// </summary>
        private string inKey;
        private string inIV;

        public RijndaelSimple(string Key, string IV)
        {
        }

        // methods
        /// <summary>
        /// property accessor for the key
        /// </summary>
        public string Key
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// property accessor for the IV
        /// </summary>
        public string IV
        {
            get { return null; }
            set { }
        }

        // cryptography

        /// <summary>
        /// Encrypt the given string and return the encrypted data
        /// as a string
        /// </summary>
        /// <param name="input">text to be encrypted</param>
        public string Encrypt(string input)
        {
            return null;
        }

        /// <summary>
        /// Decrypt the given string assuming it is a base 64 string
        /// </summary>
        /// <param name="input">text to be decrypted</param>
        /// <returns>decryptred text</returns>
        public string Decrypt(string input)
        {
            return null;
        }

    }
}
