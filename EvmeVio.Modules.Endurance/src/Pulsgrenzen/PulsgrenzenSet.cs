/*
 * Holds one set of heart-rate and lactate training zones as a database row and turns it into XML.
 * Each column maps to a public field through a DataField attribute, and nearly every numeric field
 * starts at -1, which the code treats as "not set". Update copies most values from another set.
 * ContainsData, and the ValidData check in AbstractContentAsXmlNode, decide whether anything was
 * entered by testing for values above zero. CreatePulsgrenzenNode builds the "pulsgrenzen"
 * element, which AbstractContentAsXmlNode wraps in a "dataitem" element. The XML writer treats any
 * value above -1 as present, so a stored 0 appears in the output even though it does not count as
 * data.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Drawing;


using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;



namespace EvmeVio.Modules.Endurance.Pulsgrenzen {
	/// <summary>
	/// The first argument of each DataField attribute gives the stored column name, and it can
	/// differ from the field name: MaxPulseIgnored is stored as "MaxPulsIgnored", IANSLak as
	/// "IANS1Lak", RecomUpperPuls as "RecomUpperPuls1" and MaxPulse as "maxPulse".
	/// </summary>
	[DataTable("PulsgrenzenSet")]
	public class PulsgrenzenSet :AbstractModuleData {

		[DataField("IsUsed", false, DataFieldTypes.Boolean) ]
		public bool 	IsUsed;
		/// <summary>
		/// LeistungEinheit is the unit code that CreatePulsgrenzenNode reads to pick the unit
		/// label. It has no initializer, so it starts at 0, unlike the numeric fields that start at
		/// -1.
		/// </summary>
		[DataField("LeistungEinheit", false, DataFieldTypes.Integer) ]
		public int		LeistungEinheit;
		[DataField("MaxPulsIgnored", false, DataFieldTypes.Boolean) ]
		public bool		MaxPulseIgnored	;
		/// <summary>
		/// SelectedSourceTypeDb is the raw integer column behind SelectedSourceType, just as
		/// SourceTypeDb is the column behind SourceType.
		/// </summary>
		[DataField("SelectedSourceType", false, DataFieldTypes.Integer) ]
		public int		SelectedSourceTypeDb;
		[DataField("ShowLaktate", false, DataFieldTypes.Boolean) ]
		public bool		ShowLaktate;
		[DataField("SourceType", false, DataFieldTypes.Integer) ]
		public int		SourceTypeDb;
		[DataField("FromFacharzt", false, DataFieldTypes.Boolean)]
		public bool		medicalFromFacharzt;
		




		/// <summary>
		/// Exposes the stored integer as StufentestSourceType by a plain cast in both directions,
		/// with no range check. An integer that matches no enum member reads back as that number,
		/// and the "type" XML attribute then shows the digits instead of a name.
		/// </summary>
		public ModuleUI.StufentestSourceType SourceType 
		{ 
			get
			{
				return (ModuleUI.StufentestSourceType)SourceTypeDb;
			}
			set
			{
				SourceTypeDb = (int)value;
			}
		}
		/// <summary>
		/// Same cast wrapper over SelectedSourceTypeDb. CreatePulsgrenzenNode reads only
		/// SourceType, never this property.
		/// </summary>
		public ModuleUI.StufentestSourceType SelectedSourceType 
		{ 
			get
			{
				return (ModuleUI.StufentestSourceType)SelectedSourceTypeDb;
			}
			set
			{
				SelectedSourceTypeDb = (int)value;
			}
		}
		
		
		
		

		/// <summary>
		/// Each zone GA1 to GA4 has a lower and upper lactate value (LakL/LakU), two lower/upper
		/// pulse pairs (suffix 1 and 2), and a lower/upper percentage with its own PercentageSource
		/// code. Every one of these starts at -1.
		/// </summary>
		[DataField("GA1LakL", false, DataFieldTypes.Double) ]
		public double 	GA1LakL				= -1;
		[DataField("GA1LakU", false, DataFieldTypes.Double) ]
		public double 	GA1LakU				= -1;
		[DataField("GA1LowerPuls1", false, DataFieldTypes.Integer) ]
		public int 		GA1LowerPuls1		= -1;
		[DataField("GA1LowerPuls2", false, DataFieldTypes.Integer) ]
		public int 		GA1LowerPuls2		= -1;
		[DataField("GA1Name", false, DataFieldTypes.VarChar, 100) ]
		public string 	GA1Name				= "";
		[DataField("GA1LowerPercentage", false, DataFieldTypes.Double) ]
		public double 	GA1PercentL			= -1;
		[DataField("GA1UpperPercentage", false, DataFieldTypes.Double) ]
		public double 	GA1PercentU			= -1;
		[DataField("GA1PercentageSource", false, DataFieldTypes.Integer)]
		public int		GA1PercentageSource = -1;
		[DataField("GA1UpperPuls1", false, DataFieldTypes.Integer) ]
		public int 		GA1UpperPuls1		= -1;
		[DataField("GA1UpperPuls2", false, DataFieldTypes.Integer) ]
		public int 		GA1UpperPuls2		= -1;
		[DataField("GA2LakL", false, DataFieldTypes.Double) ]
		public double 	GA2LakL				= -1;
		[DataField("GA2LakU", false, DataFieldTypes.Double) ]
		public double 	GA2LakU				= -1;
		[DataField("GA2LowerPuls1", false, DataFieldTypes.Integer) ]
		public int 		GA2LowerPuls1		= -1;
		[DataField("GA2LowerPuls2", false, DataFieldTypes.Integer) ]
		public int 		GA2LowerPuls2		= -1;
		[DataField("GA2Name", false, DataFieldTypes.VarChar, 100) ]
		public string 	GA2Name				= "";
		[DataField("GA2LowerPercentage", false, DataFieldTypes.Double) ]
		public double 	GA2PercentL			= -1;
		[DataField("GA2UpperPercentage", false, DataFieldTypes.Double) ]
		public double 	GA2PercentU			= -1;
		[DataField("GA2PercentageSource", false, DataFieldTypes.Integer)]
		public int		GA2PercentageSource = -1;
		[DataField("GA2UpperPuls1", false, DataFieldTypes.Integer) ]
		public int 		GA2UpperPuls1		= -1;
		[DataField("GA2UpperPuls2", false, DataFieldTypes.Integer) ]
		public int 		GA2UpperPuls2		= -1;
		[DataField("GA3LakL", false, DataFieldTypes.Double) ]
		public double 	GA3LakL				= -1;
		[DataField("GA3LakU", false, DataFieldTypes.Double) ]
		public double 	GA3LakU				= -1;
		[DataField("GA3LowerPuls1", false, DataFieldTypes.Integer) ]
		public int 		GA3LowerPuls1		= -1;
		[DataField("GA3LowerPuls2", false, DataFieldTypes.Integer) ]
		public int 		GA3LowerPuls2		= -1;
		[DataField("GA3Name", false, DataFieldTypes.VarChar, 100) ]
		public string 	GA3Name				= "";
		[DataField("GA3LowerPercentage", false, DataFieldTypes.Double) ]
		public double 	GA3PercentL			= -1;
		[DataField("GA3UpperPercentage", false, DataFieldTypes.Double) ]
		public double 	GA3PercentU			= -1;
		[DataField("GA3PercentageSource", false, DataFieldTypes.Integer)]
		public int		GA3PercentageSource = -1;
		[DataField("GA3UpperPuls1", false, DataFieldTypes.Integer) ]
		public int 		GA3UpperPuls1		= -1;
		[DataField("GA3UpperPuls2", false, DataFieldTypes.Integer) ]
		public int 		GA3UpperPuls2		= -1;
		[DataField("GA4LakL", false, DataFieldTypes.Double) ]
		public double 	GA4LakL				= -1;
		[DataField("GA4LakU", false, DataFieldTypes.Double) ]
		public double 	GA4LakU				= -1;
		[DataField("GA4LowerPuls1", false, DataFieldTypes.Integer) ]
		public int 		GA4LowerPuls1		= -1;
		[DataField("GA4LowerPuls2", false, DataFieldTypes.Integer) ]
		public int 		GA4LowerPuls2		= -1;
		[DataField("GA4Name", false, DataFieldTypes.VarChar, 100) ]
		public string 	GA4Name				= "";
		[DataField("GA4LowerPercentage", false, DataFieldTypes.Double) ]
		public double 	GA4PercentL			= -1;
		[DataField("GA4UpperPercentage", false, DataFieldTypes.Double) ]
		public double 	GA4PercentU			= -1;
		[DataField("GA4PercentageSource", false, DataFieldTypes.Integer)]
		public int		GA4PercentageSource = -1;
		[DataField("GA4UpperPuls1", false, DataFieldTypes.Integer) ]
		public int 		GA4UpperPuls1		= -1;
		[DataField("GA4UpperPuls2", false, DataFieldTypes.Integer) ]
		public int 		GA4UpperPuls2		= -1;
		/// <summary>
		/// IAS and IANS each hold a lactate value, a power value and a pulse. Unset values stay at
		/// -1 and are written to XML as empty strings.
		/// </summary>
		[DataField("IANS1Lak", false, DataFieldTypes.Double) ]
		public double 	IANSLak				= -1;
		[DataField("IANSLeistung", false, DataFieldTypes.Double) ]
		public double 	IANSLeistung		= -1;
		[DataField("IANSPuls", false, DataFieldTypes.Integer) ]
		public int 		IANSPuls			= -1;
		[DataField("IASLak", false, DataFieldTypes.Double) ]
		public double 	IASLak				= -1;
		[DataField("IASLeistung", false, DataFieldTypes.Double) ]
		public double 	IASLeistung			= -1;
		[DataField("IASPuls", false, DataFieldTypes.Integer) ]
		public int 		IASPuls				= -1;
		[DataField("MaxFettverbrennung1", false, DataFieldTypes.Integer) ]
		public int 		MaxFettverbrennung1 = -1;
		[DataField("MaxFettverbrennung2", false, DataFieldTypes.Integer) ]
		public int 		MaxFettverbrennung2 = -1;
		/// <summary>
		/// MaxPulse2 is written to XML and counted by ValidData, but ContainsData does not check
		/// it.
		/// </summary>
		[DataField("maxPulse", false, DataFieldTypes.Integer) ]
		public int 		MaxPulse			= -1;
		[DataField("maxPulse2", false, DataFieldTypes.Integer) ]
		public int 		MaxPulse2			= -1;

		[DataField("Recom1LowerPercentage", false, DataFieldTypes.Double)]
		public double Recom1PercentL = -1;

		[DataField("Recom1UpperPercentage", false, DataFieldTypes.Double)]
		public double Recom1PercentU = -1;

		[DataField("Recom1PercentageSource", false, DataFieldTypes.Integer)]
		public int Recom1PercentageSource = -1;

		[DataField("RecomLowerLak", false, DataFieldTypes.Double) ]
		public double 	RecomLowerLak		= -1;
		[DataField("RecomLowerPuls", false, DataFieldTypes.Integer) ]
		public int 		RecomLowerPuls		= -1;
		[DataField("RecomLowerPuls2", false, DataFieldTypes.Integer) ]
		public int 		RecomLowerPuls2		= -1;
		[DataField("RecomName", false, DataFieldTypes.VarChar, 100) ]
		public string 	RecomName			= "";
		[DataField("RecomUpperLak", false, DataFieldTypes.Double) ]
		public double 	RecomUpperLak		= -1;
		[DataField("RecomUpperPuls1", false, DataFieldTypes.Integer) ]
		public int 		RecomUpperPuls		= -1;
		[DataField("RecomUpperPuls2", false, DataFieldTypes.Integer) ]
		public int 		RecomUpperPuls2		= -1;
		/// <summary>
		/// Update copies RuhePuls and medicalMaxPulse, but neither ContainsData nor the XML output
		/// reads them.
		/// </summary>
		[DataField("RuhePuls", false, DataFieldTypes.Integer) ]
		public int 		RuhePuls			= -1;

		[DataField("MedicalMaxPulse", false, DataFieldTypes.Integer) ]
		public int medicalMaxPulse = -1;

		/// <summary>
		/// True when at least one GA, Recom, IAS or IANS value, a MaxFettverbrennung value, or
		/// MaxPulse is above zero. Because the test is &gt; 0, both the -1 default and an explicit
		/// 0 count as empty. MaxPulse2, the percentages and the names are not checked, so a set
		/// holding only GA1PercentL = 60 reports false.
		/// </summary>
		public bool ContainsData
		{
			get
			{
				return 
					this.GA1LakL > 0 ||
					this.GA1LowerPuls1 > 0 ||
					this.GA1LowerPuls2 > 0 ||
					this.GA1LakU > 0 ||
					this.GA1UpperPuls1 > 0 ||
					this.GA1UpperPuls2 > 0 ||
					this.GA2LakL > 0 ||
					this.GA2LowerPuls1 > 0 ||
					this.GA2LowerPuls2 > 0 ||
					this.GA2LakU > 0 ||
					this.GA2UpperPuls1 > 0 ||
					this.GA2UpperPuls2 > 0 ||
					this.GA3LakL > 0 ||
					this.GA3LowerPuls1 > 0 ||
					this.GA3LowerPuls2 > 0 ||
					this.GA3LakU > 0 ||
					this.GA3UpperPuls1 > 0 ||
					this.GA3UpperPuls2 > 0 ||
					this.GA4LakL > 0 ||
					this.GA4LowerPuls1 > 0 ||
					this.GA4LowerPuls2 > 0 ||
					this.GA4LakU > 0 ||
					this.GA4UpperPuls1 > 0 ||
					this.GA4UpperPuls2 > 0 ||
					this.RecomLowerLak > 0 ||
					this.RecomLowerPuls > 0 ||
					this.RecomLowerPuls2 > 0 ||
					this.RecomUpperLak > 0 ||
					this.RecomUpperPuls > 0 ||
					this.RecomUpperPuls2 > 0 ||
					this.IANSLak > 0 ||
					this.IANSPuls > 0 ||
					this.IASLak > 0 ||
					this.IASPuls > 0 ||
					this.IASLeistung > 0 ||
					this.IANSLeistung > 0 ||
					this.MaxFettverbrennung1 > 0 ||
					this.MaxFettverbrennung2 > 0 ||
					this.MaxPulse > 0;
			}
		}

		/// <summary>
		/// Overwrites this set's names, percentage bounds, GA and Recom ranges, IAS/IANS lactate
		/// and pulse, resting and medical pulse, source types, MaxPulse and IsUsed with the values
		/// from set. Fields it does not assign keep their current values. These include
		/// LeistungEinheit, MaxPulse2, ShowLaktate, MaxPulseIgnored, the PercentageSource codes,
		/// IASLeistung, IANSLeistung and both MaxFettverbrennung values. Passing null throws
		/// NullReferenceException on the first assignment.
		/// </summary>
		public void Update(PulsgrenzenSet set)
		{
			this.GA1Name = set.GA1Name;
			this.GA2Name = set.GA2Name;
			this.GA3Name = set.GA3Name;
			this.GA4Name = set.GA4Name;
			this.RecomName = set.RecomName;

			this.GA1PercentL = set.GA1PercentL;
			this.GA1PercentU = set.GA1PercentU;
			this.GA2PercentL = set.GA2PercentL;
			this.GA2PercentU = set.GA2PercentU;
			this.GA3PercentL = set.GA3PercentL;
			this.GA3PercentU = set.GA3PercentU;
			this.GA4PercentL = set.GA4PercentL;
			this.GA4PercentU = set.GA4PercentU;
			this.Recom1PercentL = set.Recom1PercentL;
			this.Recom1PercentU = set.Recom1PercentU;

			this.GA1LakL = set.GA1LakL;
			this.GA1LowerPuls1 = set.GA1LowerPuls1;
			this.GA1LowerPuls2 = set.GA1LowerPuls2;
			this.GA1LakU = set.GA1LakU;
			this.GA1UpperPuls1 = set.GA1UpperPuls1;
			this.GA1UpperPuls2 = set.GA1UpperPuls2;
			this.GA2LakL = set.GA2LakL;
			this.GA2LowerPuls1 = set.GA2LowerPuls1;
			this.GA2LowerPuls2 = set.GA2LowerPuls2;
			this.GA2LakU = set.GA2LakU;
			this.GA2UpperPuls1 = set.GA2UpperPuls1;
			this.GA2UpperPuls2 = set.GA2UpperPuls2;
			this.GA3LakL = set.GA3LakL;
			this.GA3LowerPuls1 = set.GA3LowerPuls1;
			this.GA3LowerPuls2 = set.GA3LowerPuls2;
			this.GA3LakU = set.GA3LakU;
			this.GA3UpperPuls1 = set.GA3UpperPuls1;
			this.GA3UpperPuls2 = set.GA3UpperPuls2;
			this.GA4LakL = set.GA4LakL;
			this.GA4LowerPuls1 = set.GA4LowerPuls1;
			this.GA4LowerPuls2 = set.GA4LowerPuls2;
			this.GA4LakU = set.GA4LakU;
			this.GA4UpperPuls1 = set.GA4UpperPuls1;
			this.GA4UpperPuls2 = set.GA4UpperPuls2;
			this.RecomLowerLak = set.RecomLowerLak;
			this.RecomLowerPuls = set.RecomLowerPuls;
			this.RecomLowerPuls2 = set.RecomLowerPuls2;
			this.RecomUpperLak = set.RecomUpperLak;
			this.RecomUpperPuls = set.RecomUpperPuls;
			this.RecomUpperPuls2 = set.RecomUpperPuls2;
			this.IANSLak = set.IANSLak;
			this.IANSPuls = set.IANSPuls;
			this.IASLak = set.IASLak;
			this.IASPuls = set.IASPuls;
			this.RuhePuls = set.RuhePuls;
			this.medicalFromFacharzt = set.medicalFromFacharzt;
			this.medicalMaxPulse = set.medicalMaxPulse;

			// Assigning through the properties stores the enums into SourceTypeDb and
			// SelectedSourceTypeDb via their casts.
			this.SourceType = set.SourceType;
			this.SelectedSourceType = set.SelectedSourceType;

			this.MaxPulse = set.MaxPulse;
			this.IsUsed = set.IsUsed;
		}
		
		/// <summary>
		/// Children are appended in a fixed order: "schwellen" (which contains "ias" and "ians"),
		/// "recom", "ga1" to "ga4", "maxpulse", then "maxfett". The returned element is created
		/// from doc but not attached to it, so the caller must append it. Range attributes come
		/// from Helper.CreateString, called with each lower/upper pair.
		/// </summary>
		internal System.Xml.XmlNode CreatePulsgrenzenNode(System.Xml.XmlDocument doc, Dictionary<string, Image> images)
		{
			System.Xml.XmlNode ret = doc.CreateElement("pulsgrenzen");
			// The root is visible only when ContainsData holds and SourceType is not Aerolution.
			// For example, GA1LowerPuls1 = 130 with any other source type gives visible="true".
			// ToLower yields "true" or "false", whereas the child "visible" attributes use
			// bool.ToString() unchanged and read "True" or "False".
			bool showData = false;

			if ( ContainsData && !( SourceType == ModuleUI.StufentestSourceType.Aerolution ) )
				showData = true;

			((System.Xml.XmlElement)ret).SetAttribute("type", SourceType.ToString());
			((System.Xml.XmlElement)ret).SetAttribute("visible", showData.ToString().ToLower() );

			System.Xml.XmlNode thresholdsNode = doc.CreateElement( "schwellen" );

			// Codes 0, 1 and 2 pick the localized labels cbEinheit1 to cbEinheit3 from the
			// Properties resources. Any other value falls back to cbEinheit1, the same label a new
			// set gets from its default of 0.
			switch (LeistungEinheit)
			{
				case 0:
					( (System.Xml.XmlElement)thresholdsNode ).SetAttribute( "unit", GlobalizationManager.Instance.GetUIString( typeof( EvmeVio.Modules.Endurance.Stufentest.Controls.Properties ), "cbEinheit1", new object[0] ) );
					break;

				case 1:
					( (System.Xml.XmlElement)thresholdsNode ).SetAttribute( "unit", GlobalizationManager.Instance.GetUIString( typeof( EvmeVio.Modules.Endurance.Stufentest.Controls.Properties ), "cbEinheit2", new object[0] ) );
					break;

				case 2:
					( (System.Xml.XmlElement)thresholdsNode ).SetAttribute( "unit", GlobalizationManager.Instance.GetUIString( typeof( EvmeVio.Modules.Endurance.Stufentest.Controls.Properties ), "cbEinheit3", new object[0] ) );
					break;

				default:
					( (System.Xml.XmlElement)thresholdsNode ).SetAttribute( "unit", GlobalizationManager.Instance.GetUIString( typeof( EvmeVio.Modules.Endurance.Stufentest.Controls.Properties ), "cbEinheit1", new object[0] ) );
					break;
			}

			// Each IAS value is written only when it is above -1; otherwise the attribute is an
			// empty string. The element is visible when any of the three values is set. Numbers
			// are formatted with ToString() and so use the current culture, which means a lactate
			// of 4.2 can appear as "4,2".
			System.Xml.XmlNode node_ias = doc.CreateElement("ias");
			((System.Xml.XmlElement)node_ias).SetAttribute("visible", (this.IASLak>-1 || this.IASLeistung>-1 || this.IASPuls>-1).ToString() );
			((System.Xml.XmlElement)node_ias).SetAttribute("laktat", this.IASLak>-1 ? this.IASLak.ToString() : "" );
			((System.Xml.XmlElement)node_ias).SetAttribute("puls", this.IASPuls>-1 ? this.IASPuls.ToString() : "" );
			((System.Xml.XmlElement)node_ias).SetAttribute("leistung", this.IASLeistung>-1 ? this.IASLeistung.ToString() : "" );
			thresholdsNode.AppendChild( node_ias );

			// Carries the same attributes as "ias", filled from the IANS fields.
			System.Xml.XmlNode node_ians = doc.CreateElement("ians");
			((System.Xml.XmlElement)node_ians).SetAttribute("visible", (this.IANSLak>-1 || this.IANSLeistung>-1 || this.IANSPuls>-1).ToString() );
			((System.Xml.XmlElement)node_ians).SetAttribute("laktat", this.IANSLak > -1 ? this.IANSLak.ToString() : "" );
			((System.Xml.XmlElement)node_ians).SetAttribute("puls", this.IANSPuls > -1 ? this.IANSPuls.ToString() : "" );
			((System.Xml.XmlElement)node_ians).SetAttribute("leistung", this.IANSLeistung > 1 ? this.IANSLeistung.ToString() : "" );
			thresholdsNode.AppendChild( node_ians );

			ret.AppendChild( thresholdsNode );

			// The recommended zone writes its name exactly as stored (empty by default). Its
			// percentage range also passes Recom1PercentageSource to Helper.CreateString. The
			// puls1, puls2 and laktat attributes each pair a lower bound with its matching upper
			// bound.
			System.Xml.XmlNode node_recom = doc.CreateElement("recom");
			((System.Xml.XmlElement)node_recom).SetAttribute("name", this.RecomName);
			((System.Xml.XmlElement)node_recom).SetAttribute("prozent", Helper.CreateString(this.Recom1PercentL, this.Recom1PercentU, this.Recom1PercentageSource ) );
			((System.Xml.XmlElement)node_recom).SetAttribute("puls1", Helper.CreateString(this.RecomLowerPuls, this.RecomUpperPuls) );
			((System.Xml.XmlElement)node_recom).SetAttribute("puls2", Helper.CreateString(this.RecomLowerPuls2, this.RecomUpperPuls2) );
			((System.Xml.XmlElement)node_recom).SetAttribute("laktat", Helper.CreateString(this.RecomLowerLak, this.RecomUpperLak) );
			ret.AppendChild(node_recom);

			// GA1 to GA4 repeat the recom layout with their own fields, one element per zone.
			System.Xml.XmlNode node_glycogen_schwelle = doc.CreateElement("ga1");
			((System.Xml.XmlElement)node_glycogen_schwelle).SetAttribute("name", this.GA1Name);
			((System.Xml.XmlElement)node_glycogen_schwelle).SetAttribute("prozent", Helper.CreateString(this.GA1PercentL, this.GA1PercentU, this.GA1PercentageSource ) );
			((System.Xml.XmlElement)node_glycogen_schwelle).SetAttribute("puls1", Helper.CreateString(this.GA1LowerPuls1, this.GA1UpperPuls1) );
			((System.Xml.XmlElement)node_glycogen_schwelle).SetAttribute("puls2", Helper.CreateString(this.GA1LowerPuls2, this.GA1UpperPuls2) );
			((System.Xml.XmlElement)node_glycogen_schwelle).SetAttribute("laktat", Helper.CreateString(this.GA1LakL, this.GA1LakU) );
			ret.AppendChild(node_glycogen_schwelle);

			System.Xml.XmlNode node_glycogen_schwelle2 = doc.CreateElement("ga2");
			((System.Xml.XmlElement)node_glycogen_schwelle2).SetAttribute("name", this.GA2Name);
			((System.Xml.XmlElement)node_glycogen_schwelle2).SetAttribute("prozent", Helper.CreateString(this.GA2PercentL, this.GA2PercentU, this.GA2PercentageSource ) );
			((System.Xml.XmlElement)node_glycogen_schwelle2).SetAttribute("puls1", Helper.CreateString(this.GA2LowerPuls1, this.GA2UpperPuls1) );
			((System.Xml.XmlElement)node_glycogen_schwelle2).SetAttribute("puls2", Helper.CreateString(this.GA2LowerPuls2, this.GA2UpperPuls2) );
			((System.Xml.XmlElement)node_glycogen_schwelle2).SetAttribute("laktat", Helper.CreateString(this.GA2LakL, this.GA2LakU) );
			ret.AppendChild(node_glycogen_schwelle2);

			System.Xml.XmlNode node_glycogen_schwelle3 = doc.CreateElement("ga3");
			((System.Xml.XmlElement)node_glycogen_schwelle3).SetAttribute("name", this.GA3Name);
			((System.Xml.XmlElement)node_glycogen_schwelle3).SetAttribute("prozent", Helper.CreateString(this.GA3PercentL, this.GA3PercentU, this.GA3PercentageSource ) );
			((System.Xml.XmlElement)node_glycogen_schwelle3).SetAttribute("puls1", Helper.CreateString(this.GA3LowerPuls1, this.GA3UpperPuls1) );
			((System.Xml.XmlElement)node_glycogen_schwelle3).SetAttribute("puls2", Helper.CreateString(this.GA3LowerPuls2, this.GA3UpperPuls2) );
			((System.Xml.XmlElement)node_glycogen_schwelle3).SetAttribute("laktat", Helper.CreateString(this.GA3LakL, this.GA3LakU) );
			ret.AppendChild(node_glycogen_schwelle3);

			System.Xml.XmlNode node_glycogen_schwelle4 = doc.CreateElement("ga4");
			((System.Xml.XmlElement)node_glycogen_schwelle4).SetAttribute("name", this.GA4Name);
			((System.Xml.XmlElement)node_glycogen_schwelle4).SetAttribute("prozent", Helper.CreateString(this.GA4PercentL, this.GA4PercentU, this.GA4PercentageSource ) );
			((System.Xml.XmlElement)node_glycogen_schwelle4).SetAttribute("puls1", Helper.CreateString(this.GA4LowerPuls1, this.GA4UpperPuls1) );
			((System.Xml.XmlElement)node_glycogen_schwelle4).SetAttribute("puls2", Helper.CreateString(this.GA4LowerPuls2, this.GA4UpperPuls2) );
			((System.Xml.XmlElement)node_glycogen_schwelle4).SetAttribute("laktat", Helper.CreateString(this.GA4LakL, this.GA4LakU) );
			ret.AppendChild(node_glycogen_schwelle4);

			// Each max pulse is written when above -1 and otherwise left empty. Unlike "ias" and
			// "maxfett", this element has no visible attribute.
			System.Xml.XmlNode node_max = doc.CreateElement("maxpulse");
			((System.Xml.XmlElement)node_max).SetAttribute("puls", this.MaxPulse > -1 ? this.MaxPulse.ToString() : "" );
			((System.Xml.XmlElement)node_max).SetAttribute("puls2", this.MaxPulse2 > -1 ? this.MaxPulse2.ToString() : "" );
			ret.AppendChild(node_max);

			// Visible when either fat-burning pulse is above -1, and each pulse is written only
			// under that same test.
			System.Xml.XmlNode node_fat_max = doc.CreateElement("maxfett");
			((System.Xml.XmlElement)node_fat_max).SetAttribute("visible", ( MaxFettverbrennung1 > -1 || MaxFettverbrennung2 > -1 ).ToString() );
			((System.Xml.XmlElement)node_fat_max).SetAttribute("puls1", this.MaxFettverbrennung1 > -1 ? this.MaxFettverbrennung1.ToString() : "" );
			((System.Xml.XmlElement)node_fat_max).SetAttribute("puls2", this.MaxFettverbrennung2 > -1 ? this.MaxFettverbrennung2.ToString() : "");			
			ret.AppendChild(node_fat_max);

			return ret;
		}

		/// <summary>
		/// Wraps the pulsgrenzen element in "dataitem" and classifies it with ValidData. The value
		/// is "1" when any Recom or GA1 to GA4 lactate or pulse bound is above zero. It is "2" when
		/// none is, but MaxPulse, MaxPulse2 or a MaxFettverbrennung value is. Otherwise it is "0".
		/// For example, a set with only MaxPulse = 190 gives "2", and adding GA2UpperPuls1 = 150
		/// raises it to "1". IAS, IANS and the percentages never change the code.
		/// </summary>
		protected override System.Xml.XmlNode AbstractContentAsXmlNode(EvmeVio.Application.Modules.IModule module, System.Xml.XmlDocument doc, System.Collections.Generic.Dictionary<string,System.Drawing.Image> images)
		{
			System.Xml.XmlNode node_data = doc.CreateElement("dataitem");
			node_data.AppendChild(CreatePulsgrenzenNode(doc, images));

			if ( RecomLowerPuls > 0 || RecomLowerPuls2 > 0 || RecomUpperPuls > 0 || RecomUpperPuls2 > 0 || RecomLowerLak > 0 || RecomUpperLak > 0 ||
				GA1LakL > 0 || GA1LakU > 0 || GA1LowerPuls1 > 0 || GA1LowerPuls2 > 0 || GA1UpperPuls1 > 0 || GA1UpperPuls2 > 0 ||
				GA2LakL > 0 || GA2LakU > 0 || GA2LowerPuls1 > 0 || GA2LowerPuls2 > 0 || GA2UpperPuls1 > 0 || GA2UpperPuls2 > 0 ||
				GA3LakL > 0 || GA3LakU > 0 || GA3LowerPuls1 > 0 || GA3LowerPuls2 > 0 || GA3UpperPuls1 > 0 || GA3UpperPuls2 > 0 ||
				GA4LakL > 0 || GA4LakU > 0 || GA4LowerPuls1 > 0 || GA4LowerPuls2 > 0 || GA4UpperPuls1 > 0 || GA4UpperPuls2 > 0 )
			{
				((System.Xml.XmlElement)node_data).SetAttribute("ValidData", "1");
			}
			else if ( MaxPulse > 0 || MaxPulse2 > 0 || MaxFettverbrennung1 > 0 || MaxFettverbrennung2 > 0 )
			{
				((System.Xml.XmlElement)node_data).SetAttribute("ValidData", "2");
			}
			else
			{
				((System.Xml.XmlElement)node_data).SetAttribute("ValidData", "0");
			}

			return node_data;
		}
	}
}
