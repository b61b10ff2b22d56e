/*
 * Maps a database row of an access-control entry to its XML form. The implicit conversion copies
 * the object, trustee and rights values across under the XML property names, and turns the numeric
 * trustee type into a scope mode.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace DXPAppServerRegistry.Models
{
	public class ASR_ACLEntry
	{
		/// <summary>
		/// Trustee types 1, 2 and 3 map to user, group and organization; any other value, for
		/// example 0 or 4, falls back to aclAll.
		/// </summary>
		private static ASR_ACLUserScopeMode ToUserScopeMode(int trusteeType)
		{
			switch (trusteeType)
			{
				case 1:
					return ASR_ACLUserScopeMode.aclUser;
				case 2:
					return ASR_ACLUserScopeMode.aclGroup;
				case 3:
					return ASR_ACLUserScopeMode.aclOrganization;
				default:
					return ASR_ACLUserScopeMode.aclAll;
			}
		}

		public static implicit operator ASR_ACLEntryXML(ASR_ACLEntry dbModel)
		{
			return new ASR_ACLEntryXML
					   {
						   ObjectID = dbModel.ObjectGuid,
						   AllowPermissions = dbModel.AccessRights,
						   UserScope = dbModel.TrusteeGuid,
						   UserScopeMode = ToUserScopeMode(dbModel.TrusteeType)
					   };
		}
		
		[Column("OBJECTGUID")]
		public string ObjectGuid { get; set; }

		[Column("TRUSTEETYPE")]
		public int TrusteeType { get; set; }

		[Column("TRUSTEEGUID")]
		public string TrusteeGuid { get; set; }

		[Column("ACCESSRIGHTS")]
		public int AccessRights { get; set; }
	}
}
