/*
 * Declares four access-list scope values, each serialized by data contracts under its member name.
 */
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace DXPAppServerRegistry.Models
{
    public enum ASR_ACLUserScopeMode
    {
        /// <summary>
        /// Renaming any member changes its serialized text.
        /// </summary>
        [EnumMember()]
        aclUser,
        [EnumMember()]
        aclAll,
        [EnumMember()]
        aclOrganization,
        [EnumMember()]
        aclGroup
    }
}
