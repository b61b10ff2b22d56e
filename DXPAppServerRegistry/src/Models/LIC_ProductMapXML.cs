/*
 * XML form of a product map, serialized as LIC_ProductMap, holding just the two linked GUIDs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace DXPAppServerRegistry.Models
{
    [XmlType(TypeName = "LIC_ProductMap")]
    public class LIC_ProductMapXML
    {
        /// <summary>
        /// The resulting entity has Guid, Active and the audit fields at their defaults; only the
        /// two GUID links are copied across.
        /// </summary>
        public static implicit operator LIC_ProductMap(LIC_ProductMapXML xmlModel)
        {
            LIC_ProductMap dbModel = new LIC_ProductMap();

            dbModel.ProductGuid = xmlModel.ProductGuid;
            dbModel.LIC_ProductGuid = xmlModel.LIC_ProductGuid;

            return dbModel;
        }

        public string LIC_ProductGuid { get; set; }

        public String ProductGuid { get; set; }
    }
}
