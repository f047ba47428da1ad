/*
 * Holds one balance test record and turns it into report output. Measured values all start at -1,
 * which the helper methods treat as "not measured". AbstractContentAsXmlNode writes the stored
 * values to an XML element, along with left/right percentages computed through Calculator, their
 * complements and bad-side codes. It also renders a scale bitmap for each computed percentage into
 * the caller's image dictionary, keyed by ids that the element references. ToReportParameter packs
 * the composite scores and percentages into a BalanceReportData, and CreateAverage averages many
 * of those while skipping -1 entries. GetScaleValue maps a percentage to the 2/1/0 scale level
 * used by both the bitmaps and the report parameter.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.OptionalModules.BalanceTest
{
    /// <summary>
    /// One balance test per instance. Every numeric field defaults to -1, and ReversePercent,
    /// AddMeasured, GetScaleValue and CreateScale all treat exactly -1 as an absent value, so a new
    /// field should keep that default unless those checks are changed with it.
    /// </summary>
    [DataTable("BalanceTest")]
    public class ModuleData : AbstractReportModuleData
    {
        /// <summary>
        /// The combine method is stored as an int behind the CombineMethod property, so its
        /// DataField declares an Integer type. The initial value 1 is whatever BTCombineMethod
        /// member has that number.
        /// </summary>
        [DataField("CombineMethod", false, DataFieldTypes.Integer)]
        public int combineMethodAsInt = 1;
        /// <summary>
        /// Typed view over combineMethodAsInt. Reading and writing both go through a plain cast, so
        /// an out-of-range stored int comes back as an undefined enum value rather than failing.
        /// </summary>
        public BTCombineMethod CombineMethod
        {
            // The cast does no range check. A stored 7 with no matching member still yields
            // (BTCombineMethod)7, which ToString later prints as "7".
            get { return (BTCombineMethod)combineMethodAsInt; }
            // Writes back the enum's underlying number, which is the value that is stored.
            set { combineMethodAsInt = (int)value; }
        }

        /// <summary>
        /// Eight stored side-difference values, one per key PM, AN, PL, ME, SL, IL, AL and BL. They
        /// are written to the XML element unchanged. The *Percent attributes and the report
        /// parameter do not read these fields; they recompute their figures from the reach
        /// distances and the arm and leg lengths.
        /// </summary>
        [DataField("SeitendifferenzPM", false, DataFieldTypes.Double)]
        public double SeitendifferenzPM = -1;
        [DataField("SeitendifferenzAN", false, DataFieldTypes.Double)]
        public double SeitendifferenzAN = -1;
        [DataField("SeitendifferenzPL", false, DataFieldTypes.Double)]
        public double SeitendifferenzPL = -1;
        [DataField("SeitendifferenzME", false, DataFieldTypes.Double)]
        public double SeitendifferenzME = -1;
        [DataField("SeitendifferenzSL", false, DataFieldTypes.Double)]
        public double SeitendifferenzSL = -1;
        [DataField("SeitendifferenzIL", false, DataFieldTypes.Double)]
        public double SeitendifferenzIL = -1;
        [DataField("SeitendifferenzAL", false, DataFieldTypes.Double)]
        public double SeitendifferenzAL = -1;
        [DataField("SeitendifferenzBL", false, DataFieldTypes.Double)]
        public double SeitendifferenzBL = -1;

        /// <summary>
        /// Left and right reach distance for each of the six keys PM, AN, PL, ME, SL and IL. Each
        /// Left/Right pair goes through Calculator.SeitendifferenzInProzent to produce that key's
        /// percentage, complement, bad side and scale image.
        /// </summary>
        [DataField("ReachDistancePMLeft", false, DataFieldTypes.Double)]
        public double ReachDistancePMLeft = -1;
        [DataField("ReachDistanceANLeft", false, DataFieldTypes.Double)]
        public double ReachDistanceANLeft = -1;
        [DataField("ReachDistancePLLeft", false, DataFieldTypes.Double)]
        public double ReachDistancePLLeft = -1;
        [DataField("ReachDistanceMELeft", false, DataFieldTypes.Double)]
        public double ReachDistanceMELeft = -1;
        [DataField("ReachDistanceSLLeft", false, DataFieldTypes.Double)]
        public double ReachDistanceSLLeft = -1;
        [DataField("ReachDistanceILLeft", false, DataFieldTypes.Double)]
        public double ReachDistanceILLeft = -1;
        [DataField("ReachDistancePMRight", false, DataFieldTypes.Double)]
        public double ReachDistancePMRight = -1;
        [DataField("ReachDistanceANRight", false, DataFieldTypes.Double)]
        public double ReachDistanceANRight = -1;
        [DataField("ReachDistancePLRight", false, DataFieldTypes.Double)]
        public double ReachDistancePLRight = -1;
        [DataField("ReachDistanceMERight", false, DataFieldTypes.Double)]
        public double ReachDistanceMERight = -1;
        [DataField("ReachDistanceSLRight", false, DataFieldTypes.Double)]
        public double ReachDistanceSLRight = -1;
        [DataField("ReachDistanceILRight", false, DataFieldTypes.Double)]
        public double ReachDistanceILRight = -1;

        /// <summary>
        /// Left and right arm and leg lengths. The ArmlaengeL/R and BeinlaengeL/R pairs feed the AL
        /// and BL percentages the same way the reach distance pairs feed the other six keys.
        /// </summary>
        [DataField("ArmlaengeL", false, DataFieldTypes.Double)]
        public double ArmlaengeL = -1;
        [DataField("ArmlaengeR", false, DataFieldTypes.Double)]
        public double ArmlaengeR = -1;
        [DataField("BeinlaengeL", false, DataFieldTypes.Double)]
        public double BeinlaengeL = -1;
        [DataField("BeinlaengeR", false, DataFieldTypes.Double)]
        public double BeinlaengeR = -1;
        /// <summary>
        /// Four composite scores. Any one above 0 marks the XML element with ValidData "1".
        /// CompositeScoreObenLinks alone decides whether ToReportParameter produces a parameter:
        /// when it is below 0, no parameter is built.
        /// </summary>
        [DataField("CompositeScoreObenLinks", false, DataFieldTypes.Double)]
        public double CompositeScoreObenLinks = -1;
        [DataField("CompositeScoreObenRechts", false, DataFieldTypes.Double)]
        public double CompositeScoreObenRechts = -1;
        [DataField("CompositeScoreUntenLinks", false, DataFieldTypes.Double)]
        public double CompositeScoreUntenLinks = -1;
        [DataField("CompositeScoreUntenRechts", false, DataFieldTypes.Double)]
        public double CompositeScoreUntenRechts = -1;

        /// <summary>
        /// Six numbered values per key and side for the keys PM, AN, PL, ME, SL and IL, 72 fields
        /// in all, each starting at -1 like the summary fields above.
        /// </summary>
        [DataField("MeasurementPM1L", false, DataFieldTypes.Double)] public double MeasurementPM1L = -1;
        [DataField("MeasurementPM2L", false, DataFieldTypes.Double)] public double MeasurementPM2L = -1;
        [DataField("MeasurementPM3L", false, DataFieldTypes.Double)] public double MeasurementPM3L = -1;
        [DataField("MeasurementPM4L", false, DataFieldTypes.Double)] public double MeasurementPM4L = -1;
        [DataField("MeasurementPM5L", false, DataFieldTypes.Double)] public double MeasurementPM5L = -1;
        [DataField("MeasurementPM6L", false, DataFieldTypes.Double)] public double MeasurementPM6L = -1;
        [DataField("MeasurementPM1R", false, DataFieldTypes.Double)] public double MeasurementPM1R = -1;
        [DataField("MeasurementPM2R", false, DataFieldTypes.Double)] public double MeasurementPM2R = -1;
        [DataField("MeasurementPM3R", false, DataFieldTypes.Double)] public double MeasurementPM3R = -1;
        [DataField("MeasurementPM4R", false, DataFieldTypes.Double)] public double MeasurementPM4R = -1;
        [DataField("MeasurementPM5R", false, DataFieldTypes.Double)] public double MeasurementPM5R = -1;
        [DataField("MeasurementPM6R", false, DataFieldTypes.Double)] public double MeasurementPM6R = -1;
        [DataField("MeasurementAN1L", false, DataFieldTypes.Double)] public double MeasurementAN1L = -1;
        [DataField("MeasurementAN2L", false, DataFieldTypes.Double)] public double MeasurementAN2L = -1;
        [DataField("MeasurementAN3L", false, DataFieldTypes.Double)] public double MeasurementAN3L = -1;
        [DataField("MeasurementAN4L", false, DataFieldTypes.Double)] public double MeasurementAN4L = -1;
        [DataField("MeasurementAN5L", false, DataFieldTypes.Double)] public double MeasurementAN5L = -1;
        [DataField("MeasurementAN6L", false, DataFieldTypes.Double)] public double MeasurementAN6L = -1;
        [DataField("MeasurementAN1R", false, DataFieldTypes.Double)] public double MeasurementAN1R = -1;
        [DataField("MeasurementAN2R", false, DataFieldTypes.Double)] public double MeasurementAN2R = -1;
        [DataField("MeasurementAN3R", false, DataFieldTypes.Double)] public double MeasurementAN3R = -1;
        [DataField("MeasurementAN4R", false, DataFieldTypes.Double)] public double MeasurementAN4R = -1;
        [DataField("MeasurementAN5R", false, DataFieldTypes.Double)] public double MeasurementAN5R = -1;
        [DataField("MeasurementAN6R", false, DataFieldTypes.Double)] public double MeasurementAN6R = -1;
        [DataField("MeasurementPL1L", false, DataFieldTypes.Double)] public double MeasurementPL1L = -1;
        [DataField("MeasurementPL2L", false, DataFieldTypes.Double)] public double MeasurementPL2L = -1;
        [DataField("MeasurementPL3L", false, DataFieldTypes.Double)] public double MeasurementPL3L = -1;
        [DataField("MeasurementPL4L", false, DataFieldTypes.Double)] public double MeasurementPL4L = -1;
        [DataField("MeasurementPL5L", false, DataFieldTypes.Double)] public double MeasurementPL5L = -1;
        [DataField("MeasurementPL6L", false, DataFieldTypes.Double)] public double MeasurementPL6L = -1;
        [DataField("MeasurementPL1R", false, DataFieldTypes.Double)] public double MeasurementPL1R = -1;
        [DataField("MeasurementPL2R", false, DataFieldTypes.Double)] public double MeasurementPL2R = -1;
        [DataField("MeasurementPL3R", false, DataFieldTypes.Double)] public double MeasurementPL3R = -1;
        [DataField("MeasurementPL4R", false, DataFieldTypes.Double)] public double MeasurementPL4R = -1;
        [DataField("MeasurementPL5R", false, DataFieldTypes.Double)] public double MeasurementPL5R = -1;
        [DataField("MeasurementPL6R", false, DataFieldTypes.Double)] public double MeasurementPL6R = -1;
        [DataField("MeasurementME1L", false, DataFieldTypes.Double)] public double MeasurementME1L = -1;
        [DataField("MeasurementME2L", false, DataFieldTypes.Double)] public double MeasurementME2L = -1;
        [DataField("MeasurementME3L", false, DataFieldTypes.Double)] public double MeasurementME3L = -1;
        [DataField("MeasurementME4L", false, DataFieldTypes.Double)] public double MeasurementME4L = -1;
        [DataField("MeasurementME5L", false, DataFieldTypes.Double)] public double MeasurementME5L = -1;
        [DataField("MeasurementME6L", false, DataFieldTypes.Double)] public double MeasurementME6L = -1;
        [DataField("MeasurementME1R", false, DataFieldTypes.Double)] public double MeasurementME1R = -1;
        [DataField("MeasurementME2R", false, DataFieldTypes.Double)] public double MeasurementME2R = -1;
        [DataField("MeasurementME3R", false, DataFieldTypes.Double)] public double MeasurementME3R = -1;
        [DataField("MeasurementME4R", false, DataFieldTypes.Double)] public double MeasurementME4R = -1;
        [DataField("MeasurementME5R", false, DataFieldTypes.Double)] public double MeasurementME5R = -1;
        [DataField("MeasurementME6R", false, DataFieldTypes.Double)] public double MeasurementME6R = -1;
        [DataField("MeasurementSL1L", false, DataFieldTypes.Double)] public double MeasurementSL1L = -1;
        [DataField("MeasurementSL2L", false, DataFieldTypes.Double)] public double MeasurementSL2L = -1;
        [DataField("MeasurementSL3L", false, DataFieldTypes.Double)] public double MeasurementSL3L = -1;
        [DataField("MeasurementSL4L", false, DataFieldTypes.Double)] public double MeasurementSL4L = -1;
        [DataField("MeasurementSL5L", false, DataFieldTypes.Double)] public double MeasurementSL5L = -1;
        [DataField("MeasurementSL6L", false, DataFieldTypes.Double)] public double MeasurementSL6L = -1;
        [DataField("MeasurementSL1R", false, DataFieldTypes.Double)] public double MeasurementSL1R = -1;
        [DataField("MeasurementSL2R", false, DataFieldTypes.Double)] public double MeasurementSL2R = -1;
        [DataField("MeasurementSL3R", false, DataFieldTypes.Double)] public double MeasurementSL3R = -1;
        [DataField("MeasurementSL4R", false, DataFieldTypes.Double)] public double MeasurementSL4R = -1;
        [DataField("MeasurementSL5R", false, DataFieldTypes.Double)] public double MeasurementSL5R = -1;
        [DataField("MeasurementSL6R", false, DataFieldTypes.Double)] public double MeasurementSL6R = -1;
        [DataField("MeasurementIL1L", false, DataFieldTypes.Double)] public double MeasurementIL1L = -1;
        [DataField("MeasurementIL2L", false, DataFieldTypes.Double)] public double MeasurementIL2L = -1;
        [DataField("MeasurementIL3L", false, DataFieldTypes.Double)] public double MeasurementIL3L = -1;
        [DataField("MeasurementIL4L", false, DataFieldTypes.Double)] public double MeasurementIL4L = -1;
        [DataField("MeasurementIL5L", false, DataFieldTypes.Double)] public double MeasurementIL5L = -1;
        [DataField("MeasurementIL6L", false, DataFieldTypes.Double)] public double MeasurementIL6L = -1;
        [DataField("MeasurementIL1R", false, DataFieldTypes.Double)] public double MeasurementIL1R = -1;
        [DataField("MeasurementIL2R", false, DataFieldTypes.Double)] public double MeasurementIL2R = -1;
        [DataField("MeasurementIL3R", false, DataFieldTypes.Double)] public double MeasurementIL3R = -1;
        [DataField("MeasurementIL4R", false, DataFieldTypes.Double)] public double MeasurementIL4R = -1;
        [DataField("MeasurementIL5R", false, DataFieldTypes.Double)] public double MeasurementIL5R = -1;
        [DataField("MeasurementIL6R", false, DataFieldTypes.Double)] public double MeasurementIL6R = -1;

        /// <summary>
        /// Builds a detached "dataitem" element and, as a side effect, adds a bitmap to images for
        /// each computed percentage that is not -1. The element comes from doc.CreateElement and is
        /// returned without being appended, so inserting it into the document is left to the
        /// caller. The same images dictionary must not already hold this record's scale keys,
        /// because Dictionary.Add throws on a duplicate key.
        /// </summary>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, System.Collections.Generic.Dictionary<string, Image> images)
        {
            // The keys end in DBId so that several records can share one images dictionary. For a
            // DBId of 42, the PM key is "balancetest.scalePM.42". The same strings are written as
            // attributes below and used as dictionary keys in CreateScale, so a report can pair
            // each attribute with its image.
            var scaleId = "balancetest.image." + DBId;
            var scalePMId = "balancetest.scalePM." + DBId;
            var scaleANId = "balancetest.scaleAN." + DBId;
            var scalePLId = "balancetest.scalePL." + DBId;
            var scaleMEId = "balancetest.scaleME." + DBId;
            var scaleSLId = "balancetest.scaleSL." + DBId;
            var scaleILId = "balancetest.scaleIL." + DBId;
            var scaleALId = "balancetest.scaleAL." + DBId;
            var scaleBLId = "balancetest.scaleBL." + DBId;

            // ValidData is chosen in order: "1" when any composite score is above 0, otherwise "2"
            // when any of the six reach-based stored differences (AL and BL are not checked) is
            // above 0, otherwise "0". For example, all composites at -1 and SeitendifferenzAN = 3
            // gives "2"; a composite of 55 gives "1" whatever the differences hold.
            var node = doc.CreateElement("dataitem");
            if (CompositeScoreObenLinks > 0 || CompositeScoreObenRechts > 0 || CompositeScoreUntenLinks > 0 || CompositeScoreUntenRechts > 0)
                node.SetAttribute("ValidData", "1");
            else if (SeitendifferenzAN > 0 || SeitendifferenzPM > 0 || SeitendifferenzPL > 0 || SeitendifferenzME > 0 || SeitendifferenzSL > 0 || SeitendifferenzIL > 0)
                node.SetAttribute("ValidData", "2");
            else node.SetAttribute("ValidData", "0");

            // Every number is formatted with "0.0", one decimal place, using the current culture.
            // So 12.34 becomes "12.3" or "12,3" depending on the culture's decimal separator, and
            // an unset -1 appears as "-1.0" rather than being omitted.
            node.SetAttribute("CompositeScoreObenLinks", (CompositeScoreObenLinks.ToString("0.0")));
            node.SetAttribute("CompositeScoreObenRechts", (CompositeScoreObenRechts.ToString("0.0")));
            node.SetAttribute("CompositeScoreUntenLinks", (CompositeScoreUntenLinks.ToString("0.0")));
            node.SetAttribute("CompositeScoreUntenRechts", (CompositeScoreUntenRechts.ToString("0.0")));

            // The lengths are written in right-then-left order. Attribute order has no meaning
            // here, because the values are looked up by name.
            node.SetAttribute("BeinlaengeR", (BeinlaengeR.ToString("0.0")));
            node.SetAttribute("BeinlaengeL", (BeinlaengeL.ToString("0.0")));
            node.SetAttribute("ArmlaengeR", (ArmlaengeR.ToString("0.0")));
            node.SetAttribute("ArmlaengeL", (ArmlaengeL.ToString("0.0")));

            // These eight attributes copy the stored fields as they are. The *Percent attributes
            // that follow are computed from the measured pairs instead, so the two sets can
            // disagree.
            node.SetAttribute("SeitendifferenzPM", SeitendifferenzPM.ToString("0.0"));
            node.SetAttribute("SeitendifferenzAN", SeitendifferenzAN.ToString("0.0"));
            node.SetAttribute("SeitendifferenzPL", SeitendifferenzPL.ToString("0.0"));
            node.SetAttribute("SeitendifferenzME", SeitendifferenzME.ToString("0.0"));
            node.SetAttribute("SeitendifferenzSL", SeitendifferenzSL.ToString("0.0"));
            node.SetAttribute("SeitendifferenzIL", SeitendifferenzIL.ToString("0.0"));
            node.SetAttribute("SeitendifferenzAL", SeitendifferenzAL.ToString("0.0"));
            node.SetAttribute("SeitendifferenzBL", SeitendifferenzBL.ToString("0.0"));

            // One out variable is reused by every Calculator call. It is overwritten on each call,
            // so it holds the bad side only for the most recent pair.
            BadSide badSide;
            // Percent attributes for all eight pairs. The bad side from these calls is discarded,
            // because each pair is computed again below where it is needed.
            node.SetAttribute("SeitendifferenzPMPercent", Calculator.SeitendifferenzInProzent(ReachDistancePMLeft, ReachDistancePMRight, out badSide).ToString("0.0"));
            node.SetAttribute("SeitendifferenzANPercent", Calculator.SeitendifferenzInProzent(ReachDistanceANLeft, ReachDistanceANRight, out badSide).ToString("0.0"));
            node.SetAttribute("SeitendifferenzPLPercent", Calculator.SeitendifferenzInProzent(ReachDistancePLLeft, ReachDistancePLRight, out badSide).ToString("0.0"));
            node.SetAttribute("SeitendifferenzMEPercent", Calculator.SeitendifferenzInProzent(ReachDistanceMELeft, ReachDistanceMERight, out badSide).ToString("0.0"));
            node.SetAttribute("SeitendifferenzSLPercent", Calculator.SeitendifferenzInProzent(ReachDistanceSLLeft, ReachDistanceSLRight, out badSide).ToString("0.0"));
            node.SetAttribute("SeitendifferenzILPercent", Calculator.SeitendifferenzInProzent(ReachDistanceILLeft, ReachDistanceILRight, out badSide).ToString("0.0"));
            node.SetAttribute("SeitendifferenzALPercent", Calculator.SeitendifferenzInProzent(ArmlaengeL, ArmlaengeR, out badSide).ToString("0.0"));
            node.SetAttribute("SeitendifferenzBLPercent", Calculator.SeitendifferenzInProzent(BeinlaengeL, BeinlaengeR, out badSide).ToString("0.0"));

            // Each LSI attribute is 100 minus the pair's percentage, with -1 kept as -1 by
            // ReversePercent. For example, a percentage of 12.5 gives "87.5".
            node.SetAttribute("LSIPM", (ReversePercent(Calculator.SeitendifferenzInProzent(ReachDistancePMLeft, ReachDistancePMRight, out badSide)).ToString("0.0")));
            // The BadSide attribute must be written straight after its own LSI call. If another
            // Calculator call ran in between, badSide would belong to that other pair. The enum is
            // written as its number.
            node.SetAttribute("BadSidePM", (((int)badSide).ToString()));
            node.SetAttribute("LSIAN", (ReversePercent(Calculator.SeitendifferenzInProzent(ReachDistanceANLeft, ReachDistanceANRight, out badSide)).ToString("0.0")));
            node.SetAttribute("BadSideAN", (((int)badSide).ToString()));
            node.SetAttribute("LSIPL", (ReversePercent(Calculator.SeitendifferenzInProzent(ReachDistancePLLeft, ReachDistancePLRight, out badSide)).ToString("0.0")));
            node.SetAttribute("BadSidePL", (((int)badSide).ToString()));
            node.SetAttribute("LSIME", (ReversePercent(Calculator.SeitendifferenzInProzent(ReachDistanceMELeft, ReachDistanceMERight, out badSide)).ToString("0.0")));
            node.SetAttribute("BadSideME", (((int)badSide).ToString()));
            node.SetAttribute("LSISL", (ReversePercent(Calculator.SeitendifferenzInProzent(ReachDistanceSLLeft, ReachDistanceSLRight, out badSide)).ToString("0.0")));
            node.SetAttribute("BadSideSL", (((int)badSide).ToString()));
            node.SetAttribute("LSIIL", (ReversePercent(Calculator.SeitendifferenzInProzent(ReachDistanceILLeft, ReachDistanceILRight, out badSide)).ToString("0.0")));
            node.SetAttribute("BadSideIL", (((int)badSide).ToString()));
            node.SetAttribute("LSIAL", (ReversePercent(Calculator.SeitendifferenzInProzent(ArmlaengeL, ArmlaengeR, out badSide)).ToString("0.0")));
            node.SetAttribute("BadSideAL", (((int)badSide).ToString()));
            node.SetAttribute("LSIBL", (ReversePercent(Calculator.SeitendifferenzInProzent(BeinlaengeL, BeinlaengeR, out badSide)).ToString("0.0")));
            node.SetAttribute("BadSideBL", (((int)badSide).ToString()));

            // Raw reach distances, left side first and then right, under the same names as the
            // fields.
            node.SetAttribute("ReachDistancePMLeft", (ReachDistancePMLeft.ToString("0.0")));
            node.SetAttribute("ReachDistanceANLeft", (ReachDistanceANLeft.ToString("0.0")));
            node.SetAttribute("ReachDistancePLLeft", (ReachDistancePLLeft.ToString("0.0")));
            node.SetAttribute("ReachDistanceMELeft", (ReachDistanceMELeft.ToString("0.0")));
            node.SetAttribute("ReachDistanceSLLeft", (ReachDistanceSLLeft.ToString("0.0")));
            node.SetAttribute("ReachDistanceILLeft", (ReachDistanceILLeft.ToString("0.0")));
            node.SetAttribute("ReachDistancePMRight", (ReachDistancePMRight.ToString("0.0")));
            node.SetAttribute("ReachDistanceANRight", (ReachDistanceANRight.ToString("0.0")));
            node.SetAttribute("ReachDistancePLRight", (ReachDistancePLRight.ToString("0.0")));
            node.SetAttribute("ReachDistanceMERight", (ReachDistanceMERight.ToString("0.0")));
            node.SetAttribute("ReachDistanceSLRight", (ReachDistanceSLRight.ToString("0.0")));
            node.SetAttribute("ReachDistanceILRight", (ReachDistanceILRight.ToString("0.0")));
            // Written as the enum member name, or as the bare number if combineMethodAsInt matches
            // no defined member.
            node.SetAttribute("Rechenmethode", CombineMethod.ToString());


            //add scale reference ids
            node.SetAttribute("scaleId", scaleId);
            // The references use the same id strings as the image keys. A reader of the element
            // finds each scale through these attributes, and an image for a key exists only when
            // that pair's percentage was not -1.
            node.SetAttribute("scalePM", scalePMId);
            node.SetAttribute("scaleAN", scaleANId);
            node.SetAttribute("scalePL", scalePLId);
            node.SetAttribute("scaleME", scaleMEId);
            node.SetAttribute("scaleSL", scaleSLId);
            node.SetAttribute("scaleIL", scaleILId);
            node.SetAttribute("scaleAL", scaleALId);
            node.SetAttribute("scaleBL", scaleBLId);


            

            // Each pair is recomputed once more to render its scale. CreateScale skips a value of
            // -1, so a pair whose percentage comes back as -1 produces no image, while its scale
            // attribute above is still set.
            CreateScale(Calculator.SeitendifferenzInProzent(ReachDistancePMLeft, ReachDistancePMRight, out badSide), scalePMId, images);
            CreateScale(Calculator.SeitendifferenzInProzent(ReachDistanceANLeft, ReachDistanceANRight, out badSide), scaleANId, images);
            CreateScale(Calculator.SeitendifferenzInProzent(ReachDistancePLLeft, ReachDistancePLRight, out badSide), scalePLId, images);
            CreateScale(Calculator.SeitendifferenzInProzent(ReachDistanceMELeft, ReachDistanceMERight, out badSide), scaleMEId, images);
            CreateScale(Calculator.SeitendifferenzInProzent(ReachDistanceSLLeft, ReachDistanceSLRight, out badSide), scaleSLId, images);
            CreateScale(Calculator.SeitendifferenzInProzent(ReachDistanceILLeft, ReachDistanceILRight, out badSide), scaleILId, images);
            CreateScale(Calculator.SeitendifferenzInProzent(ArmlaengeL, ArmlaengeR, out badSide), scaleALId, images);
            CreateScale(Calculator.SeitendifferenzInProzent(BeinlaengeL, BeinlaengeR, out badSide), scaleBLId, images);


            // The element carries only attributes and no child nodes.
            return node;
        }

        /// <summary>
        /// Returns the complement of a percentage, for example 30 → 70. -1 is passed through
        /// unchanged so the no-value marker survives into the LSI attributes.
        /// </summary>
        private double ReversePercent(double v)
        {
            // Exact comparison with -1 is used because -1 is a value assigned directly as the
            // marker, not the result of arithmetic.
            if (v == -1)
            {
                return -1;
            }

            return 100 - v;
        }

        /// <summary>
        /// Adds v to the running sum and count unless it is the -1 marker. For example, the values
        /// 20, -1 and 30 leave sum 50 and n 2.
        /// </summary>
        private static void AddMeasured(ref double sum, ref int n, double v)
        {
            // Only exactly -1 is skipped. Any other value, including other negatives, is counted.
            if (v == -1) return;
            sum += v;
            n++;
        }

        /// <summary>
        /// Turns a sum and count from AddMeasured into a rounded mean, or -1 when nothing was
        /// counted.
        /// </summary>
        private static double AverageOfMeasured(double sum, int n)
        {
            // When every entry lacked the value, n is 0. Returning -1 avoids dividing by zero and
            // keeps the no-value marker.
            if (n == 0) return -1;
            // Math.Round with 0 digits uses its default banker's rounding: 50 / 4 = 12.5 rounds to
            // 12, and 13.5 rounds to 14. Averages therefore have no decimals.
            return Math.Round(sum / n, 0);
        }

        /// <summary>
        /// Averages the composite scores and the eight percentages across report parameters. Each
        /// parameter's Parameter must be a BalanceReportData, because the explicit cast below
        /// throws InvalidCastException for any other type.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            // With no parameters the method returns the integer 0, not a BalanceReportData, so
            // callers get a different result type for an empty input.
            if (parameter.Length == 0) return 0;

            // One sum and one count per averaged value, since each value can be missing in a
            // different set of entries. The stored reach distances and lengths are not averaged;
            // only the derived percentages are.
            double aggrOL = 0;
            double aggrOR = 0;
            double aggrUL = 0;
            double aggrUR = 0;
            double aggrSDAL = 0;
            double aggrSDAN = 0;
            double aggrSDBL = 0;
            double aggrSDIL = 0;
            double aggrSDME = 0;
            double aggrSDPL = 0;
            double aggrSDPM = 0;
            double aggrSDSL = 0;
            // The counts start at 0. AverageOfMeasured relies on that to return -1 for a value
            // that no entry supplied.
            int nOL = 0, nOR = 0, nUL = 0, nUR = 0, nSDAL = 0, nSDAN = 0, nSDBL = 0, nSDIL = 0, nSDME = 0, nSDPL = 0, nSDPM = 0, nSDSL = 0;

            // A -1 "no value" in an entry is left out of that value's sum and count, so each
            // value is averaged only over the entries that have it.
            foreach (BalanceReportData reportData in parameter.Select((param) => (BalanceReportData)param.Parameter))
            {
                // Three entries with CompositeScoreObenLinks 40, -1 and 50 give aggrOL = 90 and
                // nOL = 2, which averages to 45.
                AddMeasured(ref aggrOL, ref nOL, reportData.CompositeScoreObenLinks);
                AddMeasured(ref aggrOR, ref nOR, reportData.CompositeScoreObenRechts);
                AddMeasured(ref aggrUL, ref nUL, reportData.CompositeScoreUntenLinks);
                AddMeasured(ref aggrUR, ref nUR, reportData.CompositeScoreUntenRechts);
                AddMeasured(ref aggrSDAL, ref nSDAL, reportData.SeitendifferenzALPercent);
                AddMeasured(ref aggrSDAN, ref nSDAN, reportData.SeitendifferenzANPercent);
                AddMeasured(ref aggrSDBL, ref nSDBL, reportData.SeitendifferenzBLPercent);
                AddMeasured(ref aggrSDIL, ref nSDIL, reportData.SeitendifferenzILPercent);
                AddMeasured(ref aggrSDME, ref nSDME, reportData.SeitendifferenzMEPercent);
                AddMeasured(ref aggrSDPL, ref nSDPL, reportData.SeitendifferenzPLPercent);
                AddMeasured(ref aggrSDPM, ref nSDPM, reportData.SeitendifferenzPMPercent);
                AddMeasured(ref aggrSDSL, ref nSDSL, reportData.SeitendifferenzSLPercent);
            }
            // parameter.Length is the total number of entries. The averages divide by the
            // per-value counts instead, so entries with -1 do not pull a mean toward zero.
            int count = parameter.Length;
            // Only the composite scores and the Percent fields are filled in. Any other member of
            // the new BalanceReportData keeps its type's default.
            return new BalanceReportData()
            {
                CompositeScoreObenLinks = AverageOfMeasured(aggrOL, nOL),
                CompositeScoreObenRechts = AverageOfMeasured(aggrOR, nOR),
                CompositeScoreUntenLinks = AverageOfMeasured(aggrUL, nUL),
                CompositeScoreUntenRechts = AverageOfMeasured(aggrUR, nUR),
                SeitendifferenzALPercent = AverageOfMeasured(aggrSDAL, nSDAL),
                SeitendifferenzANPercent = AverageOfMeasured(aggrSDAN, nSDAN),
                SeitendifferenzBLPercent = AverageOfMeasured(aggrSDBL, nSDBL),
                SeitendifferenzILPercent = AverageOfMeasured(aggrSDIL, nSDIL),
                SeitendifferenzMEPercent = AverageOfMeasured(aggrSDME, nSDME),
                SeitendifferenzPLPercent = AverageOfMeasured(aggrSDPL, nSDPL),
                SeitendifferenzPMPercent = AverageOfMeasured(aggrSDPM, nSDPM),
                SeitendifferenzSLPercent = AverageOfMeasured(aggrSDSL, nSDSL),
            };
        }

        /// <summary>
        /// The report-level scale uses the same scale type as the per-record bitmaps, and no value
        /// is given.
        /// </summary>
        public override IScale CreateReportScale()
        {
            return new ScaleRenderer(GetScaleType());
        }

        /// <summary>
        /// Turns this record into one report data point, dated by the related check. The scale
        /// value attached to it comes from the AN percentage only.
        /// </summary>
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // A missing or deleted check gives no data point.
            if (relatedCheck == null || relatedCheck.IsDeleted) return null;
            // The bad side is not used here; it is discarded after each call.
            BadSide badSide;
            // All eight percentages are computed before the composite check below, so a record
            // whose CompositeScoreObenLinks is below 0 still runs these calculations and then
            // returns null.
            double seitendifferenzPM = Calculator.SeitendifferenzInProzent(ReachDistancePMLeft, ReachDistancePMRight, out badSide);
            double seitendifferenzAN = Calculator.SeitendifferenzInProzent(ReachDistanceANLeft, ReachDistanceANRight, out badSide);
            double seitendifferenzPL = Calculator.SeitendifferenzInProzent(ReachDistancePLLeft, ReachDistancePLRight, out badSide);
            double seitendifferenzME = Calculator.SeitendifferenzInProzent(ReachDistanceMELeft, ReachDistanceMERight, out badSide);
            double seitendifferenzSL = Calculator.SeitendifferenzInProzent(ReachDistanceSLLeft, ReachDistanceSLRight, out badSide);
            double seitendifferenzIL = Calculator.SeitendifferenzInProzent(ReachDistanceILLeft, ReachDistanceILRight, out badSide);
            double seitendifferenzAL = Calculator.SeitendifferenzInProzent(ArmlaengeL, ArmlaengeR, out badSide);
            double seitendifferenzBL = Calculator.SeitendifferenzInProzent(BeinlaengeL, BeinlaengeR, out badSide);

            // A record whose CompositeScoreObenLinks is still -1, or any other negative value, is
            // left out of reports entirely, even if its reach distances are filled in.
            if (CompositeScoreObenLinks < 0 || relatedCheck == null) { return null; }

            // The parameter is keyed by InternalId and uses the check date as its date. Its last
            // argument is the AN percentage mapped by GetScaleValue, so a -1 AN percentage gives a
            // scale value of -1.
            return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(BalanceReportData), new BalanceReportData
            {
                CompositeScoreObenLinks = CompositeScoreObenLinks,
                CompositeScoreObenRechts = CompositeScoreObenRechts,
                CompositeScoreUntenLinks = CompositeScoreUntenLinks,
                CompositeScoreUntenRechts = CompositeScoreUntenRechts,
                SeitendifferenzALPercent = seitendifferenzAL,
                SeitendifferenzANPercent = seitendifferenzAN,
                SeitendifferenzBLPercent = seitendifferenzBL,
                SeitendifferenzILPercent = seitendifferenzIL,
                SeitendifferenzMEPercent = seitendifferenzME,
                SeitendifferenzPLPercent = seitendifferenzPL,
                SeitendifferenzPMPercent = seitendifferenzPM,
                SeitendifferenzSLPercent = seitendifferenzSL
            }, GetScaleValue(seitendifferenzAN));
        }

        /// <summary>
        /// Single source of the scale type, shared by CreateReportScale and CreateScale so the
        /// report scale and the rendered bitmaps use the same colour scheme.
        /// </summary>
        protected ScaleType GetScaleType()
        {
            return ScaleType.RedYellowGreen;
        }

        /// <summary>
        /// Maps a percentage to a scale level with strict upper bounds: 9.9 gives 2, 10 and 19.99
        /// give 1, 20 and above give 0. Exactly -1 gives -1 so that a missing value is not placed
        /// on the scale.
        /// </summary>
        public int GetScaleValue(double seitendifferenzInProzent)
        {
            // This must run before the threshold tests, because -1 is below 10 and would otherwise
            // be reported as level 2.
            if (seitendifferenzInProzent == -1) return -1;
            // Values from -1 up to but not including 10 fall here, other than -1 itself.
            if (seitendifferenzInProzent < 10.0) return 2;
            // Level 1 covers 10 inclusive up to 20 exclusive, and anything from 20 up falls
            // through to 0.
            if (seitendifferenzInProzent < 20.0) return 1;
            return 0;
        }

        /// <summary>
        /// Renders one scale bitmap for a percentage and adds it to images under scaleId. Nothing
        /// is added when the value is -1 or lower.
        /// </summary>
        void CreateScale(double value, string scaleId, System.Collections.Generic.Dictionary<string, Image> images)
        {
            // "> -1" excludes the marker as well as any value below it, so -1.5 also produces no
            // image.
            if (value > -1)
            {
                // This renderer gets the level from GetScaleValue, unlike the one in
                // CreateReportScale, which is created without a value.
                var scale = new ScaleRenderer(GetScaleType(), GetScaleValue(value));

                // A 900×60 bitmap. Its ownership passes to the images dictionary on Add; this
                // method does not dispose it.
                Image img = new Bitmap(900, 60);

                // The Graphics object draws onto img and is disposed before the bitmap is handed
                // over, so every drawing call must come before the Dispose line.
                var g = Graphics.FromImage(img);
                g.Clear(Color.White);
                // The layout box is a third of the bitmap in each direction (300×20) at the
                // top-left corner. The factor 3 passed to the render calls below matches that
                // ratio.
                var imgBox = new Rectangle(0, 0, img.Width / 3, img.Height / 3);

                // RenderScale draws the scale and returns the area that RenderValue then uses to
                // place the value marker. The marker can only be drawn after the scale exists,
                // which fixes the order of these two calls.
                var imgWithScale = scale.RenderScale(g, imgBox, true, 255, 3);
                scale.RenderValue(g, imgWithScale, 255, 3);

                // Disposed before Add so the drawing surface is released while the bitmap itself
                // stays usable in the dictionary.
                g.Dispose();
                // Dictionary.Add throws ArgumentException if scaleId is already present, for
                // example when the same record's content is built twice into one dictionary.
                images.Add(scaleId, img);
            }
        }
    }
}
