/*
 * Database entity for a product map row with explicitly named columns; it converts implicitly to
 * its XML form.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DXPAppServerRegistry.Models
{
    // This class is a database entity!
    public class LIC_ProductMap
    {
        /// <summary>
        /// Copies only ProductGuid and LIC_ProductGuid, leaving out Guid, Active and the audit
        /// columns. A null dbModel throws NullReferenceException.
        /// </summary>
        public static implicit operator LIC_ProductMapXML(LIC_ProductMap dbModel)
        {
            LIC_ProductMapXML xmlModel = new LIC_ProductMapXML();

            xmlModel.ProductGuid = dbModel.ProductGuid;
            xmlModel.LIC_ProductGuid = dbModel.LIC_ProductGuid;

            return xmlModel;
        }

        [Key, Column("GUID")]
        public string Guid { get; set; }

        /// <summary>
        /// Active is nullable, so a row may carry no value. The two dates are not nullable and hold
        /// DateTime.MinValue on an instance built in code.
        /// </summary>
        [Column("ACTIVE")]
        public int? Active { get; set; }

        [Column("CREATEDBYGUID")]
        public String CreatedByGuid { get; set; }

        [Column("LASTMODIFIEDBYGUID")]
        public String LastModifiedByGuid { get; set; }

        [Column("CREATEDAT")]
        public DateTime CreatedAt { get; set; }

        [Column("LASTMODIFIEDAT")]
        public DateTime LastModifiedAt { get; set; }

        [Column("LIC_PRODUCTGUID")]
        public String LIC_ProductGuid { get; set; }

        [Column("PRODUCTGUID")]
        public String ProductGuid { get; set; }
    }
}
