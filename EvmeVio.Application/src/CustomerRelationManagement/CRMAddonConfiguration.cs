/*
 * Builds the list of add-on types that can be sold, each with a type id, a display name and the
 * unit counts on offer. The check-in type is added only when an application instance exists and
 * check-in is enabled. The training-unit type is always added.
 */
namespace EvmeVio.Application.CustomerRelationManagement
{
	using System.Collections.Generic;
	using System.Xml.Serialization;

	using Localization;

	public class CRMAddonConfiguration
	{
		public CRMAddonPrototype[] Prototypes;

		public CRMAddonConfiguration()
		{
			var prototypes = new List<CRMAddonPrototype>();

			if (EvmeVioApplication.Instance != null && EvmeVioApplication.Instance.CRM.CheckIn.Configuration.UseCheckIn)
				prototypes.Add(new CRMAddonPrototype {AddonTypeId = "CheckIns", Name = Application.BookAddon_Admittances, Units = new[] {1, 2, 3, 5, 10, 20, 25, 50, 100}});

			prototypes.Add(new CRMAddonPrototype {AddonTypeId = "TrainingUnits", Name = Application.BookAddon_WorkoutAppointment, Units = new[] {1, 2, 3, 5, 10, 20, 25, 50, 100}});

			Prototypes = prototypes.ToArray();
		}
	}

	public class CRMAddonPrototype
	{
		/// <summary>
		/// These XML attributes set the attribute and element names used when a prototype is
		/// serialized.
		/// </summary>
		[XmlAttribute("typeId")]
		public string AddonTypeId;

		[XmlAttribute("name")]
		public string Name;

		[XmlArray("availableUnits")]
		[XmlArrayItem("units")]
		public int[] Units;

		public override string ToString()
		{
			return Name;
		}
	}
}
