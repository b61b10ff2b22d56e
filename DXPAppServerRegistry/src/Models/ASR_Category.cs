/*
 * Maps a category table row and converts it to its XML form, copying only the key and the name.
 * The activity flag, audit users and timestamps are not carried over.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DXPAppServerRegistry.Models
{
	public class ASR_Category
	{
		/// <summary>
		/// A null category converts to null, and Update is always set to false on the result.
		/// </summary>
		public static implicit operator ASR_CategoryXML(ASR_Category dbModel)
		{
			if (dbModel == null)
			{
				return null;
			}
			return new ASR_CategoryXML
					   {
						   Guid = dbModel.Guid,
						   Name = dbModel.Name,
						   Update = false
					   };
		}

		[Key]
		[Column("GUID")]
		public string Guid { get; set; }

		[Column("NAME")]
		public string Name { get; set; }

		[Column("ACTIVE")]
		public int? Active { get; set; }

		[Column("CREATEDBYGUID")]
		public string CreatedByGuid { get; set; }

		[Column("LASTMODIFIEDBYGUID")]
		public string LastModifiedByGuid { get; set; }

		[Column("CREATEDAT")]
		public DateTime CreatedAt { get; set; }

		[Column("LASTMODIFIEDAT")]
		public DateTime LastModifiedAt { get; set; }
	}
}
