/*
 * Decrypts the token set through EncryptedSP2Token by handing it to the Decrypt method of a new
 * RijndaelSimple, and returns the decrypted text as the activity's result.
 */
using System;

using CyraVel.Activities.Support;
using LORDENIX.Payments.Configuration;

namespace CyraVel.Activities.Eft.Helpers
{
    public class DecryptSP2TokenActivity : IResultActivity<string>
    {
        private string _encryptedSP2Token;

        public string Execute()
        {
            return DecryptString(_encryptedSP2Token);
        }

        string DecryptString(string encryptedString)
        {
            string decryptedString = string.Empty;

            // A null or empty token throws before any decryption is tried, so a missing token
            // shows up as an exception rather than as an empty result.
            if (encryptedString == null || encryptedString == "")
            {
                throw new Exception("Encyrpted SP2 Token DecryptSP2TokenActivity");
            }

            decryptedString = LoadEncryption().Decrypt(encryptedString);

            return decryptedString;

        }


        RijndaelSimple LoadEncryption()
        {
            return new RijndaelSimple();
        }

        public string EncryptedSP2Token
        {
            get { return _encryptedSP2Token; }
            set { _encryptedSP2Token = value; }
        }
    }
}
