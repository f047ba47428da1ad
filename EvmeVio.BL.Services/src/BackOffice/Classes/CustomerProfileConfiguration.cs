/*
 * Builds the customer profile category list by merging categories saved under the "userCategories"
 * configuration with defaults read from an embedded XML resource. CustomerProfileConfigurationRoot
 * turns "customerCategories" XML, from either a stream or a string, into category arrays for that
 * merge. All loading happens in the constructor, so Profiles is filled once per instance.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.Dtos.Evaluation;
using EvmeVio.BL.Services.BackOffice;
using EvmeVio.Entities.Services.Common;
using System.Collections.Generic;

namespace EvmeVio.BL.Services.BackOffice.Classes
{
	public class CustomerProfileConfiguration
    {
        private readonly MCConfigurationEntityService _service;

		/// <summary>
		/// Saved categories come first and defaults are added only when their CategoryId is
		/// missing, so a saved category takes the place of the default with the same id.
		/// </summary>
		public CustomerProfileConfiguration(IUnitOfWork unitOfWork, MCConfigurationEntityService service) 
		{
			_service = service;
			// The resource name is resolved relative to the namespace of the runtime type returned
			// by GetType().
			var defaults = CustomerProfileConfigurationRoot.FromXml(GetType().Assembly.GetManifestResourceStream(GetType(),"DefaultProfiles.xml"));
			var value = service.GetByConfigurationId(unitOfWork, "userCategories")?.Configuration;
			Profiles = new List<CustomerProfile>();
			// A missing configuration row or a blank value leaves only the defaults.
			if(!string.IsNullOrWhiteSpace(value)) {
				var profilesXml = CustomerProfileConfigurationRoot.FromXml(value);
				Profiles.AddRange(profilesXml.Categories.ToList());
			}
			defaults.Categories.ToList().ForEach(profile => {
				// Only saved categories are checked against defaults. With defaults A and B and
				// saved B, the list becomes saved B then default A. Duplicates among saved entries
				// stay.
				if(Profiles.All(p => p.CategoryId != profile.CategoryId)) {
					Profiles.Add(profile);
				}
			});
			// The "ALL" entry always comes first and is never stored.
			Profiles.Insert(0, new CustomerProfile { CategoryId="ALL", DisplayName="- Alle Profile -"});
		}

		public List<CustomerProfile> Profiles {get;}

    }

	[XmlRoot("customerCategories")]
	public class CustomerProfileConfigurationRoot
	{
		[XmlElement("category")]
		public CustomerProfile[] Categories = new CustomerProfile[0];

		public static CustomerProfileConfigurationRoot FromXml(Stream stream)
		{
			var serializer = new XmlSerializer(typeof(CustomerProfileConfigurationRoot));
			return (CustomerProfileConfigurationRoot)serializer.Deserialize(stream);
		}

		public static CustomerProfileConfigurationRoot FromXml(string xml)
		{
			using (var reader = new StringReader(xml))
			{
				var serializer = new XmlSerializer(typeof(CustomerProfileConfigurationRoot));
				return (CustomerProfileConfigurationRoot)serializer.Deserialize(reader);
			}
		}
	}
}
