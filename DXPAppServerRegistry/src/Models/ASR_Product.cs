/*
 * Maps a product table row together with its category and versions, and turns it into the XML
 * product form in two ways. The implicit conversion adds each version as it is, while
 * ToXMLWithPlatformVersion builds each version through that version's own method. Both copy the
 * same scalar fields, including OwnProduct, which has no column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DXPAppServerRegistry.Models
{
	public class ASR_Product
	{
		/// <summary>
		/// Versions starts as an empty list so that both conversion loops can run on a product
		/// built in code.
		/// </summary>
		public ASR_Product()
		{
			OwnProduct = false;
			Versions = new List<ASR_ProductVersion>();
		}

		/// <summary>
		/// A null product converts to null. Active, the audit users and the timestamps are not
		/// copied, and the Category navigation is dropped, so only CategoryGuid reaches the XML.
		/// </summary>
		public static implicit operator ASR_ProductXML(ASR_Product dbModel)
		{
			if (dbModel == null) return null;
			ASR_ProductXML xmlModel = new ASR_ProductXML
			                          	{
			                          		Guid = dbModel.Guid,
			                          		ProductLineGuid = dbModel.ProductLineGuid,
			                          		ItemGuid = dbModel.ItemGuid,
			                          		CategoryGuid = dbModel.CategoryGuid,
			                          		TechnologyName = dbModel.TechnologyName,
			                          		PublisherGuid = dbModel.PublisherGuid,
			                          		LicensingMode = dbModel.LicensingMode,
			                          		PublisherName = dbModel.PublisherName,
                                            HRID = dbModel.HRID,
			                          		OwnProduct = dbModel.OwnProduct
			                          	};
			// Versions are added in list order, so the XML model keeps the same sequence.
			foreach (ASR_ProductVersion productVersion in dbModel.Versions)
			{
				xmlModel.Versions.Add(productVersion);
			}
			return xmlModel;
		}

		/// <summary>
		/// Instance counterpart of the implicit conversion. It has no null branch and differs only
		/// in how each version is converted.
		/// </summary>
		public ASR_ProductXML ToXMLWithPlatformVersion()
		{
			ASR_ProductXML xmlModel = new ASR_ProductXML
			{
				Guid = Guid,
				ProductLineGuid = ProductLineGuid,
				ItemGuid = ItemGuid,
				CategoryGuid = CategoryGuid,
				TechnologyName = TechnologyName,
				PublisherGuid = PublisherGuid,
				LicensingMode = LicensingMode,
				PublisherName = PublisherName,
			    HRID = HRID,
				OwnProduct = OwnProduct
			};
			foreach (ASR_ProductVersion productVersion in Versions)
			{
				xmlModel.Versions.Add(productVersion.ToXMLWithPlatformVersion());
			}
			return xmlModel;
		}

		[Key]
		[Column("GUID")]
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

		[Column("PUBLISHERNAME")]
		public string PublisherName { get; set; }

		[Column("ACTIVE")]
		public int? Active { get; set; }

        [Column("HRID")]
        public string HRID { get; set; }

		[Column("CREATEDBYGUID")]
		public string CreatedByGuid { get; set; }

		[Column("LASTMODIFIEDBYGUID")]
		public string LastModifiedByGuid { get; set; }

		[Column("CREATEDAT")]
		public DateTime CreatedAt { get; set; }

		[Column("LASTMODIFIEDAT")]
		public DateTime LastModifiedAt { get; set; }

		/// <summary>
		/// Kept out of the table mapping, so it stays false on loaded rows unless code sets it
		/// afterwards.
		/// </summary>
		[NotMapped]
		public bool OwnProduct { get; set; }

		public virtual ASR_Category Category { get; set; }

		public virtual List<ASR_ProductVersion> Versions { get; set; }
	}
}
