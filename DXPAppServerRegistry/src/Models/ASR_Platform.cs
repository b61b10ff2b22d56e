/*
 * Holds a name and value pair that serializes to XML under the element type name ASR_Platform.
 */
using System.Xml.Serialization;

namespace DXPAppServerRegistry.Models
{
    [XmlType(TypeName="ASR_Platform")]
    public class ASR_Platform
    {
        /// <summary>
        /// Starts both strings empty, not null.
        /// </summary>
        public ASR_Platform()
        {
            Name = "";
            Value = "";
        }

        public ASR_Platform(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }
}
