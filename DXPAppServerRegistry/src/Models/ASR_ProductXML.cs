/*
 * Represents a product with its versions in XML form and converts it either to ASR_Product, with
 * the versions attached, or to ASR_WriteProduct, which carries only the product's own columns.
 * Both conversions copy the same eight scalar fields and ignore PublisherName and OwnProduct.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DXPAppServerRegistry.Models
{
    [XmlType(TypeName="ASR_Product")]
    public class ASR_ProductXML
    {
        public ASR_ProductXML()
        {
            Versions = new List<ASR_ProductVersionXML>();
        }

        /// <summary>
        /// Each version is converted through ASR_ProductVersionXML's implicit operator, so its
        /// Version text is parsed and its resources come along.
        /// </summary>
        public static implicit operator ASR_Product(ASR_ProductXML xmlModel)
        {
            var product = new ASR_Product();
            product.Guid = xmlModel.Guid;
            product.ProductLineGuid = xmlModel.ProductLineGuid;
            product.ItemGuid = xmlModel.ItemGuid;
            product.CategoryGuid = xmlModel.CategoryGuid;
            product.TechnologyName = xmlModel.TechnologyName;
            product.PublisherGuid = xmlModel.PublisherGuid;
            product.HRID = xmlModel.HRID;
            product.LicensingMode = xmlModel.LicensingMode;
            foreach(ASR_ProductVersionXML versionXML in xmlModel.Versions) product.Versions.Add(versionXML);
            return product;
        }

        /// <summary>
        /// Versions are dropped here, and Active and the audit fields keep their defaults.
        /// </summary>
        public static implicit operator ASR_WriteProduct(ASR_ProductXML xmlModel)
        {
            return new ASR_WriteProduct
            {
                Guid = xmlModel.Guid,
                ProductLineGuid = xmlModel.ProductLineGuid,
                ItemGuid = xmlModel.ItemGuid,
                CategoryGuid = xmlModel.CategoryGuid,
                TechnologyName = xmlModel.TechnologyName,
                LicensingMode = xmlModel.LicensingMode,
                PublisherGuid = xmlModel.PublisherGuid,
                HRID = xmlModel.HRID
            };
        }

        public string Guid { get; set; }
        public string HRID { get; set; }
        public string ProductLineGuid { get; set; }
        public string ItemGuid { get; set; }
        public string CategoryGuid { get; set; }
        public string TechnologyName { get; set; }
        public int LicensingMode { get; set; }

        public string PublisherGuid { get; set; }         
        /// <summary>
        /// Not copied by either conversion; these two values exist only in the XML form.
        /// </summary>
        public string PublisherName { get; set; }
        public bool OwnProduct { get; set; }

        public virtual List<ASR_ProductVersionXML> Versions { get; set; }
    }
}
