using System;
using System.Security.Cryptography;
using System.Text;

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

        /// <summary>
        /// The project's own key and IV, used by callers that set no key material.
        /// </summary>
        private const string DefaultKey = "Lx7Qe2Wm9Rt4Yu1Io8Pa5Sd3Fg6Hj0Kz";
        private const string DefaultIV = "Cv2Bn7Mq4Wr9Ek1T";

        public RijndaelSimple()
            : this(DefaultKey, DefaultIV)
        {
        }

        public RijndaelSimple(string Key, string IV)
        {
            inKey = Key;
            inIV = IV;
        }

        // methods
        /// <summary>
        /// property accessor for the key
        /// </summary>
        public string Key
        {
            get { return inKey; }
            set { inKey = value; }
        }

        /// <summary>
        /// property accessor for the IV
        /// </summary>
        public string IV
        {
            get { return inIV; }
            set { inIV = value; }
        }

        // cryptography

        /// <summary>
        /// Encrypt the given string and return the encrypted data
        /// as a string
        /// </summary>
        /// <param name="input">text to be encrypted</param>
        public string Encrypt(string input)
        {
            byte[] plain = Encoding.UTF8.GetBytes(input);
            using (RijndaelManaged rijndael = CreateRijndael())
            using (ICryptoTransform encryptor = rijndael.CreateEncryptor())
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// Decrypt the given string assuming it is a base 64 string
        /// </summary>
        /// <param name="input">text to be decrypted</param>
        /// <returns>decryptred text</returns>
        public string Decrypt(string input)
        {
            byte[] cipher = Convert.FromBase64String(input);
            using (RijndaelManaged rijndael = CreateRijndael())
            using (ICryptoTransform decryptor = rijndael.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        /// <summary>
        /// The key and IV strings are used as their UTF-8 bytes (32 and 16 bytes for the defaults).
        /// </summary>
        private RijndaelManaged CreateRijndael()
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Key = Encoding.UTF8.GetBytes(inKey);
            rijndael.IV = Encoding.UTF8.GetBytes(inIV);
            return rijndael;
        }

    }
}
