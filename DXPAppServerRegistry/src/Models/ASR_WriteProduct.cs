/*
 * Maps the product's own columns to Entity Framework, with no version list or navigation property.
 * ASR_ProductXML's implicit operator fills it, setting the eight identity and descriptive fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DXPAppServerRegistry.Models
{
    public class ASR_WriteProduct
    {
        [Column("GUID")]
        [Key]
        public string Guid { get; set; }
        [Column("PRODUCTLINEGUID")]
        public string ProductLineGuid { get; set; }
        [Column("ITEMGUID")]
        public string ItemGuid { get; set; }
        [Column("PUBLISHERGUID")]
        public string PublisherGuid { get; set; }
        [Column("CATEGORYGUID")]
        public string CategoryGuid { get; set; }
        [Column("TECHNOLOGYNAME")]
        public string TechnologyName { get; set; }
        [Column("LICENSINGMODE")]
        public int LicensingMode { get; set; }        
        /// <summary>
        /// Nullable and left null by the conversion from ASR_ProductXML.
        /// </summary>
        [Column("ACTIVE")]
        public Int32? Active { get; set; }
        [Column("HRID")]
        public string HRID { get; set; }
        [Column("CREATEDBYGUID")]
        public string CreatedByGuid { get; set; }
        [Column("LASTMODIFIEDBYGUID")]
        public string LastModifiedByGuid { get; set; }
        /// <summary>
        /// Non-nullable, so if not set before saving it holds DateTime.MinValue.
        /// </summary>
        [Column("CREATEDAT")]
        public DateTime CreatedAt { get; set; }
        [Column("LASTMODIFIEDAT")]
        public DateTime LastModifiedAt { get; set; }
    }
}
