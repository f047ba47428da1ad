/*
 * Holds one stored EasyTorque result as per-side fields, tagged with DataField names and types for
 * the database layer. The fields cover left and right maximum force, newton values, norm,
 * percentage, relative force, scale and a raw measurement blob. GetLeftData and GetRightData
 * repackage one side's fields into an EasyTorqueDataSet, turning the blob into a double array on
 * the way. Derived classes inherit the fields, and the XML export yields only an empty element.
 */
using System;
using System.Drawing;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Localization;
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    public abstract class BaseModuleData : AbstractReportModuleData
    {

        #region Member

        /// <summary>
        /// Numeric fields start at -1, so a freshly created record carries -1 in every value that
        /// was never assigned.
        /// </summary>
        [DataField("MaximalKraftL", DataFieldTypes.Double)]
        public double MaximalKraftL = -1;

        [DataField("MaximalNewtonL", DataFieldTypes.Double)]
        public double MaximalNewtonL = -1;

        [DataField("MaximalKraftR", DataFieldTypes.Double)]
        public double MaximalKraftR = -1;

        [DataField("MaximalNewtonR", DataFieldTypes.Double)]
        public double MaximalNewtonR = -1;

        /// <summary>
        /// The blobs are typed object but start as an empty byte array; the getters cast them to
        /// byte[], so any other type stored here makes that cast throw InvalidCastException.
        /// </summary>
        [DataField("MeasurementL", DataFieldTypes.Blob)]
        public object MeasurementL = new byte[0];

        [DataField("MeasurementR", DataFieldTypes.Blob)]
        public object MeasurementR = new byte[0];

        [DataField("NormL", DataFieldTypes.Double)]
        public double NormL = -1;

        [DataField("NormR", DataFieldTypes.Double)]
        public double NormR = -1;

        [DataField("ProzentL", DataFieldTypes.Double)]
        public double ProzentL = -1;

        [DataField("ProzentR", DataFieldTypes.Double)]
        public double ProzentR = -1;

        [DataField("RelativKraftL", DataFieldTypes.Double)]
        public double RelativKraftL = -1;

        [DataField("RelativKraftR", DataFieldTypes.Double)]
        public double RelativKraftR = -1;

        [DataField("SkalaL", DataFieldTypes.Integer)]
        public int SkalaL = -1;

        [DataField("SkalaR", DataFieldTypes.Integer)]
        public int SkalaR = -1;

        /// <summary>
        /// FirstCheck and ReCheck carry no DataField attribute, unlike the fields above.
        /// </summary>
        public double FirstCheck = -1;
        public double ReCheck = -1;
        #endregion

        #region Getter / Setter
        public EasyTorqueDataSet GetLeftData()
        {
            // Arguments are positional: norm, maximum, maximum newton, relative, percent and side.
            // They are followed by a fixed -1 and an Unknown workout status for every record.
            return new EasyTorqueDataSet(NormL, MaximalKraftL, MaximalNewtonL, RelativKraftL, ProzentL, TonusMeasurementSide.Left,
                -1, TonusWorkoutStatus.Unknown, MeasurementDataConverter.ToDoubleArray((byte[])MeasurementL));
        }

        public EasyTorqueDataSet GetRightData()
        {
            return new EasyTorqueDataSet(NormR, MaximalKraftR, MaximalNewtonR, RelativKraftR, ProzentR, TonusMeasurementSide.Right,
                -1, TonusWorkoutStatus.Unknown, MeasurementDataConverter.ToDoubleArray((byte[])MeasurementR));
        }
        #endregion

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, System.Collections.Generic.Dictionary<string, Image> images)
        {
            string imageId = "easytorque.image." + DBId;
            
            return doc.CreateElement("dataitem");
        }
    }
}
