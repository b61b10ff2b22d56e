/*
 * Constants for a product's licensing mode as integer codes and its visibility as lowercase
 * strings.
 */
namespace DXPAppServerRegistry
{
    static class ProductLicensingModeConstants
    {
        public const int cPublic = 0;
        public const int cSubscriptionRequired = 1;
        public const int cUseLicenses = 2;
    }

    static class ProductVisibilityConstants
    {
        /// <summary>
        /// Visibility is compared as text, so exact lowercase spelling matters.
        /// </summary>
        public const string cPublic = "public";
        public const string cPrivate = "private";
    }
}
