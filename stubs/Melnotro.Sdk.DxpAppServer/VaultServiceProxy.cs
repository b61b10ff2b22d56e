// STAND-IN: replaces the maker's SDK types in Melnotro.Sdk.DxpAppServer.VaultServiceProxy
// (TACLEntry, _TACLEntryList, TACLUserScopeMode, ALU_URLResultList, ALU_URLResult), which cannot
// be had here. Written from the registry's callers (VaultHelper, ACLHelper, AppRegistryManager).
using System.Collections.Generic;

namespace Melnotro.Sdk.DxpAppServer.VaultServiceProxy
{
    /// <summary>
    /// Whom an ACL entry is for. The order aclUser, aclAll, aclOrganization, aclGroup (0..3) is the
    /// order of the registry's ASR_ACLUserScopeMode, which is converted by a cast; the numeric value
    /// is what STANDIN.VAULT_ACL.USERSCOPEMODE stores. The e* names are the same values under the
    /// names VaultHelper uses.
    /// </summary>
    public enum TACLUserScopeMode
    {
        aclUser = 0,
        aclAll = 1,
        aclOrganization = 2,
        aclGroup = 3,

        eUser = aclUser,
        eAll = aclAll,
        eOrganization = aclOrganization,
        eGroup = aclGroup
    }

    /// <summary>One ACL entry: the rights (AllowPermissions bitmask) of one trustee on one object.</summary>
    public class TACLEntry
    {
        public string ObjectID { get; set; }
        public TACLUserScopeMode UserScopeMode { get; set; }

        /// <summary>Trustee GUID: a user, an organisation (account) or a group; empty for aclAll.</summary>
        public string UserScope { get; set; }

        public int AllowPermissions { get; set; }

        /// <summary>True for an allow entry (the default); stored in VAULT_ACL.ALLOWED.</summary>
        public bool Allowed { get; set; } = true;

        /// <summary>Display texts sent with the entry (user name, organisation, group name).</summary>
        public string UserName { get; set; }
        public string Organization { get; set; }
        public string DisplayName { get; set; }
    }

    public class _TACLEntryList : List<TACLEntry>
    {
    }

    /// <summary>Answer of VaultClient.GetItemRevisionDownloadUrls2: one result per revision asked for.</summary>
    public class ALU_URLResultList
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public List<ALU_URLResult> Results { get; set; } = new List<ALU_URLResult>();
    }

    public class ALU_URLResult
    {
        public bool Success { get; set; }
        public string URL { get; set; }
        public string Message { get; set; }
    }
}
