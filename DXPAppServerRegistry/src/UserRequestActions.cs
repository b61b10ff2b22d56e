namespace DXPAppServerRegistry
{
    /// <summary>
    /// This class contains user request types supported by request board.
    /// This constant must always match the content of the REQUEST_TYPE.ACTION field.
    /// </summary>
    static class UserRequestActions
    {
        /// <summary>
        /// Actions use past-tense lower-case text, unlike the capitalised status values below, so
        /// the two sets cannot be interchanged.
        /// </summary>
        public const string cInstall = "installed";
        public const string cUninstall = "uninstalled";
    }

    public static class UserRequestStatus
    {
        /// <summary>
        /// The spelling "Aquired" is the stored value itself; correcting it here alone would stop
        /// existing rows from matching.
        /// </summary>
        public const string cAquired = "Aquired";
        public const string cInstalled = "Installed";
        public const string cRejected =   "Rejected";
    }
}
