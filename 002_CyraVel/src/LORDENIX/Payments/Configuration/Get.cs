namespace LORDENIX.Payments.Configuration
{
    /// <summary>
    /// Hands out the helpers the settings classes share.
    /// </summary>
    public static class Get
    {
        /// <summary>
        /// The encryption for setting values, with the project's default key and IV.
        /// </summary>
        public static RijndaelSimple Encryption()
        {
            return new RijndaelSimple();
        }
    }
}
