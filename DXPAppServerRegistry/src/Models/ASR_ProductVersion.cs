/*
 * Maps a product version row, with its nullable platform columns and its resources, to Entity
 * Framework and converts it to the XML form ASR_ProductVersionXML. The implicit operator copies
 * the scalar fields, turns the int flags into bools, formats the numeric Version through
 * VersionHelper and copies four of the platform values. ToXMLWithPlatformVersion runs that
 * operator and then adds the remaining platform values. Resources are converted one by one through
 * ASR_ProductResource's own operator, and the constructor's empty Resources list lets the reverse
 * conversion add items straight away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DXPAppServerRegistry.Models
{
    public class ASR_ProductVersion
    {
        public ASR_ProductVersion()
        {
            Resources = new List<ASR_ProductResource>();
        }

        /// <summary>
        /// A null row gives null; Active, HRID, the audit fields and Product are not copied.
        /// </summary>
        public static implicit operator ASR_ProductVersionXML(ASR_ProductVersion dbModel)
        {
            if(dbModel == null)
            {
                return null;
            }
            var xmlModel = new ASR_ProductVersionXML();
            xmlModel.Guid = dbModel.Guid;
            xmlModel.Title = dbModel.Title;
            xmlModel.ShortDescription = dbModel.ShortDescription;
            xmlModel.LongDescription = dbModel.LongDescription;
            xmlModel.ReadMe = dbModel.ReadMe;
            xmlModel.Keywords = dbModel.Keywords;
            xmlModel.Help = dbModel.Help;
            xmlModel.Requirements = dbModel.Requirements;
            xmlModel.ReleaseNotes = dbModel.ReleaseNotes;
            xmlModel.ReleaseDate = dbModel.ReleaseDate;
            xmlModel.URL = dbModel.URL;
            xmlModel.Status = dbModel.Status;
            xmlModel.ProductGuid = dbModel.ProductGuid;
            xmlModel.RevisionGuid = dbModel.RevisionGuid;
            xmlModel.LifeCycleStateGuid = dbModel.LifeCycleStateGuid;
            // Only the value 1 maps to true; 0, 2 or any other value becomes false, and IsBreak
            // below follows the same rule.
            xmlModel.MelnotroUpdate = dbModel.MelnotroUpdate == 1;
            xmlModel.PublisherName = dbModel.PublisherName;
            xmlModel.IsBreak = dbModel.IsBreak == 1;
            // A null Version is passed to VersionHelper as 0 rather than left out.
            xmlModel.Version = VersionHelper.VersionToString(dbModel.Version.HasValue ? dbModel.Version.Value : 0);
            // Versions that were created before being able to configure the platform do no have a platform entry so they dont need the entry in the XML
            if (dbModel.pDXP != null)
            {
                // PlatformVersion is not null here because ASR_ProductVersionXML's constructor
                // creates it.
                xmlModel.PlatformVersion.pDXP = dbModel.pDXP.Value;    
            }
            if (dbModel.pEDP != null)
            {
                xmlModel.PlatformVersion.pEDP = dbModel.pEDP.Value;    
            }
            if (dbModel.pMaxDXP != null)
            {
                xmlModel.PlatformVersion.pMaxDXP = dbModel.pMaxDXP.Value;    
            }
            if (dbModel.pMaxEDP != null)
            {
                xmlModel.PlatformVersion.pMaxEDP = dbModel.pMaxEDP.Value; 
            }
            // Each Add goes through ASR_ProductResource's implicit operator, so every item is a
            // new ASR_ProductResourceXML.
            foreach (var resourceDB in dbModel.Resources) xmlModel.Resources.Add(resourceDB);
            return xmlModel;
        }

        /// <summary>
        /// Returns the implicit operator's result but also fills pCS, pSWP and pMDP, which that
        /// operator leaves unset; the four values it already copied are set again to the same
        /// values. Use this method when all seven platform values must appear in the XML.
        /// </summary>
        public ASR_ProductVersionXML ToXMLWithPlatformVersion()
        {
            var xml = (ASR_ProductVersionXML)this;
            if (pDXP != null)
                xml.PlatformVersion.pDXP = pDXP.Value;
            if (pEDP != null)
                xml.PlatformVersion.pEDP = pEDP.Value;
            if (pCS != null)
                xml.PlatformVersion.pCS = pCS.Value;
            if (pSWP != null)
                xml.PlatformVersion.pSWP = pSWP.Value;
            if (pMDP != null)
                xml.PlatformVersion.pMDP = pMDP.Value;
            if (pMaxDXP != null)
                xml.PlatformVersion.pMaxDXP = pMaxDXP.Value;
            if (pMaxEDP != null)
                xml.PlatformVersion.pMaxEDP = pMaxEDP.Value;
            return xml;
        }

        /// <summary>
        /// Formats the numeric version as the XML conversion does, with a null Version treated as
        /// 0.
        /// </summary>
        public string VersionString()
        {
            return VersionHelper.VersionToString(Version.HasValue ? Version.Value : 0);
        }

        [Key]
        [Column("GUID")]
        public string Guid { get; set; }
        /// <summary>
        /// Stored as a number; VersionHelper converts it to and from the text form used in the XML.
        /// </summary>
        [Column("VERSION")]
        public Int64? Version { get; set; }
        [Column("TITLE")]
        public string Title { get; set; }
        [Column("SHORTDESCRIPTION")]
        public string ShortDescription { get; set; }
        [Column("LONGDESCRIPTION")]
        public string LongDescription { get; set; }
        [Column("README")]
        public string ReadMe { get; set; }
        [Column("KEYWORDS")]
        public string Keywords { get; set; }
        [Column("HELP")]
        public string Help { get; set; }
        [Column("REQUIREMENTS")]
        public string Requirements { get; set; }
        [Column("RELEASENOTES")]
        public string ReleaseNotes { get; set; }
        [Column("RELEASEDATE")]
        public DateTime? ReleaseDate { get; set; }
        [Column("URL")]
        public string URL { get; set; }
        [Column("STATUS")]
        public string Status { get; set; }
        [Column("PRODUCTGUID")]
        public string ProductGuid { get; set; }
        [Column("REVISIONGUID")]
        public string RevisionGuid { get; set; }
        [Column("LIFECYCLESTATEGUID")]
        public string LifeCycleStateGuid { get; set; }
        /// <summary>
        /// Null in any platform column means the row has no value for it, and both conversions to
        /// XML then leave that field unset.
        /// </summary>
        [Column("PDXP")]
        public Int64? pDXP { get; set; }
        [Column("PEDP")]
        public Int64? pEDP { get; set; }
        [Column("PCS")]
        public Int64? pCS { get; set; }
        [Column("PSWP")]
        public Int64? pSWP { get; set; }
        [Column("PMDP")]
        public Int64? pMDP { get; set; }
        [Column("PMAXDXP")]
        public Int64? pMaxDXP { get; set; }
        [Column("PMAXEDP")]
        public Int64? pMaxEDP { get; set; }
        /// <summary>
        /// Stored as int; the conversion to XML treats only 1 as true, and the reverse conversion
        /// writes 1 or 0.
        /// </summary>
        [Column("ALTIUMUPDATE")]
        public int MelnotroUpdate { get; set; }
        [Column("PUBLISHERNAME")]
        public string PublisherName { get; set; }
        [Column("ACTIVE")]
        public Int32? Active { get; set; }
        [Column("ISBREAK")]
        public int IsBreak { get; set; }

        /// <summary>
        /// No Column attribute, so this maps by property name; neither conversion copies it.
        /// </summary>
        public string HRID { get; set; }
        [Column("CREATEDBYGUID")]
        public string CreatedByGuid { get; set; }
        [Column("LASTMODIFIEDBYGUID")]
        public string LastModifiedByGuid { get; set; }
        [Column("CREATEDAT")]
        public DateTime CreatedAt { get; set; }
        [Column("LASTMODIFIEDAT")]
        public DateTime LastModifiedAt { get; set; }

        public virtual ASR_Product Product { get; set; }
        /// <summary>
        /// Filled by ASR_ProductVersionXML's implicit operator from its Resources; starts as an
        /// empty list from the constructor.
        /// </summary>
        public virtual List<ASR_ProductResource> Resources { get; set; }
    }
}
