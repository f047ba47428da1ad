/*
 * Describes a named test template as a PropertiesTemplate element in which every field, including
 * Locked, Name and TemplateID, is written as an XML attribute by XmlSerializer. The regions group
 * the fields by the settings page they belong to.
 */
#region Using

using System.Drawing.Design;
using System.Xml.Serialization;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;
using log4net;

#endregion

namespace EvmeVio.Application.Interfaces.PWCi {
	[XmlRoot("PropertiesTemplate")]
	public class PWCiTestPropertiesTemplate {
		[XmlAttribute("Locked")]
		public bool Locked = false;

		[XmlAttribute("Name")]
		public string Name;

		[XmlAttribute("TemplateID")]
		public int TemplateID;

		#region Grundeinstellungen (Prop0_UC)

		[XmlAttribute("AnalysisType")]
		public int AnalysisType;

		[XmlAttribute("Device")]
		public int Device;

		[XmlAttribute("PowerUnit")]
		public int PowerUnit;

		[XmlAttribute("PowerAtStartup")]
		public double PowerAtStartup;

		[XmlAttribute("PowerIncrement")]
		public double PowerIncrement;

		[XmlAttribute("Stufendauer")]
		public int Stufendauer;

		#endregion

		#region Leistungssteigerung (Prop1_UC)

		[XmlAttribute("PWCType")]
		public int PWCType;

		[XmlAttribute("PWCIsVariable")]
		public bool PWCIsVariable;

		#endregion

		#region Messwertanzeige (Prop2_UC)

		[XmlAttribute("ShowPWC")]
		public bool ShowPWC;

		[XmlAttribute("ShowLaktat")]
		public bool ShowLaktat;

		[XmlAttribute("ShowBloodpressure")]
		public bool ShowBloodpressure;

		[XmlAttribute("ShowBorg")]
		public bool ShowBorg;

		[XmlAttribute("BorgType")]
		public int BorgType;

		[XmlAttribute("ShowSpiro")]
		public bool ShowSpiro;
 
		[XmlAttribute("ShowAsPulseTime")]
		public bool ShowAsPulseTime;

		[XmlAttribute("StartWithZero")]
		public bool StartWithZero;

		#endregion

		/// <summary>
		/// Returns Name so controls that show objects through ToString list the template's name;
		/// the result is null when Name was never set.
		/// </summary>
		public override string ToString() {
			return Name;
		}
	}
}
