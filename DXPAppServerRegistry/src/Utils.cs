using System;

namespace DXPAppServerRegistry
{
    public static class Utils
    {
        /// <summary>
        /// A new GUID in upper case, as every GUID comparison in the registry upper-cases.
        /// </summary>
        public static string GenerateGuid()
        {
            return Guid.NewGuid().ToString().ToUpper();
        }
    }
}
