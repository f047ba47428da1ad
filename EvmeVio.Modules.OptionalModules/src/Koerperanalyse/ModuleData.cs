/*
 * Stores one body composition measurement as a persisted row of masses, percentages, water shares,
 * visceral fat and phase angles for the whole body, trunk and limbs. It turns that row into report
 * content and statistics values. ToReportParameter maps a statistics key to one stored field and
 * leaves unmeasured values out. AbstractContentAsXmlNode first writes text attributes from the raw
 * values, then fills in missing totals from related values, and finally renders composition bars
 * and rating scales into the caller's image dictionary under keys that include DBId. Because the
 * report step overwrites missing fields with derived values, any later call to ToReportParameter
 * or ToBodyfatResult sees those derived values too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Interfaces.Tanita;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;
using EvmeVio.Modules.RequiredModules.Koerperdaten;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;
using Color = System.Drawing.Color;
using Brush = System.Drawing.Brush;
using SolidBrush = System.Drawing.SolidBrush;
using LocalizedTexts = EvmeVio.Localization.Application;

namespace EvmeVio.Modules.OptionalModules.Koerperanalyse
{
    /// <summary>
    /// Holds one body composition measurement. Every measured value defaults to -1, meaning "not
    /// measured", and the report and statistics code checks for that value before using it.
    /// </summary>
    [DataTable("Koerperanalyse")]
    public class ModuleData : AbstractReportModuleData
    {
        #region Tanita Data Values
        #region Weight, Fat, Fat Free Mass, Musculature
        /// <summary>
        /// Weight has no DataField, so it is not stored with the measurement. While it is still -1,
        /// AbstractContentAsXmlNode fills it from the body data service.
        /// </summary>
        public double Weight = -1;
        /// <summary>
        /// Whole-body fat mass. When it is missing, the report step derives it from weight and fat
        /// percent, or else from weight minus fat-free mass.
        /// </summary>
        [DataField("FullBodyFatMass", false, DataFieldTypes.Double)]
        public double FullBodyFatMass = -1;
        /// <summary>
        /// Whole-body fat percent. The report step derives it from fat mass and weight when it is
        /// missing and both of those are positive.
        /// </summary>
        [DataField("FullBodyFatPercent", false, DataFieldTypes.Double)]
        public double FullBodyFatPercent = -1;
        /// <summary>
        /// Whole-body fat-free mass. It is derived as weight minus fat mass when missing, and
        /// ToBodyfatResult hands it on as the lean body mass.
        /// </summary>
        [DataField("FullBodyFatFreeMass", false, DataFieldTypes.Double)]
        public double FullBodyFatFreeMass = -1;
        /// <summary>
        /// Whole-body muscle mass. It is the base for deriving protein or water, and it forms the
        /// right-hand segment of the bone/muscle bar.
        /// </summary>
        [DataField("FullBodyMuscleMass", false, DataFieldTypes.Double)]
        public double FullBodyMuscleMass = -1;
        /// <summary>
        /// Bone mass. The bone/muscle bar uses its three-part form only when this and muscle mass
        /// are both positive; otherwise it falls back to muscle against the rest of the weight.
        /// </summary>
        [DataField("FullBodyBoneMass", false, DataFieldTypes.Double)]
        public double FullBodyBoneMass = -1;
        /// <summary>
        /// Protein mass. It is derived as muscle minus water when missing, and it is reported only
        /// for the whole body.
        /// </summary>
        [DataField("FullBodyProteineMass", false, DataFieldTypes.Double)]
        public double FullBodyProteineMass = -1;
        /// <summary>
        /// Total body water. It is the reference for the water percent and for the ECW and ICW
        /// shares, and the bars subtract it from the weight to get their gray filler.
        /// </summary>
        [DataField("FullBodyWaterMass", false, DataFieldTypes.Double)]
        public double FullBodyWaterMass = -1;
        /// <summary>
        /// Extracellular water. Its share of total water is written only when it is positive, and
        /// it is derived as total water minus ICW when missing.
        /// </summary>
        [DataField("FullBodyECW", false, DataFieldTypes.Double)]
        public double FullBodyECW = -1;
        /// <summary>
        /// Intracellular water. It mirrors ECW: its share is written only when positive, and it is
        /// derived as total water minus ECW when missing.
        /// </summary>
        [DataField("FullBodyICW", false, DataFieldTypes.Double)]
        public double FullBodyICW = -1;
        /// <summary>
        /// Visceral fat level. GetScaleValueVisceralFat rates it on a 0 to 2 scale according to
        /// VisceralFatType, and ToBodyfatResult truncates it to an int.
        /// </summary>
        [DataField("VisceralFat", false, DataFieldTypes.Double)]
        public double VisceralFat = -1;
        /// <summary>
        /// This is the raw integer behind VisceralFatType. It decides which rating table
        /// GetScaleValueVisceralFat applies to VisceralFat.
        /// </summary>
        [DataField("VisceralFatType", false, DataFieldTypes.Integer)]
        public int visceralFatType;

        /// <summary>
        /// Trunk values. The trunk composition bar needs fat, fat-free and muscle mass all
        /// positive; fat percent only appears as text and in statistics.
        /// </summary>
        [DataField("TrunkFatMass", false, DataFieldTypes.Double)]
        public double TrunkFatMass = -1;
        [DataField("TrunkFatPercent", false, DataFieldTypes.Double)]
        public double TrunkFatPercent = -1;
        [DataField("TrunkFatFreeMass", false, DataFieldTypes.Double)]
        public double TrunkFatFreeMass = -1;
        [DataField("TrunkMuscleMass", false, DataFieldTypes.Double)]
        public double TrunkMuscleMass = -1;

        /// <summary>
        /// Left leg values. They follow the same rules as the trunk: the bar is drawn only when
        /// fat, fat-free and muscle mass are all positive.
        /// </summary>
        [DataField("LeftLegFatMass", false, DataFieldTypes.Double)]
        public double LeftLegFatMass = -1;
        /// <summary>
        /// Segment fat percentages are only written as text and reported to statistics. No diagram
        /// uses them.
        /// </summary>
        [DataField("LeftLegFatPercent", false, DataFieldTypes.Double)]
        public double LeftLegFatPercent = -1;
        [DataField("LeftLegFatFreeMass", false, DataFieldTypes.Double)]
        public double LeftLegFatFreeMass = -1;
        [DataField("LeftLegMuscleMass", false, DataFieldTypes.Double)]
        public double LeftLegMuscleMass = -1;

        /// <summary>
        /// Right leg values. They feed the right leg bar and the RL statistics keys.
        /// </summary>
        [DataField("RightLegFatMass", false, DataFieldTypes.Double)]
        public double RightLegFatMass = -1;
        [DataField("RightLegFatPercent", false, DataFieldTypes.Double)]
        public double RightLegFatPercent = -1;
        [DataField("RightLegFatFreeMass", false, DataFieldTypes.Double)]
        public double RightLegFatFreeMass = -1;
        [DataField("RightLegMuscleMass", false, DataFieldTypes.Double)]
        public double RightLegMuscleMass = -1;

        /// <summary>
        /// Left arm values. They feed the left arm bar, whose image key is built with "compLA".
        /// </summary>
        [DataField("LeftArmFatMass", false, DataFieldTypes.Double)]
        public double LeftArmFatMass = -1;
        [DataField("LeftArmFatPercent", false, DataFieldTypes.Double)]
        public double LeftArmFatPercent = -1;
        [DataField("LeftArmFatFreeMass", false, DataFieldTypes.Double)]
        public double LeftArmFatFreeMass = -1;
        [DataField("LeftArmMuscleMass", false, DataFieldTypes.Double)]
        public double LeftArmMuscleMass = -1;

        /// <summary>
        /// Right arm values. They feed the right arm bar, whose image key is built with "compRA".
        /// </summary>
        [DataField("RightArmFatMass", false, DataFieldTypes.Double)]
        public double RightArmFatMass = -1;
        [DataField("RightArmFatPercent", false, DataFieldTypes.Double)]
        public double RightArmFatPercent = -1;
        [DataField("RightArmFatFreeMass", false, DataFieldTypes.Double)]
        public double RightArmFatFreeMass = -1;
        [DataField("RightArmMuscleMass", false, DataFieldTypes.Double)]
        public double RightArmMuscleMass = -1;
        #endregion

        #region Phase Angels
        #region Phase Angel 1 kHz
        /// <summary>
        /// Phase angles at 1 kHz. The segment values here are only reported to statistics. The path
        /// and trunk values take part in the whole-body selection as the fifth choice on their
        /// path.
        /// </summary>
        [DataField("PhaseAngle1kHzTrunk", false, DataFieldTypes.Double)]
        public double PhaseAngle1kHzTrunk = -1;
        [DataField("PhaseAngle1kHzLeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle1kHzLeftArm = -1;
        [DataField("PhaseAngle1kHzRightArm", false, DataFieldTypes.Double)]
        public double PhaseAngle1kHzRightArm = -1;
        [DataField("PhaseAngle1kHzLeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle1kHzLeftLeg = -1;
        [DataField("PhaseAngle1kHzRightLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle1kHzRightLeg = -1;
        /// <summary>
        /// Left leg to left arm path. It is the first path searched when a single whole-body phase
        /// angle is selected.
        /// </summary>
        [DataField("PhaseAngle1kHzLeftLeg_LeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle1kHzLeftLeg_LeftArm = -1;
        /// <summary>
        /// Right leg to left leg path. It is searched after the two other leg and arm paths.
        /// </summary>
        [DataField("PhaseAngle1kHzRightLeg_LeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle1kHzRightLeg_LeftLeg = -1;
        #endregion
        #region Phase Angel 5 kHz
        /// <summary>
        /// Phase angles at 5 kHz. The limb and trunk values are written to the report text, and on
        /// each path this frequency is the third choice.
        /// </summary>
        [DataField("PhaseAngle5kHzTrunk", false, DataFieldTypes.Double)]
        public double PhaseAngle5kHzTrunk = -1;
        [DataField("PhaseAngle5kHzLeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle5kHzLeftArm = -1;
        [DataField("PhaseAngle5kHzRightArm", false, DataFieldTypes.Double)]
        public double PhaseAngle5kHzRightArm = -1;
        [DataField("PhaseAngle5kHzLeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle5kHzLeftLeg = -1;
        [DataField("PhaseAngle5kHzRightLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle5kHzRightLeg = -1;
        [DataField("PhaseAngle5kHzLeftLeg_LeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle5kHzLeftLeg_LeftArm = -1;
        [DataField("PhaseAngle5kHzRightLeg_LeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle5kHzRightLeg_LeftLeg = -1;
        #endregion
        #region Phase Angel 50 kHz
        /// <summary>
        /// Phase angles at 50 kHz. This frequency is the first choice on every path, and only these
        /// values are copied by ToBodyfatResult.
        /// </summary>
        [DataField("PhaseAngle50kHzTrunk", false, DataFieldTypes.Double)]
        public double PhaseAngle50kHzTrunk = -1;
        [DataField("PhaseAngle50kHzLeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle50kHzLeftArm = -1;
        [DataField("PhaseAngle50kHzRightArm", false, DataFieldTypes.Double)]
        public double PhaseAngle50kHzRightArm = -1;
        [DataField("PhaseAngle50kHzLeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle50kHzLeftLeg = -1;
        [DataField("PhaseAngle50kHzRightLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle50kHzRightLeg = -1;
        [DataField("PhaseAngle50kHzLeftLeg_LeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle50kHzLeftLeg_LeftArm = -1;
        [DataField("PhaseAngle50kHzRightLeg_LeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle50kHzRightLeg_LeftLeg = -1;
        /// <summary>
        /// Right leg to right arm is stored only at 50 kHz. The selection checks it after the whole
        /// left leg to left arm path.
        /// </summary>
        [DataField("PhaseAngle50kHzRightLeg_RightArm", false, DataFieldTypes.Double)]
        public double PhaseAngle50kHzRightLeg_RightArm = -1;
        #endregion
        #region Phase Angel 250 kHz
        /// <summary>
        /// Phase angles at 250 kHz. The limb and trunk values are written as report text, and on
        /// each path this frequency is the second choice.
        /// </summary>
        [DataField("PhaseAngle250kHzTrunk", false, DataFieldTypes.Double)]
        public double PhaseAngle250kHzTrunk = -1;
        [DataField("PhaseAngle250kHzLeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle250kHzLeftArm = -1;
        [DataField("PhaseAngle250kHzRightArm", false, DataFieldTypes.Double)]
        public double PhaseAngle250kHzRightArm = -1;
        [DataField("PhaseAngle250kHzLeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle250kHzLeftLeg = -1;
        [DataField("PhaseAngle250kHzRightLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle250kHzRightLeg = -1;
        [DataField("PhaseAngle250kHzLeftLeg_LeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle250kHzLeftLeg_LeftArm = -1;
        [DataField("PhaseAngle250kHzRightLeg_LeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle250kHzRightLeg_LeftLeg = -1;
        #endregion
        #region Phase Angel 500 kHz
        /// <summary>
        /// Phase angles at 500 kHz. They appear only in statistics and as the fourth choice per
        /// path in the whole-body selection.
        /// </summary>
        [DataField("PhaseAngle500kHzTrunk", false, DataFieldTypes.Double)]
        public double PhaseAngle500kHzTrunk = -1;
        [DataField("PhaseAngle500kHzLeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle500kHzLeftArm = -1;
        [DataField("PhaseAngle500kHzRightArm", false, DataFieldTypes.Double)]
        public double PhaseAngle500kHzRightArm = -1;
        [DataField("PhaseAngle500kHzLeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle500kHzLeftLeg = -1;
        [DataField("PhaseAngle500kHzRightLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle500kHzRightLeg = -1;
        [DataField("PhaseAngle500kHzLeftLeg_LeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle500kHzLeftLeg_LeftArm = -1;
        [DataField("PhaseAngle500kHzRightLeg_LeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle500kHzRightLeg_LeftLeg = -1;
        #endregion
        #region Phase Angel 1 MHz
        /// <summary>
        /// Phase angles at 1 MHz. This is the last choice on each path, and GetScaleValuePhaseAngle
        /// passes it on as frequency 1000.
        /// </summary>
        [DataField("PhaseAngle1MHzTrunk", false, DataFieldTypes.Double)]
        public double PhaseAngle1MHzTrunk = -1;
        [DataField("PhaseAngle1MHzLeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle1MHzLeftArm = -1;
        [DataField("PhaseAngle1MHzRightArm", false, DataFieldTypes.Double)]
        public double PhaseAngle1MHzRightArm = -1;
        [DataField("PhaseAngle1MHzLeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle1MHzLeftLeg = -1;
        [DataField("PhaseAngle1MHzRightLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle1MHzRightLeg = -1;
        [DataField("PhaseAngle1MHzLeftLeg_LeftArm", false, DataFieldTypes.Double)]
        public double PhaseAngle1MHzLeftLeg_LeftArm = -1;
        [DataField("PhaseAngle1MHzRightLeg_LeftLeg", false, DataFieldTypes.Double)]
        public double PhaseAngle1MHzRightLeg_LeftLeg = -1;
        #endregion
        #endregion
        #endregion
        /// <summary>
        /// This wraps the stored integer as the enum. Any integer casts without a check, so an
        /// unknown code simply matches no provider branch.
        /// </summary>
        public VisceralFatProvider VisceralFatType
        {
            get { return (VisceralFatProvider)visceralFatType; }
            // Stores the enum's integer code in the field above, which is the value that gets
            // persisted.
            set { visceralFatType = (int) value; }
        }
        /// <summary>
        /// Public method which provides reportparameters
        /// </summary>
        /// <param name="providerId">Parameter key</param>
        /// <param name="customer">the customer object</param>
        /// <param name="relatedCheck">The check for which the parameter should be provided</param>
        /// <returns>The Reportparameter of the selected parameter</returns>
        public override IReportParameter ToReportParameter(string providerId, Customer customer, Check relatedCheck)
        {
            // Each statistics key maps to one stored value. Unmeasured values give null through
            // CreateReportParameter, so they are left out of the series.
            switch (providerId)
            {
                // Keys follow a prefix, measure and segment pattern: FM is fat mass, FP fat
                // percent, FFM fat-free mass and MM muscle mass, with TR, RA, LA, RL and LL for
                // trunk and limbs. Each case passes the field as it is now, so a value derived by
                // an earlier report step is reported as well.
                case "BA-FM":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), FullBodyFatMass);
                case "BA-FM-TR":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), TrunkFatMass);
                case "BA-FM-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), RightArmFatMass);
                case "BA-FM-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), LeftArmFatMass);
                case "BA-FM-RL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), RightLegFatMass);
                case "BA-FM-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), LeftLegFatMass);
                // Fat percent keys report the stored percentage with the default scale value -1,
                // like every numeric key except the default case.
                case "BA-FP":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), FullBodyFatPercent);
                case "BA-FP-TR":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), TrunkFatPercent);
                case "BA-FP-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), RightArmFatPercent);
                case "BA-FP-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), LeftArmFatPercent);
                case "BA-FP-RL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), RightLegFatPercent);
                case "BA-FP-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), LeftLegFatPercent);
                // Fat-free mass keys cover the whole body and each of the five segments.
                case "BA-FFM":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), FullBodyFatFreeMass); ;
                case "BA-FFM-TR":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), TrunkFatFreeMass);
                case "BA-FFM-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), RightArmFatFreeMass);
                case "BA-FFM-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), LeftArmFatFreeMass);
                case "BA-FFM-RL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), RightLegFatFreeMass);
                case "BA-FFM-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), LeftLegFatFreeMass);
                // Muscle mass keys also cover the whole body and each of the five segments.
                case "BA-MM":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), FullBodyMuscleMass);
                case "BA-MM-TR":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), TrunkMuscleMass);
                case "BA-MM-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), RightArmMuscleMass);
                case "BA-MM-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), LeftArmMuscleMass);
                case "BA-MM-RL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), RightLegMuscleMass);
                case "BA-MM-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), LeftLegMuscleMass);
                // Protein and bone mass are reported only for the whole body; no segment keys
                // exist for them.
                case "BA-P":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), FullBodyProteineMass);
                case "BA-BM":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), FullBodyBoneMass);
                // The value is reported under this key only when the type code is 0, and under
                // BA-VFI only for InBody. One reading therefore never shows up in both series.
                case "BA-VFT":
                    if ((int)VisceralFatType == 0)
                        return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), VisceralFat);
                    return null;
                case "BA-VFI":
                    if (VisceralFatType == VisceralFatProvider.InBody)
                        return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), VisceralFat);
                    return null;
                case "BA-VT":
                    // The provider name is passed as a string with scale value -1. Unlike the
                    // numeric keys, this one never yields null.
                    return new ReportParameter(InternalId, relatedCheck.CheckDate, typeof(string), VisceralFatType.ToString(), -1);
                // Water keys report total, extracellular and intracellular water, for the whole
                // body only.
                case "BA-TBW":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), FullBodyWaterMass);
                case "BA-ECW":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), FullBodyECW);
                case "BA-ICW":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), FullBodyICW);
                // Phase angle keys name the frequency (1K, 5K, 50K, 250K, 500K, 1M) and then a
                // segment or a path; RL-LL and LL-LA select the path fields.
                case "BA-PA1K-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1kHzRightArm);
                case "BA-PA1K-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1kHzLeftArm);
                case "BA-PA1K-RL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1kHzRightLeg);
                case "BA-PA1K-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1kHzLeftLeg);
                case "BA-PA1K-TR":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1kHzTrunk);
                case "BA-PA1K-RL-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1kHzRightLeg_LeftLeg);
                case "BA-PA1K-LL-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1kHzLeftLeg_LeftArm);
                case "BA-PA5K-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle5kHzRightArm);
                case "BA-PA5K-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle5kHzLeftArm);
                case "BA-PA5K-RL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle5kHzRightLeg);
                case "BA-PA5K-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle5kHzLeftLeg);
                case "BA-PA5K-TR":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle5kHzTrunk);
                case "BA-PA5K-RL-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle5kHzRightLeg_LeftLeg);
                case "BA-PA5K-LL-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle5kHzLeftLeg_LeftArm);
                case "BA-PA50K-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle50kHzRightArm);
                case "BA-PA50K-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle50kHzLeftArm);
                case "BA-PA50K-RL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle50kHzRightLeg);
                case "BA-PA50K-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle50kHzLeftLeg);
                case "BA-PA50K-TR":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle50kHzTrunk);
                case "BA-PA50K-RL-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle50kHzRightLeg_LeftLeg);
                case "BA-PA50K-LL-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle50kHzLeftLeg_LeftArm);
                // Only the 50 kHz group has an RL-RA key, matching the one stored right leg to
                // right arm field.
                case "BA-PA50K-RL-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle50kHzRightLeg_RightArm);
                case "BA-PA250K-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle250kHzRightArm);
                case "BA-PA250K-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle250kHzLeftArm);
                case "BA-PA250K-RL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle250kHzRightLeg);
                case "BA-PA250K-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle250kHzLeftLeg);
                case "BA-PA250K-TR":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle250kHzTrunk);
                case "BA-PA250K-RL-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle250kHzRightLeg_LeftLeg);
                case "BA-PA250K-LL-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle250kHzLeftLeg_LeftArm);
                case "BA-PA500K-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle500kHzRightArm);
                case "BA-PA500K-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle500kHzLeftArm);
                case "BA-PA500K-RL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle500kHzRightLeg);
                case "BA-PA500K-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle500kHzLeftLeg);
                case "BA-PA500K-TR":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle500kHzTrunk);
                case "BA-PA500K-RL-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle500kHzRightLeg_LeftLeg);
                case "BA-PA500K-LL-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle500kHzLeftLeg_LeftArm);
                case "BA-PA1M-RA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1MHzRightArm);
                case "BA-PA1M-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1MHzLeftArm);
                case "BA-PA1M-RL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1MHzRightLeg);
                case "BA-PA1M-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1MHzLeftLeg);
                case "BA-PA1M-TR":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1MHzTrunk);
                case "BA-PA1M-RL-LL":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1MHzRightLeg_LeftLeg);
                case "BA-PA1M-LL-LA":
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), PhaseAngle1MHzLeftLeg_LeftArm);
                // Any unlisted key falls back to visceral fat and carries its rating level (0 to
                // 2, or -1) as the scale value.
                default:
                    // Unlike the other numeric cases, this one passes a real rating instead of -1.
                    // Example: a Tanita reading of 14 gives scale value 1; a missing reading of -1
                    // still gives null through CreateReportParameter.
                    return CreateReportParameter(InternalId, relatedCheck.CheckDate, typeof(double), VisceralFat, GetScaleValueVisceralFat(VisceralFat, VisceralFatType));
            }
        }
        /// <summary>
        /// Only the exact value -1 counts as missing and gives null. Any other negative value is
        /// still reported.
        /// </summary>
        private IReportParameter CreateReportParameter(string internalId, DateTime checkDate, Type type, double value, int scaleValue = -1)
        {
            // The scaleValue default of -1 is what every numeric case above relies on. Example: a
            // stored value of 0 is reported as 0.
            if (value != -1)
                return new ReportParameter(internalId, checkDate, type, value, scaleValue);
            return null;
        }
        public override IScale CreateReportScale()
        {
            // Uses the same scale type as the phase angle image drawn in SetPhaseAngles.
            return new ScaleRenderer(ScaleType.DarkredRedOrangeYellowGreen);
        }
        /// <summary>
        /// With no parameters this returns the boxed int 0, not a double. Otherwise every Parameter
        /// must be a boxed double, or the cast throws.
        /// </summary>
        public override object CreateAverage(IReportParameter[] parameter)
        {
            if (parameter.Length == 0)
                return 0;
            // Example: parameters of 20, 22 and 24 sum to 66, and 66 / 3 gives 22 as a boxed
            // double.
            return parameter.Sum(param => (double)param.Parameter) / parameter.Length;
        }
        /// <summary>
        /// Returns 0 when the body data service is unavailable or has the wrong type. A weight of 0
        /// turns off every weight-based derivation and the fat/fat-free bar.
        /// </summary>
        internal static double GetWeight()
        {
            double value = 0;
            // The service is looked up by name on every call, and nothing is cached between calls.
            if (ModuleBroker.Instance.ServiceAvailable("Koerperdaten.persistent"))
            {
                var s = ModuleBroker.Instance.GetModuleService("Koerperdaten.persistent") as KoerperdatenPersistentService;

                if (s != null)
                {
                    // The weight comes from the broker's current customer; this method has no
                    // customer argument of its own.
                    value = s.Invoke(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId).Weight;
                }
            }
            return value;
        }
        /// <summary>
        /// Any negative value, measured or derived, is written as the text "-1" rather than
        /// formatted. The report can then treat it uniformly as missing.
        /// </summary>
        private void SetValueCheckedAttribute(XmlElement node, string attribute, double value, string format)
        {
            // Example: -1 and -0.3 both give "-1", while 12.345 with "0.##" gives "12.35" when the
            // current culture uses a dot as separator.
            if (value < 0)
                node.SetAttribute(attribute, "-1");
            else
                node.SetAttribute(attribute, value.ToString(format));
        }
        /// <summary>
        /// The attribute values are written from the raw fields before the derivations further down
        /// run. So the text shows measured values, while the diagrams may use values filled in
        /// below.
        /// </summary>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            // Only the -1 default triggers the lookup, so a weight set beforehand is kept. If
            // nothing is found, Weight becomes 0, and a later call does not look it up again.
            if (Weight == -1)
                Weight = GetWeight();
            // Every image key carries DBId, so several measurements can share one images
            // dictionary. Dictionary.Add throws if the same measurement is rendered twice into the
            // same dictionary.
            string diagramLBName = "koerperAnalyse.compLA.image." + DBId.ToString();
            string diagramRBName = "koerperAnalyse.compRA.image." + DBId.ToString();
            string diagramLLName = "koerperAnalyse.compLL.image." + DBId.ToString();
            string diagramRLName = "koerperAnalyse.compRL.image." + DBId.ToString();
            string diagramTRName = "koerperAnalyse.compTR.image." + DBId.ToString();
            string diagramFBFMFFMName = "koerperAnalyse.compFBFMFFM.image." + DBId.ToString();
            string diagramFBBMMMName = "koerperAnalyse.compFBBMMM.image." + DBId.ToString();
            string diagramFBPMTBWName = "koerperAnalyse.compFBPMTBW.image." + DBId.ToString();
            string diagramFBECWICWName = "koerperAnalyse.compFBECWICW.image." + DBId.ToString();
            // The visceral fat scale stored under this key is always added at the end, even when
            // there is no reading.
            string scaleVFName = "koerperAnalyse.compViscFat.image." + DBId.ToString();
            // SetPhaseAngles adds the phase angle scale image under this key.
            string phaseAngleScale = "koerperAnalyse.phaseAngle.image" + DBId.ToString();
            // All values go into attributes of a single dataitem element, and the report side
            // finds the images through the id attributes written next.
            XmlElement node = doc.CreateElement("dataitem");
            // write attributenames into content
            node.SetAttribute("diagramFMFFMId", diagramFBFMFFMName);
            node.SetAttribute("diagramBMMMId", diagramFBBMMMName);
            node.SetAttribute("diagramPMTBWId", diagramFBPMTBWName);
            node.SetAttribute("diagramECWICWId", diagramFBECWICWName);
            // scaleVFId always names an image that gets added. The diagram ids may name images
            // that are never added, because each bar is drawn only when its conditions hold.
            node.SetAttribute("scaleVFId", scaleVFName);
            node.SetAttribute("diagramLAId", diagramLBName);
            node.SetAttribute("diagramRAId", diagramRBName);
            node.SetAttribute("diagramLLId", diagramLLName);
            node.SetAttribute("diagramRLId", diagramRLName);
            node.SetAttribute("diagramTRId", diagramTRName);
            node.SetAttribute("scalePHA", phaseAngleScale);
            // write data body fat
            SetValueCheckedAttribute(node, "FBFM.Text", FullBodyFatMass, "0.##");
            SetValueCheckedAttribute(node, "FBFFM.Text", FullBodyFatFreeMass, "0.##");
            SetValueCheckedAttribute(node, "FBFP.Text", FullBodyFatPercent, "0.##");
            SetValueCheckedAttribute(node, "FBMM.Text", FullBodyMuscleMass, "0.##");
            SetValueCheckedAttribute(node, "FBBM.Text", FullBodyBoneMass, "0.##");
            SetValueCheckedAttribute(node, "FBPM.Text", FullBodyProteineMass, "0.##");
            SetValueCheckedAttribute(node, "FBTBW.Text", FullBodyWaterMass, "0.##");
            // The water share is computed against the body weight. For example, 44 kg water at 80
            // kg weight gives "55".
            SetValueCheckedAttribute(node, "FBTBWP.Text", Weight > 0 ? (FullBodyWaterMass / Weight) * 100d : -1, "0.#");
            SetValueCheckedAttribute(node, "FBECW.Text", FullBodyECW, "0.##");
            SetValueCheckedAttribute(node, "FBICW.Text", FullBodyICW, "0.##");
            // The ECW and ICW shares are written only when that value is positive. For example, 18
            // kg ECW in 44 kg total water gives "40.9".
            if (FullBodyECW > 0)
                SetValueCheckedAttribute(node, "FBECWP.Text", (FullBodyECW / FullBodyWaterMass) * 100d, "0.#");
            // When ECW or ICW is not positive, its share attribute is left out entirely instead of
            // being written as -1.
            if (FullBodyICW > 0)
                SetValueCheckedAttribute(node, "FBICWP.Text", (FullBodyICW / FullBodyWaterMass) * 100d, "0.#");
            // An empty format string gives the default ToString output, so the visceral fat level
            // keeps whatever decimals it has.
            SetValueCheckedAttribute(node, "VF.Text", VisceralFat, "");
            // The provider goes out as its integer code. BA-VT in ToReportParameter uses the enum
            // name instead.
            SetValueCheckedAttribute(node, "VFType.Text", (int)VisceralFatType, "");

            // write data arms
            SetValueCheckedAttribute(node, "LAFFM.Text", LeftArmFatFreeMass, "0.##");
            SetValueCheckedAttribute(node, "LAFM.Text", LeftArmFatMass, "0.##");
            SetValueCheckedAttribute(node, "LAFP.Text", LeftArmFatPercent, "0.##");
            SetValueCheckedAttribute(node, "LAMM.Text", LeftArmMuscleMass, "0.##");

            // Right arm text follows the same order as the left arm: fat-free mass, fat mass, fat
            // percent, then muscle mass.
            SetValueCheckedAttribute(node, "RAFFM.Text", RightArmFatFreeMass, "0.##");
            SetValueCheckedAttribute(node, "RAFM.Text", RightArmFatMass, "0.##");
            SetValueCheckedAttribute(node, "RAFP.Text", RightArmFatPercent, "0.##");
            SetValueCheckedAttribute(node, "RAMM.Text", RightArmMuscleMass, "0.##");

            // write leg data
            SetValueCheckedAttribute(node, "LLFFM.Text", LeftLegFatFreeMass, "0.##");
            SetValueCheckedAttribute(node, "LLFM.Text", LeftLegFatMass, "0.##");
            SetValueCheckedAttribute(node, "LLFP.Text", LeftLegFatPercent, "0.##");
            SetValueCheckedAttribute(node, "LLMM.Text", LeftLegMuscleMass, "0.##");

            // Right leg text follows the same order as the left leg.
            SetValueCheckedAttribute(node, "RLFFM.Text", RightLegFatFreeMass, "0.##");
            SetValueCheckedAttribute(node, "RLFM.Text", RightLegFatMass, "0.##");
            SetValueCheckedAttribute(node, "RLFP.Text", RightLegFatPercent, "0.##");
            SetValueCheckedAttribute(node, "RLMM.Text", RightLegMuscleMass, "0.##");

            // write trunk data
            SetValueCheckedAttribute(node, "TRFFM.Text", TrunkFatFreeMass, "0.##");
            SetValueCheckedAttribute(node, "TRFM.Text", TrunkFatMass, "0.##");
            SetValueCheckedAttribute(node, "TRFP.Text", TrunkFatPercent, "0.##");
            SetValueCheckedAttribute(node, "TRMM.Text", TrunkMuscleMass, "0.##");

            // Phase angles and their scale image are added here, before the missing masses are
            // derived. They do not depend on those values.
            SetPhaseAngles(ref node, phaseAngleScale, ref images);

            // Missing totals are filled in from the others. Fat mass comes first so the fat-free
            // mass and percent steps below can use it. Example: weight 80 and 25 % fat give fat
            // mass 20, then fat-free mass 60.
            if (FullBodyFatMass < 0 && Weight > 0 && FullBodyFatPercent > 0)
                FullBodyFatMass = Weight * (FullBodyFatPercent / 100);
            else if (FullBodyFatMass < 0 && FullBodyFatFreeMass > 0 && Weight > 0)
                FullBodyFatMass = Weight - FullBodyFatFreeMass;
            // This uses a fat mass derived just above. Reverse case: weight 70 and fat-free mass
            // 52 give fat mass 18 in the else branch, and this line then leaves the measured
            // fat-free mass alone.
            if (FullBodyFatFreeMass < 0 && FullBodyFatMass > 0 && Weight > 0)
                FullBodyFatFreeMass = Weight - FullBodyFatMass;
            // Percent follows from fat mass. Example: 18 of 70 gives about 25.7.
            if (FullBodyFatPercent < 0 && FullBodyFatMass > 0 && Weight > 0)
                FullBodyFatPercent = (FullBodyFatMass / Weight) * 100;
            // Protein is derived as muscle minus water, and water as muscle minus protein. Only
            // one of the two can be missing for this step to apply.
            if (FullBodyProteineMass < 0 && FullBodyWaterMass > 0 && FullBodyMuscleMass > 0)
                FullBodyProteineMass = FullBodyMuscleMass - FullBodyWaterMass;
            // At most one of these two lines can fire. The protein step needs water positive, and
            // the water step needs water missing.
            if (FullBodyWaterMass < 0 && FullBodyProteineMass > 0 && FullBodyMuscleMass > 0)
                FullBodyWaterMass = FullBodyMuscleMass - FullBodyProteineMass;
            // ECW and ICW are each derived as the difference to total water, so they need the
            // other part and the total.
            if (FullBodyECW < 0 && FullBodyICW > 0 && FullBodyWaterMass > 0)
                FullBodyECW = FullBodyWaterMass - FullBodyICW;
            // Same exclusive pairing as protein and water. Example: 44 total water and 18 ECW give
            // ICW 26.
            if (FullBodyICW < 0 && FullBodyECW > 0 && FullBodyWaterMass > 0)
                FullBodyICW = FullBodyWaterMass - FullBodyECW;
            // Totals are compared after rounding to whole kilograms. Example: 20.2 + 60.1 = 80.3
            // and weight 80.4 both round to 80, so the pair counts as plausible.
            bool bodyFatPlausible = Math.Round(FullBodyFatMass + FullBodyFatFreeMass) == Math.Round(Weight);
            // Any pair completed by a subtraction above always passes. Example: ECW derived as 44
            // - 26 = 18 sums back to exactly 44.
            bool waterPlausible = Math.Round(FullBodyECW + FullBodyICW) == Math.Round(FullBodyWaterMass);

            // full body compositions details
            if (bodyFatPlausible && Weight > 0)
            {
                // The bar widths are proportional to the values. The third value is 0 here, so the
                // bar shows only fat and fat-free mass.
                Image diagramFBFMFFM = RenderFBCompositionBar(1698, 60,
                    FullBodyFatMass, "FM", Color.FromArgb(192, 0, 0),
                    FullBodyFatFreeMass, "FFM", Color.FromArgb(0, 192, 0),
                    0, "", Color.White, 24f);
                images.Add(diagramFBFMFFMName, diagramFBFMFFM);
            }

            // full body bone/muscle diagram
            if (FullBodyBoneMass > 0 && FullBodyMuscleMass > 0)
            {
                // The unlabelled gray first segment uses fat mass as filler in front of bone and
                // muscle mass.
                Image diagramFBBMMM = RenderFBCompositionBar(1698, 60,
                    FullBodyFatMass, "", GUITools.GetColor(EvmeVioColors.GrayLightLight),
                    FullBodyBoneMass, "BM", Color.FromArgb(192, 192, 128),
                    FullBodyMuscleMass, "MM", Color.DarkGreen, 24f);
                // Three-part example: fat 20, bone 3 and muscle 30 give a total of 53 and a gray
                // segment of (int)(1698 * 20 / 53) = 640 px.
                images.Add(diagramFBBMMMName, diagramFBBMMM);
            }
            else if (FullBodyMuscleMass > 0 && Weight > 0)
            {
                // Without bone mass, the gray filler is the rest of the weight and the middle
                // segment has zero width.
                Image diagramFBBMMM = RenderFBCompositionBar(1698, 60,
                    Weight - FullBodyMuscleMass, "", GUITools.GetColor(EvmeVioColors.GrayLightLight),
                    0, "", GUITools.GetColor(EvmeVioColors.GrayLightLight),
                    FullBodyMuscleMass, "MM", Color.DarkGreen, 24f);
                // Example: weight 80 and muscle 30 give a gray share of 50/80, which is
                // (int)1061.25 = 1061 px.
                images.Add(diagramFBBMMMName, diagramFBBMMM);
            }

            // full body protein/water diagram
            if (FullBodyProteineMass > 0 && FullBodyWaterMass > 0 && Weight > 0)
            {
                // Gray filler stands for the weight not taken up by protein and water. It stays
                // correct only while the weight is above their sum.
                Image diagramFBPMTBW = RenderFBCompositionBar(1698, 60,
                    Weight - FullBodyProteineMass - FullBodyWaterMass, "", GUITools.GetColor(EvmeVioColors.GrayLightLight),
                    FullBodyProteineMass, "Protein", Color.FromArgb(241, 173, 115),
                    FullBodyWaterMass, "TBW", Color.DarkBlue, 24f);
                // Example: weight 80, protein 11 and water 44 give gray 25 and a first segment of
                // (int)(1698 * 25 / 80) = 530 px.
                images.Add(diagramFBPMTBWName, diagramFBPMTBW);
            }
            else if (FullBodyWaterMass > 0 && Weight > 0)
            {
                // Without protein, only water is shown against the rest of the weight, as in the
                // muscle fallback above.
                Image diagramFBPMTBW = RenderFBCompositionBar(1698, 60,
                    Weight - FullBodyWaterMass, "", GUITools.GetColor(EvmeVioColors.GrayLightLight),
                    0, "", GUITools.GetColor(EvmeVioColors.GrayLightLight),
                    FullBodyWaterMass, "TBW", Color.DarkBlue, 24f);
                images.Add(diagramFBPMTBWName, diagramFBPMTBW);
            }

            // Drawn only when ECW + ICW rounds to the total water, so the two segments really
            // split the water mass.
            if (waterPlausible && FullBodyECW > 0 && FullBodyICW > 0 && FullBodyWaterMass > 0 && Weight > 0)
            {
                // The gray segment is the non-water weight, so ECW and ICW together take up the
                // water share of the bar.
                Image diagramFBECWICW = RenderFBCompositionBar(1698, 60,
                    Weight - FullBodyWaterMass, "", GUITools.GetColor(EvmeVioColors.GrayLightLight),
                    FullBodyECW, "ECW", Color.FromArgb(0, 100, 250),
                    FullBodyICW, "ICW", Color.FromArgb(0, 0, 192), 24f);
                images.Add(diagramFBECWICWName, diagramFBECWICW);
            }
            // left arm composition diagram
            if (LeftArmFatMass > 0 && LeftArmFatFreeMass > 0 && LeftArmMuscleMass > 0)
            {
                // RenderCompositionBar returns a blank white image when muscle exceeds fat-free
                // mass, and the key is still added in that case.
                Image diagramLB = RenderCompositionBar(1200, 57,
                    LeftArmFatMass, LeftArmFatFreeMass, LeftArmMuscleMass, 30f);
                images.Add(diagramLBName, diagramLB);
            }
            // right arm composition diagram
            if (RightArmFatMass > 0 && RightArmFatFreeMass > 0 && RightArmMuscleMass > 0)
            {
                // Right arm bar, under the same conditions and size as the left arm.
                Image diagramRB = RenderCompositionBar(1200, 57,
                    RightArmFatMass, RightArmFatFreeMass, RightArmMuscleMass, 30f);
                images.Add(diagramRBName, diagramRB);
            }
            // left leg composition diagram
            if (LeftLegFatMass > 0 && LeftLegFatFreeMass > 0 && LeftLegMuscleMass > 0)
            {
                // Left leg bar, under the same conditions and size as the arms.
                Image diagramLL = RenderCompositionBar(1200, 57,
                    LeftLegFatMass, LeftLegFatFreeMass, LeftLegMuscleMass, 30f);
                images.Add(diagramLLName, diagramLL);
            }
            // right leg composition diagram
            if (RightLegFatMass > 0 && RightLegFatFreeMass > 0 && RightLegMuscleMass > 0)
            {
                // Right leg bar, under the same conditions and size as the arms.
                Image diagramRL = RenderCompositionBar(1200, 57,
                    RightLegFatMass, RightLegFatFreeMass, RightLegMuscleMass, 30f);
                images.Add(diagramRLName, diagramRL);
            }
            // trunk composition diagram
            if (TrunkFatMass > 0 && TrunkFatFreeMass > 0 && TrunkMuscleMass > 0)
            {
                // The trunk bar uses the same rules and size as the limb bars.
                Image diagramTR = RenderCompositionBar(1200, 57, TrunkFatMass, TrunkFatFreeMass, TrunkMuscleMass, 30f);
                images.Add(diagramTRName, diagramTR);
            }

            // visceral fat scale
            var vfLeveltype = GetScaleValueVisceralFat(VisceralFat, VisceralFatType);
            // A rating of -1, from a missing reading or an unknown provider, still produces a
            // scale image, drawn with value -1.
            var scaleVF = CreateScale(ScaleType.GreenYellowRed, vfLeveltype);
            images.Add(scaleVFName, scaleVF);
            // The returned node carries only attributes. The images travel to the caller through
            // the dictionary.
            return node;
        }

        /// <summary>
        /// Writes the chosen phase angle, the gender-dependent norm ranges, the rated scale image
        /// and the per-segment readings at 5, 50 and 250 kHz.
        /// </summary>
        private void SetPhaseAngles(ref XmlElement node, string phaseAngleScale, ref Dictionary<string, Image> images)
        {
            // Both out values are set on every path through the selection, and they are empty
            // strings when nothing was measured.
            string phaseAngleFreq;
            string phaseAngleSource;

            // Vorhandene Phasenwinkel auslesen
            var longestPhaseAngleValue = SelectLongestAvailablePhaseAngle(out phaseAngleSource, out phaseAngleFreq);

            // Phasenwinkel schreiben
            SetValueCheckedAttribute(node, "PHALong.Text", longestPhaseAngleValue, "0.#");
            // The source is a localized path label. The frequency stays a fixed string such as
            // "50kHz", which GetScaleValuePhaseAngle matches.
            node.SetAttribute("PhaseAngleSource.Text", phaseAngleSource);
            node.SetAttribute("PhaseAngleFreq.Text", phaseAngleFreq);

            // Schreibe Normbereiche
            node.SetAttribute("PHANormVHigh.Text", GetNormValue(4));
            // The five labels run from rating 4 down to 0, matching the bands that PhaseAngleValue
            // returns.
            node.SetAttribute("PHANormHigh.Text", GetNormValue(3));
            node.SetAttribute("PHANormGood.Text", GetNormValue(2));
            node.SetAttribute("PHANormLow.Text", GetNormValue(1));
            node.SetAttribute("PHANormVLow.Text", GetNormValue(0));

            // Zeigerposition und Skala
            var scaleValue = GetScaleValuePhaseAngle(phaseAngleFreq, phaseAngleSource, longestPhaseAngleValue);

            // With no reading, the empty frequency hits the default case, so the rating is -1 and
            // the scale is drawn with that value.
            Image phaseAngleScaleImage = CreateScale(ScaleType.DarkredRedOrangeYellowGreen, scaleValue);
            // Added under the key the caller stored in the scalePHA attribute.
            images.Add(phaseAngleScale, phaseAngleScaleImage);

            // Segment readings go out at 50 kHz for the limbs, trunk and all three paths, and at 5
            // and 250 kHz for the limbs and trunk only. 1 kHz, 500 kHz and 1 MHz values are not
            // written as text.
            SetValueCheckedAttribute(node, "PHA50LA.Text", PhaseAngle50kHzLeftArm, "0.#");
            SetValueCheckedAttribute(node, "PHA50RA.Text", PhaseAngle50kHzRightArm, "0.#");
            SetValueCheckedAttribute(node, "PHA50LL.Text", PhaseAngle50kHzLeftLeg, "0.#");
            SetValueCheckedAttribute(node, "PHA50RL.Text", PhaseAngle50kHzRightLeg, "0.#");
            SetValueCheckedAttribute(node, "PHA50LL_LA.Text", PhaseAngle50kHzLeftLeg_LeftArm, "0.#");
            SetValueCheckedAttribute(node, "PHA50RL_RA.Text", PhaseAngle50kHzRightLeg_RightArm, "0.#");
            SetValueCheckedAttribute(node, "PHA50RL_LL.Text", PhaseAngle50kHzRightLeg_LeftLeg, "0.#");
            // The trunk goes out at 5, 50 and 250 kHz side by side.
            SetValueCheckedAttribute(node, "PHA5TR.Text", PhaseAngle5kHzTrunk, "0.#");
            SetValueCheckedAttribute(node, "PHA50TR.Text", PhaseAngle50kHzTrunk, "0.#");
            SetValueCheckedAttribute(node, "PHA250TR.Text", PhaseAngle250kHzTrunk, "0.#");

            // The 5 kHz limb readings, written with the same one-decimal format.
            SetValueCheckedAttribute(node, "PHA5LA.Text", PhaseAngle5kHzLeftArm, "0.#");
            SetValueCheckedAttribute(node, "PHA5RA.Text", PhaseAngle5kHzRightArm, "0.#");
            SetValueCheckedAttribute(node, "PHA5LL.Text", PhaseAngle5kHzLeftLeg, "0.#");
            SetValueCheckedAttribute(node, "PHA5RL.Text", PhaseAngle5kHzRightLeg, "0.#");

            // The 250 kHz limb readings, written with the same one-decimal format.
            SetValueCheckedAttribute(node, "PHA250LA.Text", PhaseAngle250kHzLeftArm, "0.#");
            SetValueCheckedAttribute(node, "PHA250RA.Text", PhaseAngle250kHzRightArm, "0.#");
            SetValueCheckedAttribute(node, "PHA250LL.Text", PhaseAngle250kHzLeftLeg, "0.#");
            SetValueCheckedAttribute(node, "PHA250RL.Text", PhaseAngle250kHzRightLeg, "0.#");
        }

        /// <summary>
        /// The rating depends only on gender and value. The frequency and source arguments do not
        /// change the result. Example: 5.0 rates 1 for men but 2 for women, where 4.9 ≤ 5.0 &lt;
        /// 5.4.
        /// </summary>
        private static int PhaseAngleValue(int frequency, string source, double pA)
        {
            ModuleBroker.Instance.CurrentCustomer.GetAge();
            // Gender is read from the broker's current customer, so the rating follows whichever
            // customer is current when the report is built.
            var gender = ModuleBroker.Instance.CurrentCustomer.Gender;

            // Every gender other than Male uses the lower female thresholds.
            if (gender == (int)Customer.GenderType.Male)
            {
                // Men: below 4.5 gives 0, below 5.4 gives 1, below 5.9 gives 2, below 6.9 gives 3,
                // and anything else gives 4. Example: 5.9 gives 3.
                if (pA < 4.5) return 0;
                if (pA < 5.4) return 1;
                if (pA < 5.9) return 2;
                if (pA < 6.9) return 3;
                // Together with the tests above, this covers every number. Only NaN, for which all
                // comparisons are false, falls through.
                if (pA >= 6.9) return 4;
            }
            else
            {
                // Women: 3.9 gives 0, 4.0 gives 1, 5.4 gives 3 and 6.4 gives 4.
                if (pA < 4) return 0;
                if (pA < 4.9) return 1;
                if (pA < 5.4) return 2;
                if (pA < 6.4) return 3;
                if (pA >= 6.4) return 4;
            }
            // Reached only for NaN, since each gender block returns for every other value.
            return -1;
        }

        /// <summary>
        /// Builds the range labels with the current culture's decimal separator. For example, with
        /// a comma this gives "4,5 - 5,4". Each boundary is the same number used in
        /// PhaseAngleValue.
        /// </summary>
        private string GetNormValue(int scaleValue)
        {
            // The numbers are assembled from digit strings and this separator, so no number
            // formatting runs here.
            var decimalSep = LocalizationProperties.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Any gender other than Male falls through to the female ranges, as in
            // PhaseAngleValue.
            if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)Customer.GenderType.Male)
            {
                switch (scaleValue)
                {
                    case 0:
                        // A shared boundary appears in both neighbouring labels; for example, 5,4
                        // ends rating 1 and starts rating 2. PhaseAngleValue puts the boundary
                        // value itself into the higher rating.
                        return "< 4" + decimalSep + "5";
                    case 1:
                        return "4" + decimalSep + "5 - 5" + decimalSep + "4";
                    case 2:
                        return "5" + decimalSep + "4 - 5" + decimalSep + "9";
                    case 3:
                        return "5" + decimalSep + "9 - 6" + decimalSep + "9";
                    case 4:
                        return "> 6" + decimalSep + "9";
                    // Any rating outside 0 to 4, including -1, gives an empty label.
                    default:
                        return "";
                }
            }

            switch (scaleValue)
            {
                case 0:
                    return "< 4" + decimalSep + "0";
                case 1:
                    return "4" + decimalSep + "0 - 4" + decimalSep + "9";
                case 2:
                    return "4" + decimalSep + "9 - 5" + decimalSep + "4";
                case 3:
                    return "5" + decimalSep + "4 - 6" + decimalSep + "4";
                case 4:
                    // The female top band starts at 6.4, half a point below the male 6.9.
                    return "> 6" + decimalSep + "4";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps the frequency label back to a number. This only works for the exact strings
        /// produced by SelectLongestAvailablePhaseAngle.
        /// </summary>
        private int GetScaleValuePhaseAngle(string phaseAngleFreq, string phaseAngleSource, double longestPhaseAngleValue)
        {
            // An empty label, as returned when no phase angle exists, gives -1 without calling
            // PhaseAngleValue, so no customer lookup happens then.
            switch (phaseAngleFreq)
            {
                case "1kHz":
                    return PhaseAngleValue(1, phaseAngleSource, longestPhaseAngleValue);
                case "5kHz":
                    return PhaseAngleValue(5, phaseAngleSource, longestPhaseAngleValue);
                case "50kHz":
                    return PhaseAngleValue(50, phaseAngleSource, longestPhaseAngleValue);
                case "250kHz":
                    return PhaseAngleValue(250, phaseAngleSource, longestPhaseAngleValue);
                case "500kHz":
                    return PhaseAngleValue(500, phaseAngleSource, longestPhaseAngleValue);
                case "1MHz":
                    // 1 MHz is passed on as 1000, a count in kHz like the other cases.
                    return PhaseAngleValue(1000, phaseAngleSource, longestPhaseAngleValue);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Picks the first available whole-body phase angle in a fixed order of priority. The left
        /// leg to left arm path comes before right leg to right arm, then right leg to left leg,
        /// then trunk. Within each path the order is 50, 250, 5, 500, 1 kHz, then 1 MHz.
        /// </summary>
        private double SelectLongestAvailablePhaseAngle(out string phaseAngleSource, out string phaseAngleFreq)
        {
            // "> -1" treats 0 and any value above -1 as measured. Only the default -1 or lower is
            // skipped.
            if (PhaseAngle50kHzLeftLeg_LeftArm > -1)
            {
                // The source labels come from localized texts, so they change with the UI
                // language, while the frequency strings do not.
                phaseAngleSource = LocalizedTexts.Koerperanalyse_LLLA;
                phaseAngleFreq = "50kHz";
                return PhaseAngle50kHzLeftLeg_LeftArm;
            }

            if (PhaseAngle250kHzLeftLeg_LeftArm > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_LLLA;
                phaseAngleFreq = "250kHz";
                return PhaseAngle250kHzLeftLeg_LeftArm;
            }

            if (PhaseAngle5kHzLeftLeg_LeftArm > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_LLLA;
                phaseAngleFreq = "5kHz";
                return PhaseAngle5kHzLeftLeg_LeftArm;
            }

            if (PhaseAngle500kHzLeftLeg_LeftArm > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_LLLA;
                phaseAngleFreq = "500kHz";
                return PhaseAngle500kHzLeftLeg_LeftArm;
            }

            if (PhaseAngle1kHzLeftLeg_LeftArm > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_LLLA;
                phaseAngleFreq = "1kHz";
                return PhaseAngle1kHzLeftLeg_LeftArm;
            }

            if (PhaseAngle1MHzLeftLeg_LeftArm > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_LLLA;
                phaseAngleFreq = "1MHz";
                return PhaseAngle1MHzLeftLeg_LeftArm;
            }

            // Only 50 kHz is checked for this path, since it is the only frequency stored for
            // right leg to right arm.
            if (PhaseAngle50kHzRightLeg_RightArm > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_RLRA;
                phaseAngleFreq = "50kHz";
                return PhaseAngle50kHzRightLeg_RightArm;
            }

            // Right leg to left leg is the third path. It is searched only when no left leg to
            // left arm value exists and the right leg to right arm value is missing.
            if (PhaseAngle50kHzRightLeg_LeftLeg > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_RLLL;
                phaseAngleFreq = "50kHz";
                return PhaseAngle50kHzRightLeg_LeftLeg;
            }

            if (PhaseAngle250kHzRightLeg_LeftLeg > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_RLLL;
                phaseAngleFreq = "250kHz";
                return PhaseAngle250kHzRightLeg_LeftLeg;
            }

            if (PhaseAngle5kHzRightLeg_LeftLeg > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_RLLL;
                phaseAngleFreq = "5kHz";
                return PhaseAngle5kHzRightLeg_LeftLeg;
            }

            if (PhaseAngle500kHzRightLeg_LeftLeg > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_RLLL;
                phaseAngleFreq = "500kHz";
                return PhaseAngle500kHzRightLeg_LeftLeg;
            }

            if (PhaseAngle1kHzRightLeg_LeftLeg > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_RLLL;
                phaseAngleFreq = "1kHz";
                return PhaseAngle1kHzRightLeg_LeftLeg;
            }


            if (PhaseAngle1MHzRightLeg_LeftLeg > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_RLLL;
                phaseAngleFreq = "1MHz";
                return PhaseAngle1MHzRightLeg_LeftLeg;
            }

            // The trunk comes last, after all three leg and arm paths.
            if (PhaseAngle50kHzTrunk > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_Trunk;
                phaseAngleFreq = "50kHz";
                return PhaseAngle50kHzTrunk;
            }

            if (PhaseAngle250kHzTrunk > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_Trunk;
                phaseAngleFreq = "250kHz";
                return PhaseAngle250kHzTrunk;
            }

            if (PhaseAngle5kHzTrunk > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_Trunk;
                phaseAngleFreq = "5kHz";
                return PhaseAngle5kHzTrunk;
            }

            if (PhaseAngle500kHzTrunk > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_Trunk;
                phaseAngleFreq = "500kHz";
                return PhaseAngle500kHzTrunk;
            }

            if (PhaseAngle1kHzTrunk > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_Trunk;
                phaseAngleFreq = "1kHz";
                return PhaseAngle1kHzTrunk;
            }

            // The 1 MHz trunk value is the final candidate before the method gives up.
            if (PhaseAngle1MHzTrunk > -1)
            {
                phaseAngleSource = LocalizedTexts.Koerperanalyse_Trunk;
                phaseAngleFreq = "1MHz";
                return PhaseAngle1MHzTrunk;
            }

            // When nothing is measured, the result is -1 with empty labels. The norm texts are
            // still written afterwards.
            phaseAngleSource = "";
            phaseAngleFreq = "";
            return -1;
        }

        /// <summary>
        /// Copies the values as they are now. If AbstractContentAsXmlNode ran first, this includes
        /// the masses derived there. The visceral fat level is truncated to an int.
        /// </summary>
        public BodyfatResult ToBodyfatResult()
        {
            // Weight is copied as it is now. That is -1 when the report step has not run and no
            // weight was set, because Weight is not persisted. Only the 50 kHz phase angles are
            // part of the result.
            return new BodyfatResult()
            {
                BodyFatAbsolute = FullBodyFatMass,
                BodyFatPercentage = FullBodyFatPercent,
                BodyWaterMass = FullBodyWaterMass,
                BoneMass = FullBodyBoneMass,
                ExtracellularWaterMass = FullBodyECW,
                IntracellularWaterMass = FullBodyICW,
                LeanBodyMass = FullBodyFatFreeMass,
                LevelVisceralFat = (int)VisceralFat,
                MuscleMass = FullBodyMuscleMass,
                ProteineMass = FullBodyProteineMass,
                Weight = Weight,

                TrunkFatMass = TrunkFatMass,
                TrunkFatPercentage = TrunkFatPercent,
                TrunkFatFreeMass = TrunkFatFreeMass,
                TrunkMuscleMass = TrunkMuscleMass,

                LeftArmFatAbsolute = LeftArmFatMass,
                LeftArmFatPercentage = LeftArmFatPercent,
                LeftArmLeanMass = LeftArmFatFreeMass,
                LeftArmMuscleMass = LeftArmMuscleMass,

                RightArmFatAbsolute = RightArmFatMass,
                RightArmFatPercentage = RightArmFatPercent,
                RightArmLeanMass = RightArmFatFreeMass,
                RightArmMuscleMass = RightArmMuscleMass,

                LeftLegFatAbsolute = LeftLegFatMass,
                LeftLegFatPercentage = LeftLegFatPercent,
                LeftLegLeanMass = LeftLegFatFreeMass,
                LeftLegMuscleMass = LeftLegMuscleMass,

                RightLegFatAbsolute = RightLegFatMass,
                RightLegFatPercentage = RightLegFatPercent,
                RightLegLeanMass = RightLegFatFreeMass,
                RightLegMuscleMass = RightLegMuscleMass,

                PhaseAngle50kHz_LeftArm = PhaseAngle50kHzLeftArm,
                PhaseAngle50kHz_RightArm = PhaseAngle50kHzRightArm,
                PhaseAngle50kHz_LeftLeg = PhaseAngle50kHzLeftLeg,
                PhaseAngle50kHz_RightLeg = PhaseAngle50kHzRightLeg,
                PhaseAngle50kHz_LL_LA = PhaseAngle50kHzLeftLeg_LeftArm,
                PhaseAngle50kHz_RL_LL = PhaseAngle50kHzRightLeg_LeftLeg,
                PhaseAngle50kHz_RL_RA = PhaseAngle50kHzRightLeg_RightArm
            };
        }
        // Scales
        static Image CreateScale(ScaleType scaleType, int value)
        {
            // Same layout as the blood count scale: the scale is laid out at a third of the 900x60
            // bitmap and rendered with factor 3.
            ScaleRenderer sr = new ScaleRenderer(scaleType, value);
            Image scale = new Bitmap(900, 60);
            var graphics = Graphics.FromImage(scale);
            // A white background is painted first, because a new bitmap starts out transparent.
            graphics.Clear(Color.White);
            Rectangle dimension = new Rectangle(0, 0, scale.Width / 3, scale.Height / 3);
            RectangleF scaleRect = sr.RenderScale(graphics, dimension, true, 255, 3);
            sr.RenderValue(graphics, scaleRect, 255, 3);
            // The graphics object is released here, and the caller owns the returned image.
            graphics.Dispose();
            return scale;
        }
        /// <summary>
        /// Muscle mass is part of the fat-free mass, so the middle segment is fat-free mass minus
        /// muscle. Example: width 1200, FM 2, FFM 8, MM 7 gives total 10, 240 px fat, 120 px
        /// fat-free rest, and muscle for the remainder.
        /// </summary>
        internal static Image RenderCompositionBar(int width, int height, double fM, double fFM, double mM, float textsize = 8f)
        {
            // The total is fat plus fat-free mass only. Muscle lies inside the fat-free mass and
            // is not added.
            double total = fM + fFM;
            Image image = new Bitmap(width, height);
            var graphics = Graphics.FromImage(image);
            // A white placeholder is returned when muscle exceeds fat-free mass or when there is
            // no mass at all, instead of drawing segments with negative or undefined widths.
            if (fFM < mM || total <= 0)
                return ModuleUI.WhiteImage(width, height);
            graphics.Clear(Color.White);
            // draw fat mass
            Rectangle rect = new Rectangle(0, 0, (int)((double)image.Width * (fM / total)), image.Height);
            using (var brush = new SolidBrush(Color.FromArgb(192, 0, 0)))
                graphics.FillRectangle(brush, rect);
            DrawCompositionBarText(graphics, "FM", rect, textsize);
            // draw fat free mass
            rect = new Rectangle(rect.Width, 0, (int)((double)image.Width * ((fFM - mM) / total)), image.Height);
            using (var brush = new SolidBrush(Color.FromArgb(0, 192, 0)))
                graphics.FillRectangle(brush, rect);
            DrawCompositionBarText(graphics, "FFM", rect, textsize);
            // draw muscle mass
            rect = new Rectangle(rect.X + rect.Width, 0, image.Width - rect.X + rect.Width, image.Height);
            // Muscle is drawn in a darker green than the rest of the fat-free mass.
            using (var brush = new SolidBrush(Color.FromArgb(0, 100, 0)))
                graphics.FillRectangle(brush, rect);
            DrawCompositionBarText(graphics, "MM", rect, textsize);
            graphics.Dispose();
            return image;
        }
        /// <summary>
        /// Three adjacent segments sized by their share of the sum. Example: width 1698 with values
        /// 20, 60 and 0 gives a first segment of (int)424.5 = 424 px.
        /// </summary>
        internal static Image RenderFBCompositionBar(int width, int height,
            double value1, string name1, Color color1,
            double value2, string name2, Color color2,
            double value3, string name3, Color color3, float textSize = 8f)
        {
            // value3 counts toward the total that sizes the first two segments.
            double total = value1 + value2 + value3;
            Image image = new Bitmap(width, height);
            var graphics = Graphics.FromImage(image);
            graphics.Clear(Color.White);
            // draw value1
            Rectangle rect = new Rectangle(0, 0, (int)(image.Width * (value1 / total)), image.Height);
            using (var brush = new SolidBrush(color1))
                graphics.FillRectangle(brush, rect);
            // An empty name draws no text, and a zero-width segment shows no fill.
            DrawCompositionBarText(graphics, name1, rect, textSize);
            // draw value2
            rect = new Rectangle(rect.Width, 0, (int)(image.Width * (value2 / total)), image.Height);
            using (var brush = new SolidBrush(color2))
                graphics.FillRectangle(brush, rect);
            DrawCompositionBarText(graphics, name2, rect, textSize);
            // draw value3
            rect = new Rectangle(rect.X + rect.Width, 0, image.Width, image.Height);
            // The last segment runs from the end of the second one to the right edge. So it takes
            // up the rounding remainder and is not sized by value3 directly.
            using (var brush = new SolidBrush(color3))
                graphics.FillRectangle(brush, rect);
            DrawCompositionBarText(graphics, name3, rect, textSize);
            graphics.Dispose();
            return image;
        }
        /// <summary>
        /// White text is vertically centred and left-aligned. It is left out when it is wider than
        /// its segment, so narrow or zero-width segments stay unlabelled.
        /// </summary>
        private static void DrawCompositionBarText(Graphics graphics, string text, Rectangle rect, float textSize = 8f)
        {
            // A new font and brush are created for each call and released when the using block
            // ends.
            using (Font font = new Font("Tahoma", textSize, System.Drawing.FontStyle.Regular))
            using (Brush brush = new SolidBrush(Color.White))
            {
                SizeF size = graphics.MeasureString(text, font);
                // Only the width is compared with the segment; the text height is used just for
                // centring.
                if (size.Width > rect.Width)
                    return;
                // Example: a bar height of 60 and a text height of 36 give y = 12.
                float y = rect.Y + (rect.Height - size.Height) / 2;
                graphics.DrawString(text, font, brush, rect.X, y);
            }
        }

        /// <summary>
        /// Returns a rating of 0, 1 or 2, or -1 for no reading or an unknown provider. Tanita: 18
        /// and above gives 2, 13 up to below 18 gives 1. InBody: above 10 gives 2, exactly 10 gives
        /// 1. Any positive value below that gives 0.
        /// </summary>
        internal static int GetScaleValueVisceralFat(double visceralFatLevels, VisceralFatProvider vfProvider)
        {
            // Tanita example: 12 gives 0, 13 gives 1, 18 gives 2.
            if (vfProvider == VisceralFatProvider.Tanita)
            {
                if (visceralFatLevels >= 18)
                    return 2;
                if (visceralFatLevels >= 13)
                    return 1;
                // Zero or negative values, including the -1 default, fall through to -1.
                if (visceralFatLevels > 0)
                    return 0;
            }
            if (vfProvider == VisceralFatProvider.InBody)
            {
                // InBody example: 9 gives 0, 10 gives 1, 11 gives 2.
                if (visceralFatLevels > 10)
                    return 2;
                // Only exactly 10 rates 1 here. For example, 10.5 already rates 2.
                if (visceralFatLevels == 10)
                    return 1;
                if (visceralFatLevels > 0)
                    return 0;
            }
            // Also returned for any provider other than Tanita and InBody, whatever the value.
            return -1;
        }
    }
}
