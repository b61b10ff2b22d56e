/*
 * Holds an access-control entry in a form that serializes to XML under the type name ASR_ACLEntry
 * rather than the class name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace DXPAppServerRegistry.Models
{
	[XmlType(TypeName = "ASR_ACLEntry")]
	public class ASR_ACLEntryXML
	{
		public string ObjectID { get; set; }
		public ASR_ACLUserScopeMode UserScopeMode { get; set; }
		public string UserScope { get; set; }
		public int AllowPermissions { get; set; }
	}
}
