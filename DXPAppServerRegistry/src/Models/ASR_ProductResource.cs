/*
 * Maps one product resource row to Entity Framework and converts it to ASR_ProductResourceXML for
 * XML output. Each resource belongs to one product version through ProductVersionGuid and the
 * ProductVersion navigation property. ASR_ProductVersion's conversion uses this operator to turn
 * its Resources list into XML items.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DXPAppServerRegistry.Models
{
    public class ASR_ProductResource
    {
        /// <summary>
        /// A null row gives null; otherwise only the eight shared fields are copied, so Active, the
        /// audit fields and ProductVersion never reach the XML.
        /// </summary>
        public static implicit operator ASR_ProductResourceXML(ASR_ProductResource dbModel)
        {
            if (dbModel == null)
            {
                return null;
            }

            return new ASR_ProductResourceXML
            {
                Guid = dbModel.Guid,
                ProductVersionGuid = dbModel.ProductVersionGuid,
                MediaType = dbModel.MediaType,
                DisplayOrder = dbModel.DisplayOrder,
                Description = dbModel.Description,
                URL = dbModel.URL,
                ThumbnailURL = dbModel.ThumbnailURL,
                HRID = dbModel.HRID
            }; 
        }

        [Key]
        [Column("GUID")]
        public string Guid { get; set; }
        [Column("PRODUCTVERSIONGUID")]
        public string ProductVersionGuid { get; set; }
        [Column("MEDIATYPE")]
        public string MediaType { get; set; }
        [Column("DISPLAYORDER")]
        public Int32? DisplayOrder { get; set; }
        [Column("DESCRIPTION")]
        public String Description { get; set; }
        /// <summary>
        /// Has no Column attribute, so the column name follows the property name by Entity
        /// Framework convention; HRID below is mapped the same way.
        /// </summary>
        public String URL { get; set; }
        [Column("THUMBNAILURL")]
        public String ThumbnailURL { get; set; }
        [Column("ACTIVE")]
        public Int32? Active { get; set; }
        public string HRID { get; set; }
        [Column("CREATEDBYGUID")]
        public string CreatedByGuid { get; set; }
        [Column("CREATEDAT")]
        public DateTime CreatedAt { get; set; }
        [Column("LASTMODIFIEDAT")]
        public DateTime LastModifiedAt { get; set; }
        [Column("LASTMODIFIEDBYGUID")]
        public string LastModifiedByGuid { get; set; }

        public virtual ASR_ProductVersion ProductVersion { get; set; }
    }
}
