namespace DXPAppServerRegistry
{
    /// <summary>
    /// The Public group GUID comes form Trustee Server EVSConfig.ini,
    /// this is needed to make products public
    /// </summary>
    static class TrusteeGuidConstants
    {
        #region PUBLIC
        /// <summary>
        /// Granting a product to this trustee GUID is what makes it public; a wrong value leaves
        /// products private.
        /// </summary>
        public const string cPublic = "044927FF-D489-11E1-A429-385E32E0CE67";
        #endregion
        
    }
}
