using System.Linq;

namespace DXPAppServerRegistry
{
    //This class is separated from the main AppRegistryController class, so that it can be reused by other projects
    // such as the unit test project or the VSM project
    /// <summary>
    /// Provides constants with which one can read the Application ID, Installation Product ID etc. from an Melnotro.Account
    /// </summary>
    static class MelnotroAccountConstants
    {
        //As obtained from MelnotroAccount's TrusteeID.cs
        public const string cMelnotroAccountGuid = "639FDAE2-AD32-4BD1-AD14-55C9A6F75617";
        /// <summary>
        /// The folder name sits beside the account GUID above and is read together with it;
        /// renaming it changes where installation entries are looked up.
        /// </summary>
        public const string cMelnotroInstallationFolder = "Products";
    }
}
