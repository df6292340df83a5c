using System;

namespace SQLite
{
    /// <summary>
    /// AllImplicit is ImplicitPK plus ImplicitIndex (1 | 2 = 3).
    /// </summary>
    [Flags]
    public enum CreateFlags
    {
        None = 0,
        ImplicitPK = 1,
        ImplicitIndex = 2,
        AllImplicit = 3,
        AutoIncPK = 4,
    }

    [Flags]
    public enum SQLiteOpenFlags
    {
        ReadOnly = 1,
        ReadWrite = 2,
        Create = 4,
        NoMutex = 32768,
        FullMutex = 65536,
        SharedCache = 131072,
        PrivateCache = 262144,
        ProtectionComplete = 1048576,
        ProtectionCompleteUnlessOpen = 2097152,
        /// <summary>
        /// Equals ProtectionComplete plus ProtectionCompleteUnlessOpen (1048576 | 2097152), so
        /// testing either of those bits also matches this value.
        /// </summary>
        ProtectionCompleteUntilFirstUserAuthentication = 3145728,
        ProtectionNone = 4194304,
    }
}
