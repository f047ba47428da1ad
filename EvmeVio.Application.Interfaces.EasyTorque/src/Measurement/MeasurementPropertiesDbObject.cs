/*
 * Maps one row of the EasyTorqueProperties table: each public field becomes the column named in
 * its DataField attribute, with the type and length given there. CustomerId and MeasureId also
 * carry DataFieldIndex. The seven setting columns share their names with the string properties of
 * MeasurementProperties.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
{
	[DataTable("EasyTorqueProperties")]
	public class MeasurementPropertiesDbObject : AbstractDataObject
	{

        [DataField("CustomerId", true, DataFieldTypes.VarChar, 36), DataFieldIndex(false)]
		public string CustomerId;

		[DataField("MeasureId", true, DataFieldTypes.VarChar, 5), DataFieldIndex(false)]
		public string MeasureId;

		[DataField("ShowProperties", false, DataFieldTypes.Boolean)]
		public bool ShowProperties;

		/// <summary>
		/// The setting columns are 20 characters long, the same as MaxLength on the matching text
		/// boxes.
		/// </summary>
		[DataField("Brustpolster", true, DataFieldTypes.VarChar, 20)]
		public string Brustpolster;

		[DataField("Fusspolster", true, DataFieldTypes.VarChar, 20)]
		public string Fusspolster;

		[DataField("Griff", true, DataFieldTypes.VarChar, 20)]
		public string Griff;

		[DataField("Messhebel", true, DataFieldTypes.VarChar, 20)]
		public string Messhebel;

		[DataField("Oberschenkelpolster", true, DataFieldTypes.VarChar, 20)]
		public string Oberschenkelpolster;

		[DataField("Rueckenpolster", true, DataFieldTypes.VarChar, 20)]
		public string Rueckenpolster;

		[DataField("Seitenpolster", true, DataFieldTypes.VarChar, 20)]
		public string Seitenpolster;
	}
}
