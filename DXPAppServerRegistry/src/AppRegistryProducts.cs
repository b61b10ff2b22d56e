using System.Linq;

namespace DXPAppServerRegistry
{
    /// <summary>
    /// Provides constants with which one can read the Product Ids, Application Ids ('human' and GUIDs) etc.
    /// from the AppRegistry
    /// </summary>
    public static class AppRegistryProducts
    {
        //Melnotro Designer
        public const string cMelnotroDesignerName = "Melnotro Designer";
        /// <summary>
        /// The product name and this GUID identify the same registry entry, so a change to either
        /// must be matched in the registry data.
        /// </summary>
        public const string cMelnotroDesignerGuid = "6AB55CE0-DDBE-4A45-BF24-52BE316C5ECE";
    }
}
