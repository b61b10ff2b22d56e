namespace DXPAppServerRegistry
{
    /// <summary>
    /// This class contains the names of the Publishing States supported by the application registry.
    /// This constant must always match the content of the EXTENSION_VERSION_STATUS.VERSION_STATUS field.
    /// </summary>
    static class VersionStatusConstants
    {
        /// <summary>
        /// Status values include a space; comparisons must keep it and the lower case exactly.
        /// </summary>
        public const string cPublished = "published";
        public const string cNotPublished = "not published";
    }
}
