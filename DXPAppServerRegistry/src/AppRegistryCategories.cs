using System.Linq;

namespace DXPAppServerRegistry
{
    //This class is separated from the main AppRegistryController class, so that it can be reused by other projects
    // such as the unit test project or the VSM project
    /// <summary>
    /// Provides constants with which one can read the Category Guids from the AppRegistry
    /// </summary>
    public static class AppRegistryCategories
    {
        //This category holds Products which update information relevant to all Products
        public const string cMelnotroUpdates = "F49AE1B2-2405-11E3-A4F8-12313D23EDD3";
    }
}
