/*
 * Carries a category in XML form and converts it back into a database model that holds only Guid
 * and Name. Update is dropped, Active stays null and both timestamps keep the DateTime default.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace DXPAppServerRegistry.Models
{
	[XmlType(TypeName = "ASR_Category")]
	public class ASR_CategoryXML
	{
		public static implicit operator ASR_Category(ASR_CategoryXML xmlModel)
		{
			return new ASR_Category
					   {
						   Guid = xmlModel.Guid,
						   Name = xmlModel.Name
					   };
		}

		public string Guid { get; set; }
		public string Name { get; set; }
		public bool Update { get; set; }

	}
}
