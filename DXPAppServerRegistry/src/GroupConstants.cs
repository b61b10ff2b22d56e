namespace DXPAppServerRegistry
{
    /// <summary>
    /// Names here are compared as text, so any spelling or case difference from the external
    /// configuration stops the group from matching.
    /// </summary>
    static class GroupConstants
    {
        //DXPAppServer.ini group names
        //IMPORTANT - This group must correspond exactly with the one in the EVSconfig.ini
        public const string cEVSAdminGroupName = "Administrators";
        //IMPORTANT - This group must correspond exactly with the one in the DSQmControl (Configure, Core Data_Groups tab)
        public const string cLiveAdminGroupName = "Group Administrators";
        //IMPORTANT - Does not need to correspond at all with DSQmControl, because these names are only used (in read only mode)
        // by the site, and in AppRegistryViews - the actual group guids are used for any writing.
        public const string cLiveAppRegistryAdminGroupName = "Extensions Managers";
        /// <summary>
        /// These two names, like the managers group above, are read only for display and checks;
        /// writes use group GUIDs instead.
        /// </summary>
        public const string cLiveAppRegistryTestGroupName = "Extensions Testers";
        /// <summary>
        /// Renaming this group in the external configuration without updating this value breaks any
        /// read that looks it up by name.
        /// </summary>
        public const string cLiveAppRegistryDevelGroupName = "Product Development";
        //IMPORTANT - This group must correspond exactly with the one in the DSQmControl (Configure, Core Data_Groups tab)
        public const string cLiveAppRegistryAdminGroupGUID = "FA723ED3-AC59-481B-B8F0-A06930BAC848";
    }
}
