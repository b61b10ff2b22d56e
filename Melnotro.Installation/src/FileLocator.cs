using System.IO;

using Microsoft.Win32;

namespace Melnotro.Installation
{
    /// <summary>
    /// Base folder/registry IDs
    /// </summary>
    public enum FileBase
    {
        /// <summary>
        /// Base locations that file paths are resolved against.
        /// </summary>
        Programs,
        Documents,
        CommonSettings, 
        Windows,
        UserDocuments,    
        UserLocalAppData  
    }

    /// <summary>
    /// File locator types
    /// </summary>
    public enum FileLocatorType
    {
        /// <summary>
        /// Vault
        /// </summary>
        Vault,
        /// <summary>
        /// Cache
        /// </summary>
        Cache,
        /// <summary>
        /// Offline
        /// </summary>
        Offline,
        /// <summary>
        /// AppReg
        /// </summary>
        AppRegistry
    }
}
