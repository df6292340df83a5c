namespace CyraVel.Activities.Support
{
    /// <summary>
    /// Keeps the last request serialized for the PIN pad service, and logs it.
    /// </summary>
    public static class EECDummyObject
    {
        public static string LastSerializedObject { get; private set; }

        public static void serializeObject(string serializedObject)
        {
            LastSerializedObject = serializedObject;
            Log.LogDebugMessage("EEC request", serializedObject);
        }
    }
}
