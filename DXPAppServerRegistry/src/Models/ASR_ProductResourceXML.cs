/*
 * Serves as the XML form of a product resource, sharing its element type name with the database
 * class, and converts back to ASR_ProductResource through an implicit operator.
 */
using System;
using System.Xml.Serialization;

namespace DXPAppServerRegistry.Models
{
    [XmlType(TypeName="ASR_ProductResource")]
    public class ASR_ProductResourceXML
    {
        /// <summary>
        /// Builds a new row from the eight shared fields; Active, the audit columns and
        /// ProductVersion stay at their defaults, for example null for Active and DateTime.MinValue
        /// for CreatedAt.
        /// </summary>
        public static implicit operator ASR_ProductResource(ASR_ProductResourceXML xmlModel)
        {
            return new ASR_ProductResource
            {
                Guid = xmlModel.Guid,
                ProductVersionGuid = xmlModel.ProductVersionGuid,
                MediaType = xmlModel.MediaType,
                DisplayOrder = xmlModel.DisplayOrder,
                Description = xmlModel.Description,
                URL = xmlModel.URL,
                ThumbnailURL = xmlModel.ThumbnailURL,
                HRID = xmlModel.HRID,
            };
        }
        public string Guid { get; set; }
        public string ProductVersionGuid { get; set; }
        public string MediaType { get; set; }
        public Int32? DisplayOrder { get; set; }
        public String Description { get; set; }
        public String URL { get; set; }
        public string ThumbnailURL { get; set; }
        public string HRID { get; set; }
    }
}
