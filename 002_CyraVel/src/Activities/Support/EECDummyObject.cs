namespace CyraVel.Activities.Support
{
    /// <summary>
    /// Logs each request serialized for the PIN pad service.
    /// </summary>
    public static class EECDummyObject
    {
        public static void serializeObject(string serializedObject)
        {
            Log.LogDebugMessage("EEC request", serializedObject);
        }
    }
}
