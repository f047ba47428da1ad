/*
 * Defines two records that are persisted through DataTable and DataField attributes: ModuleData
 * holds one set of step-test settings per check, and ModuleDataEntries holds one row per measured
 * step. Both override the same two hooks of AbstractModuleData. On XML export, each returns an
 * empty element named after its table. On import from older data, each looks for the child node
 * module[@id='PWC'] and returns null when it is absent. Otherwise ModuleData yields a single
 * settings record and ModuleDataEntries yields one record per numbered step with a positive pulse,
 * both tied to the check's CheckID.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.Endurance.Stufentest
{
    /// <summary>
    /// Settings record stored in the StufentestProperties table; each field with a DataField
    /// attribute maps to the column named in that attribute, not to the field name.
    /// </summary>
    [DataTable("StufentestProperties")]
    public class ModuleData : AbstractModuleData
    {
        [DataField("AnalysisType", false, DataFieldTypes.Integer)]
        public int AnalysisType = 0; //0=Stufentest, 1=PWC
        [DataField("BorgType", false, DataFieldTypes.Integer)]
        public int BorgType;
        [DataField("DeviceType", false, DataFieldTypes.Integer)]
        public int DeviceType = 0;
        [DataField("PWCType", false, DataFieldTypes.Integer)]
        public int PWCType;
        [DataField("PWCi", false, DataFieldTypes.Boolean)]
        public bool PWCi;
        [DataField("PowerAtStartup", false, DataFieldTypes.Double)]
        public double PowerAtStartup;
        [DataField("PowerIncrement", false, DataFieldTypes.Double)]
        public double PowerIncrement;
        [DataField("PowerUnit", false, DataFieldTypes.Integer)]
        public int PowerUnit = 0;
        [DataField("ShowAsPulseTime", false, DataFieldTypes.Boolean)]
        public bool ShowAsPulseTime;
        [DataField("Collapsed", false, DataFieldTypes.Boolean)]
        public bool Collapsed;
        [DataField("ShowBlutdruck", false, DataFieldTypes.Boolean)]
        public bool ShowBlutdruck;
        [DataField("ShowBorg", false, DataFieldTypes.Boolean)]
        public bool ShowBorg;
        [DataField("ShowFatPercent", false, DataFieldTypes.Boolean)]
        public bool ShowFatPercent;
        [DataField("ShowEnergy", false, DataFieldTypes.Boolean)]
        public bool ShowEnergy;
        [DataField("ShowLaktat", false, DataFieldTypes.Boolean)]
        public bool ShowLaktat;
        [DataField("ShowPWC", false, DataFieldTypes.Boolean)]
        public bool ShowPWC;
        /// <summary>
        /// The column here is SstartWithZero while the field is StartWithZero, so the attribute
        /// string, not the field name, decides which stored column is read and written.
        /// </summary>
        [DataField("SstartWithZero", false, DataFieldTypes.Boolean)]
        public bool StartWithZero;
        [DataField("ShowSpiro", false, DataFieldTypes.Boolean)]
        public bool ShowSpiro;
        [DataField("Stufendauer", false, DataFieldTypes.Integer)]
        public int Stufendauer;
        [DataField("StufendauerDouble", false, DataFieldTypes.Double)]
        public double StufendauerDouble;
        /// <summary>
        /// Defaults to -1 rather than 0, unlike the other integer settings here, and the import
        /// path below never sets it, so imported records keep -1.
        /// </summary>
        [DataField("Trainlevel", false, DataFieldTypes.Integer)]
        public int Trainlevel = -1;
        [DataField("TemplateID", false, DataFieldTypes.Integer)]
        public int TemplateID = 0;
        [DataField("MeasureDataSource", false, DataFieldTypes.Integer)]
        public int MeasureDataSource = 0;

        /// <summary>
        /// Produces only an empty StufentestProperties element; none of the field values, the
        /// module or the images are written into it.
        /// </summary>
        protected override System.Xml.XmlNode AbstractContentAsXmlNode (IModule module, System.Xml.XmlDocument doc, Dictionary<string, System.Drawing.Image> images)
        {
            Auswertung.Controls.Diagramm diag = new Auswertung.Controls.Diagramm ();
            diag.WatcherActive = false;
            return doc.CreateElement ("StufentestProperties");
        }

        protected override AbstractModuleData[] ImportOldEvmeVioData (IModule module, Customer customer, Check check, System.Xml.XmlNode data)
        {
            // Everything is read from the module child whose id is PWC; without it there is
            // nothing to import, and null is returned rather than an empty array.
            System.Xml.XmlNode n = data.SelectSingleNode ("module[@id='PWC']");
            if (n == null) return null;

            ModuleData props = new ModuleData ();
            props.CheckId = check.Internal.CheckID;
            props.DeviceType = 0;
            props.InternalId = ApplicationHelperTools.CreateId ();
            // PowerAtStartup and PowerIncrement are doubles but are filled from integer parses, so
            // imported values are always whole numbers.
            props.PowerAtStartup = ParseImportIntValue ("PWCStartwert", n);
            props.ShowAsPulseTime = false;
            // Data imported from the PWC node is marked as a PWC analysis regardless of which
            // PWCType was stored.
            props.AnalysisType = 1;
            props.PowerIncrement = ParseImportIntValue ("PWCLeistungsstufe", n);
            props.PowerUnit = 0;
            props.PWCType = ParseImportIntValue ("PWCType", n);

            // Maps the imported PWCType onto a template: 130 gives 1, 150 gives 2 and 17 gives 3.
            // Any other value, for example 140, fails all three tests and gives 0.
            props.TemplateID = (props.PWCType == 130 ? 1 : (props.PWCType == 150 ? 2 : (props.PWCType == 17 ? 3 : 0)));

            props.ShowBlutdruck = false;
            props.ShowBorg = false;
            props.ShowLaktat = false;
            props.ShowPWC = true;
            props.ShowSpiro = false;
            props.ShowEnergy = false;
            // Only the integer Stufendauer is filled from PWCZeitProMin; StufendauerDouble,
            // BorgType and Trainlevel keep their field defaults.
            props.Stufendauer = ParseImportIntValue ("PWCZeitProMin", n);

            return new AbstractModuleData[] { props };
        }
    }

    /// <summary>
    /// One measured step of a test, stored in StufentestEntries; rows are tied to a check through
    /// CheckId.
    /// </summary>
    [DataTable("StufentestEntries")]
    public class ModuleDataEntries : AbstractModuleData
    {
        [DataField("Number", false, DataFieldTypes.Integer)]
        public int Number;
        [DataField("Time", false, DataFieldTypes.Integer)]
        public int Time;
        [DataField("StepTime", false, DataFieldTypes.Double)]
        public double StepTime;
        [DataField("Power", false, DataFieldTypes.Double)]
        public double Power;
        [DataField("Puls", false, DataFieldTypes.Integer)]
        public int Puls;
        [DataField("Laktat", false, DataFieldTypes.Double)]
        public double Laktat;
        [DataField("Blutdruck", false, DataFieldTypes.VarChar, 25)]
        public string Blutdruck;
        [DataField("BorgValue", false, DataFieldTypes.Integer)]
        public int BorgValue;
        [DataField("BorgType", false, DataFieldTypes.Integer)]
        public int BorgType;
        [DataField("VO2", false, DataFieldTypes.Double)]
        public double VO2;
        [DataField("VCO2", false, DataFieldTypes.Double)]
        public double VCO2;
        [DataField("FatPercent", false, DataFieldTypes.Double)]
        public double FatPercent;
        [DataField("FatValue", false, DataFieldTypes.Double)]
        public double FatValue;
        [DataField("CarbPercent", false, DataFieldTypes.Double)]
        public double CarbPercent;
        [DataField("CarbValue", false, DataFieldTypes.Double)]
        public double CarbValue;
        [DataField("Energy", false, DataFieldTypes.Double)]
        public double Energy;
        [DataField("RQValue", false, DataFieldTypes.Double)]
        public double RQValue;

        /// <summary>
        /// Like the settings record, this exports an empty element without any field values.
        /// </summary>
        protected override System.Xml.XmlNode AbstractContentAsXmlNode (IModule module, System.Xml.XmlDocument doc, Dictionary<string, System.Drawing.Image> images)
        {
            return doc.CreateElement ("StufentestEntries");
        }

        protected override AbstractModuleData[] ImportOldEvmeVioData (IModule module, Customer customer, Check check, System.Xml.XmlNode data)
        {
            System.Xml.XmlNode n = data.SelectSingleNode ("module[@id='PWC']");
            if (n == null) return null;
            
            // Probes the fixed slots 0 through 13, fourteen in all, in ascending order. The
            // resulting array keeps slot order but leaves out slots without a pulse.
            List<ModuleDataEntries> entries = new List<ModuleDataEntries> ();
            ParseEntry (0, n, entries, check);
            ParseEntry (1, n, entries, check);
            ParseEntry (2, n, entries, check);
            ParseEntry (3, n, entries, check);
            ParseEntry (4, n, entries, check);
            ParseEntry (5, n, entries, check);
            ParseEntry (6, n, entries, check);
            ParseEntry (7, n, entries, check);
            ParseEntry (8, n, entries, check);
            ParseEntry (9, n, entries, check);
            ParseEntry (10, n, entries, check);
            ParseEntry (11, n, entries, check);
            ParseEntry (12, n, entries, check);
            ParseEntry (13, n, entries, check);
            return entries.ToArray ();
        }

        /// <summary>
        /// Builds one entry from the values named PWCPuls, PWCPower and PWCZeit with the slot
        /// number appended, for example PWCPuls3 for slot 3, and adds it to the list shared across
        /// all slot calls.
        /// </summary>
        private void ParseEntry(int no, System.Xml.XmlNode node, List<ModuleDataEntries> entries, Check check)
        {
            int hr = ParseImportIntValue ("PWCPuls"+no.ToString(), node);
            // A pulse of zero or below skips the slot entirely, so no entry is added and its power
            // and time values are never read.
            if (hr <= 0) return;
            
            ModuleDataEntries e = new ModuleDataEntries ();
            e.CheckId = check.Internal.CheckID;
            e.InternalId = ApplicationHelperTools.CreateId ();
            e.Puls = hr;
            e.Power = ParseImportIntValue ("PWCPower"+no.ToString(), node);
            e.StepTime = ParseImportIntValue ("PWCZeit"+no.ToString(), node);
            // Measurements missing from the old data are set to -1 rather than left at 0, and
            // BorgType is set to 0; Number and Time are never set and stay 0.
            e.VCO2 = -1;
            e.VO2 = -1;
            e.Blutdruck = "";
            e.BorgType = 0;
            e.BorgValue = -1;
            e.Laktat = -1;
            entries.Add (e);
        }
    }
}
