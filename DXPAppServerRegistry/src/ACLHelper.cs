/*
 * Extension methods convert ACL entries between the XML model type and the vault service proxy
 * type, copying object ID, user scope and permissions field by field.
 */
namespace DXPAppServerRegistry
{
    #region using

    using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;
    using DXPAppServerRegistry.Models;

    #endregion using

    internal static class ACLHelper
    {
        /// <summary>
        /// User scope mode is cast by number, so both enums must keep matching values; Allowed is
        /// always set true.
        /// </summary>
        public static TACLEntry ToVaultACL(this ASR_ACLEntryXML ASREntry)
        {
            return new TACLEntry
            {
                ObjectID = ASREntry.ObjectID,
                UserScopeMode = (TACLUserScopeMode)ASREntry.UserScopeMode,
                UserScope = ASREntry.UserScope,
                AllowPermissions = ASREntry.AllowPermissions,
                Allowed = true
            };
        }
        public static ASR_ACLEntryXML ToXMLACL(this TACLEntry vaultEntry)
        {
            return new ASR_ACLEntryXML
            {
                ObjectID = vaultEntry.ObjectID,
                UserScopeMode = (ASR_ACLUserScopeMode)vaultEntry.UserScopeMode,
                UserScope = vaultEntry.UserScope,
                AllowPermissions = vaultEntry.AllowPermissions,
            };

        }
    }
}
