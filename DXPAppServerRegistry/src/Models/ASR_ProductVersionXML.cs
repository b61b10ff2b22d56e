/*
 * Represents a product version as it is read from or written to XML, with the version as text, the
 * flags as bools and the platform values grouped in one PlatformVersion object. The implicit
 * operator turns it into an ASR_ProductVersion row, parsing Version through VersionHelper and
 * converting each resource through ASR_ProductResourceXML's operator.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;

namespace DXPAppServerRegistry.Models
{
    [XmlType(TypeName="ASR_ProductVersion")]
    public class ASR_ProductVersionXML
    {
        /// <summary>
        /// Both members are created up front so conversions can assign platform values and add
        /// resources without null checks.
        /// </summary>
        public ASR_ProductVersionXML()
        {
            PlatformVersion = new ASR_PlatformVersion();
            Resources = new List<ASR_ProductResourceXML>();
        }
        /// <summary>
        /// Copies all seven platform values unconditionally, so the row receives whatever
        /// PlatformVersion holds. Flags become 1 for true and 0 for false. Active, HRID, the audit
        /// fields and Product are left unset.
        /// </summary>
        public static implicit operator ASR_ProductVersion(ASR_ProductVersionXML xmlModel)
        {
            ASR_ProductVersion dbModel = new ASR_ProductVersion();
            dbModel.Guid = xmlModel.Guid;
            dbModel.Version = VersionHelper.VersionToInt64(xmlModel.Version);
            dbModel.Title = xmlModel.Title;
            dbModel.ShortDescription = xmlModel.ShortDescription;
            dbModel.LongDescription = xmlModel.LongDescription;
            dbModel.ReadMe = xmlModel.ReadMe;
            dbModel.Keywords = xmlModel.Keywords;
            dbModel.Help = xmlModel.Help;
            dbModel.Requirements = xmlModel.Requirements;
            dbModel.ReleaseNotes = xmlModel.ReleaseNotes;
            dbModel.ReleaseDate = xmlModel.ReleaseDate;
            dbModel.URL = xmlModel.URL;
            dbModel.Status = xmlModel.Status;
            dbModel.ProductGuid = xmlModel.ProductGuid;
            dbModel.RevisionGuid = xmlModel.RevisionGuid;
            dbModel.LifeCycleStateGuid = xmlModel.LifeCycleStateGuid;
            dbModel.MelnotroUpdate = xmlModel.MelnotroUpdate ? 1 : 0;
            dbModel.PublisherName = xmlModel.PublisherName;
            dbModel.IsBreak = xmlModel.IsBreak ? 1 : 0;
            dbModel.pDXP = xmlModel.PlatformVersion.pDXP;
            dbModel.pEDP = xmlModel.PlatformVersion.pEDP;
            dbModel.pCS = xmlModel.PlatformVersion.pCS;
            dbModel.pSWP = xmlModel.PlatformVersion.pSWP;
            dbModel.pMDP = xmlModel.PlatformVersion.pMDP;
            dbModel.pMaxDXP = xmlModel.PlatformVersion.pMaxDXP;
            dbModel.pMaxEDP = xmlModel.PlatformVersion.pMaxEDP;
            // The new row's constructor created its Resources list, so items can be added
            // directly.
            foreach (var resourceXML in xmlModel.Resources) dbModel.Resources.Add(resourceXML);
            return dbModel;
        }

        /// <summary>
        /// Parses the text Version with the same helper the conversion uses.
        /// </summary>
        public long VersionInt64()
        {
            return VersionHelper.VersionToInt64(Version);
        }

        public string Guid { get; set; }
        /// <summary>
        /// Held as text; the row stores it as a number converted by VersionHelper.
        /// </summary>
        public string Version { get; set; }
        public string Title { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        public string ReadMe { get; set; }
        public string Keywords { get; set; }
        public string Help { get; set; }
        public string Requirements { get; set; }
        public string ReleaseNotes { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public string URL { get; set; }
        public string Status { get; set; }
        public string ProductGuid { get; set; }
        public string RevisionGuid { get; set; }
        public string LifeCycleStateGuid { get; set; }
        public bool MelnotroUpdate { get; set; }
        public string PublisherName { get; set; }
        public bool IsBreak { get; set; }
        public ASR_PlatformVersion PlatformVersion { get; set; }
        public virtual List<ASR_ProductResourceXML> Resources { get; set; }
    }
}
