/*
 * XML form of a state, serialized as ASR_State, holding Guid and Hrid.
 */
using System.Xml.Serialization;

namespace DXPAppServerRegistry.Models
{
    [XmlType(TypeName = "ASR_State")]
    public class ASR_StateXML
    {
        public string Guid { get; set; }
        public string Hrid { get; set; }
    }
}
