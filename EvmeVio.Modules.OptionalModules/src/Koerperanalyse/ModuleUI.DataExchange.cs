/*
 * Moves body-composition measurements between a ModuleData record and this module's text boxes,
 * visceral-fat scale and composition bars. FillData copies the first ModuleData of each matching
 * dataset into the controls, settles the body weight and redraws the bars. CollectData goes the
 * other way: it parses every box back into the record and derives the full-body fat percentage
 * from the weight. CheckDataValid runs the same parses but discards the results, so a caller can
 * test the form before collecting. The _weight field is shared state: FillData may load it, and
 * CollectData writes it into the record and divides by it.
 */
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Charts;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EvmeVio.Modules.OptionalModules.Koerperanalyse
{
    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Loads controls from incoming data and always ends by returning the base class result,
        /// whether or not any dataset matched.
        /// </summary>
        public override Boolean FillData(List<ModuleDataSet> datasets)
        {
            // A null or empty list skips straight to the base call. Matching uses exact Type
            // equality, so a dataset whose DataType is a subclass of ModuleData is not picked up
            // here.
            if (datasets != null && datasets.Count > 0)
                foreach (ModuleDataSet ds in datasets)
                    if (ds.DataType == typeof(ModuleData) && ds.DataSet != null && ds.DataSet.Count > 0)
                    {
                        // Only element 0 of each matching dataset is read and later elements are
                        // ignored. If that element is not a ModuleData, the as-cast yields null
                        // and the dataset is skipped.
                        ModuleData data = ds.DataSet[0] as ModuleData;
                        if (data != null)
                        {
                            // The flag stays false for the whole block of control writes and is
                            // set back to true only after the last phase-angle box is filled.
                            _handleEvent = false;

                            FillTextBoxWithDouble(ref _tbTBFFM, data.FullBodyFatFreeMass);
                            FillTextBoxWithDouble(ref _tbTBFM, data.FullBodyFatMass);
                            FillTextBoxWithDouble(ref _tbTBMM, data.FullBodyMuscleMass);
                            FillTextBoxWithDouble(ref _tbTBBM, data.FullBodyBoneMass);
                            FillTextBoxWithDouble(ref _tbTBPT, data.FullBodyProteineMass);
                            FillTextBoxWithDouble(ref _tbTBTBW, data.FullBodyWaterMass);
                            FillTextBoxWithDouble(ref _tbTBECW, data.FullBodyECW);
                            FillTextBoxWithDouble(ref _tbTBICW, data.FullBodyICW);

                            // The scale value is computed from the raw value and its provider type
                            // together. The two checks below then pick a display mode. A provider
                            // other than Tanita or InBody gets the scale value but neither switch.
                            _pictureScaleVisceralFat.Value = ModuleData.GetScaleValueVisceralFat(data.VisceralFat, data.VisceralFatType);
                            // These are two separate ifs rather than an else-if, so the order only
                            // matters if a value could match both.
                            if (data.VisceralFatType == VisceralFatProvider.Tanita)
                                SwitchToTanitaVisceralFat(data.VisceralFat);

                            if (data.VisceralFatType == VisceralFatProvider.InBody)
                                SwitchToInbodyVisceralFat(data.VisceralFat);

                            // Segment values follow the pattern fat-free mass, fat mass, fat
                            // percent, muscle mass for each limb and the trunk. CollectData and
                            // CheckDataValid read the same boxes.
                            FillTextBoxWithDouble(ref _tbLAFFM, data.LeftArmFatFreeMass);
                            FillTextBoxWithDouble(ref _tbLAFM, data.LeftArmFatMass);
                            FillTextBoxWithDouble(ref _tbLAFP, data.LeftArmFatPercent);
                            FillTextBoxWithDouble(ref _tbLAMM, data.LeftArmMuscleMass);

                            FillTextBoxWithDouble(ref _tbRAFFM, data.RightArmFatFreeMass);
                            FillTextBoxWithDouble(ref _tbRAFM, data.RightArmFatMass);
                            FillTextBoxWithDouble(ref _tbRAFP, data.RightArmFatPercent);
                            FillTextBoxWithDouble(ref _tbRAMM, data.RightArmMuscleMass);

                            FillTextBoxWithDouble(ref _tbLLFFM, data.LeftLegFatFreeMass);
                            FillTextBoxWithDouble(ref _tbLLFM, data.LeftLegFatMass);
                            FillTextBoxWithDouble(ref _tbLLFP, data.LeftLegFatPercent);
                            FillTextBoxWithDouble(ref _tbLLMM, data.LeftLegMuscleMass);

                            FillTextBoxWithDouble(ref _tbRLFFM, data.RightLegFatFreeMass);
                            FillTextBoxWithDouble(ref _tbRLFM, data.RightLegFatMass);
                            FillTextBoxWithDouble(ref _tbRLFP, data.RightLegFatPercent);
                            FillTextBoxWithDouble(ref _tbRLMM, data.RightLegMuscleMass);

                            FillTextBoxWithDouble(ref _tbTRFFM, data.TrunkFatFreeMass);
                            FillTextBoxWithDouble(ref _tbTRFM, data.TrunkFatMass);
                            FillTextBoxWithDouble(ref _tbTRFP, data.TrunkFatPercent);
                            FillTextBoxWithDouble(ref _tbTRMM, data.TrunkMuscleMass);

                            // Phase angles come in three frequency groups. The 50 kHz group has
                            // one more box than the 5 and 250 kHz groups (PA50RLRA), so the groups
                            // are not interchangeable when adding fields.
                            FillTextBoxWithDouble(ref PA5LA, data.PhaseAngle5kHzLeftArm);
                            FillTextBoxWithDouble(ref PA5RA, data.PhaseAngle5kHzRightArm);
                            FillTextBoxWithDouble(ref PA5LB, data.PhaseAngle5kHzLeftLeg);
                            FillTextBoxWithDouble(ref PA5RB, data.PhaseAngle5kHzRightLeg);
                            FillTextBoxWithDouble(ref PA5TR, data.PhaseAngle5kHzTrunk);
                            FillTextBoxWithDouble(ref PA5LLLA, data.PhaseAngle5kHzLeftLeg_LeftArm);
                            FillTextBoxWithDouble(ref PA5RLLL, data.PhaseAngle5kHzRightLeg_LeftLeg);

                            FillTextBoxWithDouble(ref PA50LA, data.PhaseAngle50kHzLeftArm);
                            FillTextBoxWithDouble(ref PA50RA, data.PhaseAngle50kHzRightArm);
                            FillTextBoxWithDouble(ref PA50LB, data.PhaseAngle50kHzLeftLeg);
                            FillTextBoxWithDouble(ref PA50RB, data.PhaseAngle50kHzRightLeg);
                            FillTextBoxWithDouble(ref PA50TR, data.PhaseAngle50kHzTrunk);
                            FillTextBoxWithDouble(ref PA50LLLA, data.PhaseAngle50kHzLeftLeg_LeftArm);
                            FillTextBoxWithDouble(ref PA50RLRA, data.PhaseAngle50kHzRightLeg_RightArm);
                            FillTextBoxWithDouble(ref PA50RLLL, data.PhaseAngle50kHzRightLeg_LeftLeg);

                            FillTextBoxWithDouble(ref PA250LA, data.PhaseAngle250kHzLeftArm);
                            FillTextBoxWithDouble(ref PA250RA, data.PhaseAngle250kHzRightArm);
                            FillTextBoxWithDouble(ref PA250LB, data.PhaseAngle250kHzLeftLeg);
                            FillTextBoxWithDouble(ref PA250RB, data.PhaseAngle250kHzRightLeg);
                            FillTextBoxWithDouble(ref PA250TR, data.PhaseAngle250kHzTrunk);
                            FillTextBoxWithDouble(ref PA250LLLA, data.PhaseAngle250kHzLeftLeg_LeftArm);
                            FillTextBoxWithDouble(ref PA250RLLL, data.PhaseAngle250kHzRightLeg_LeftLeg);


                            // Event handling is restored before rendering, so the rendering step
                            // below runs with it enabled.
                            _handleEvent = true;
                            // This flag is true only for the duration of RenderCompositionBars and
                            // is reset right after. Code that reads it sees true only during a
                            // render triggered by incoming data.
                            _externalDataReceived = true;
                            // A negative _weight means no weight has been set yet. In that case it
                            // is fetched once through ModuleData.GetWeight and stored in both the
                            // field and the record. Otherwise the field wins and overwrites the
                            // record's Weight. For example, with _weight = 72 and data.Weight =
                            // 80, the record ends up with 72.
                            if (_weight < 0)
                                _weight = data.Weight = ModuleData.GetWeight();
                            else
                                data.Weight = _weight;
                            // Rendering happens after the weight is settled, so it sees the final
                            // _weight and filled boxes.
                            RenderCompositionBars();
                            _externalDataReceived = false;
                        }
                    }
            // Reached both after handling matching datasets and when none matched.
            return base.FillData(datasets);
        }

        /// <summary>
        /// Writes the form back into the data. Returns false as soon as any box fails to parse,
        /// without calling the base class.
        /// </summary>
        public override Boolean CollectData(List<ModuleDataSet> datasets)
        {
            // A missing or empty list goes straight to the base call. DataSet itself is used
            // without a null check here, unlike in FillData.
            if (datasets != null && datasets.Count > 0)
                foreach (ModuleDataSet ds in datasets)
                    if (ds.DataType == typeof(ModuleData))
                    {
                        // An empty dataset gets a fresh ModuleData, so collecting works even when
                        // FillData never ran.
                        if (ds.DataSet.Count == 0)
                            ds.DataSet.Add(new ModuleData());

                        // As in FillData, only element 0 is written.
                        ModuleData data = ds.DataSet[0] as ModuleData;
                        // Weight and visceral-fat type are copied from the fields before any
                        // parsing. A failed parse below therefore still leaves these two values
                        // updated in the record.
                        data.Weight = _weight;
                        data.VisceralFatType = _visceralFatType;
                        // The chain short-circuits at the first failing box. Fields parsed before
                        // it hold new values and fields after it keep their old ones. Because each
                        // out argument must be assigned by the callee, the failing field itself is
                        // also overwritten with whatever the helper produced. Visceral fat is
                        // parsed first here but ninth in CheckDataValid.
                        if (!ParseTextBoxAsDouble(ref _tbVF, out data.VisceralFat)
                        || !ParseTextBoxAsDouble(ref _tbTBFFM, out data.FullBodyFatFreeMass)
                        || !ParseTextBoxAsDouble(ref _tbTBFM, out data.FullBodyFatMass)
                        || !ParseTextBoxAsDouble(ref _tbTBMM, out data.FullBodyMuscleMass)
                        || !ParseTextBoxAsDouble(ref _tbTBBM, out data.FullBodyBoneMass)
                        || !ParseTextBoxAsDouble(ref _tbTBPT, out data.FullBodyProteineMass)
                        || !ParseTextBoxAsDouble(ref _tbTBTBW, out data.FullBodyWaterMass)
                        || !ParseTextBoxAsDouble(ref _tbTBECW, out data.FullBodyECW)
                        || !ParseTextBoxAsDouble(ref _tbTBICW, out data.FullBodyICW)

                        || !ParseTextBoxAsDouble(ref _tbLAFFM, out data.LeftArmFatFreeMass)
                        || !ParseTextBoxAsDouble(ref _tbLAFM, out data.LeftArmFatMass)
                        || !ParseTextBoxAsDouble(ref _tbLAFP, out data.LeftArmFatPercent)
                        || !ParseTextBoxAsDouble(ref _tbLAMM, out data.LeftArmMuscleMass)

                        || !ParseTextBoxAsDouble(ref _tbRAFFM, out data.RightArmFatFreeMass)
                        || !ParseTextBoxAsDouble(ref _tbRAFM, out data.RightArmFatMass)
                        || !ParseTextBoxAsDouble(ref _tbRAFP, out data.RightArmFatPercent)
                        || !ParseTextBoxAsDouble(ref _tbRAMM, out data.RightArmMuscleMass)

                        || !ParseTextBoxAsDouble(ref _tbLLFFM, out data.LeftLegFatFreeMass)
                        || !ParseTextBoxAsDouble(ref _tbLLFM, out data.LeftLegFatMass)
                        || !ParseTextBoxAsDouble(ref _tbLLFP, out data.LeftLegFatPercent)
                        || !ParseTextBoxAsDouble(ref _tbLLMM, out data.LeftLegMuscleMass)

                        || !ParseTextBoxAsDouble(ref _tbRLFFM, out data.RightLegFatFreeMass)
                        || !ParseTextBoxAsDouble(ref _tbRLFM, out data.RightLegFatMass)
                        || !ParseTextBoxAsDouble(ref _tbRLFP, out data.RightLegFatPercent)
                        || !ParseTextBoxAsDouble(ref _tbRLMM, out data.RightLegMuscleMass)

                        || !ParseTextBoxAsDouble(ref _tbTRFFM, out data.TrunkFatFreeMass)
                        || !ParseTextBoxAsDouble(ref _tbTRFM, out data.TrunkFatMass)
                        || !ParseTextBoxAsDouble(ref _tbTRFP, out data.TrunkFatPercent)
                        || !ParseTextBoxAsDouble(ref _tbTRMM, out data.TrunkMuscleMass)

                        || !ParseTextBoxAsDouble(ref PA5LA, out data.PhaseAngle5kHzLeftArm)
                        || !ParseTextBoxAsDouble(ref PA5RA, out data.PhaseAngle5kHzRightArm)
                        || !ParseTextBoxAsDouble(ref PA5LB, out data.PhaseAngle5kHzLeftLeg)
                        || !ParseTextBoxAsDouble(ref PA5RB, out data.PhaseAngle5kHzRightLeg)
                        || !ParseTextBoxAsDouble(ref PA5TR, out data.PhaseAngle5kHzTrunk)
                        || !ParseTextBoxAsDouble(ref PA5LLLA, out data.PhaseAngle5kHzLeftLeg_LeftArm)
                        || !ParseTextBoxAsDouble(ref PA5RLLL, out data.PhaseAngle5kHzRightLeg_LeftLeg)

                        || !ParseTextBoxAsDouble(ref PA50RLRA, out data.PhaseAngle50kHzRightLeg_RightArm)
                        || !ParseTextBoxAsDouble(ref PA50LA, out data.PhaseAngle50kHzLeftArm)
                        || !ParseTextBoxAsDouble(ref PA50RA, out data.PhaseAngle50kHzRightArm)
                        || !ParseTextBoxAsDouble(ref PA50LB, out data.PhaseAngle50kHzLeftLeg)
                        || !ParseTextBoxAsDouble(ref PA50RB, out data.PhaseAngle50kHzRightLeg)
                        || !ParseTextBoxAsDouble(ref PA50TR, out data.PhaseAngle50kHzTrunk)
                        || !ParseTextBoxAsDouble(ref PA50LLLA, out data.PhaseAngle50kHzLeftLeg_LeftArm)
                        || !ParseTextBoxAsDouble(ref PA50RLRA, out data.PhaseAngle50kHzRightLeg_RightArm)
                        || !ParseTextBoxAsDouble(ref PA50RLLL, out data.PhaseAngle50kHzRightLeg_LeftLeg)

                        || !ParseTextBoxAsDouble(ref PA250LA, out data.PhaseAngle250kHzLeftArm)
                        || !ParseTextBoxAsDouble(ref PA250RA, out data.PhaseAngle250kHzRightArm)
                        || !ParseTextBoxAsDouble(ref PA250LB, out data.PhaseAngle250kHzLeftLeg)
                        || !ParseTextBoxAsDouble(ref PA250RB, out data.PhaseAngle250kHzRightLeg)
                        || !ParseTextBoxAsDouble(ref PA250TR, out data.PhaseAngle250kHzTrunk)
                        || !ParseTextBoxAsDouble(ref PA250LLLA, out data.PhaseAngle250kHzLeftLeg_LeftArm)
                        || !ParseTextBoxAsDouble(ref PA250RLLL, out data.PhaseAngle250kHzRightLeg_LeftLeg)
                        )
                            return false;

                        // Fat percent is fat mass divided by the module's weight, times 100. For
                        // example, 18.5 / 74 * 100 = 25. A fat mass of zero or less, or a weight
                        // of zero or less (including the unset value below zero), stores -1
                        // instead, which also avoids dividing by zero.
                        if (data.FullBodyFatMass > 0 && _weight > 0)
                            data.FullBodyFatPercent = data.FullBodyFatMass / _weight * 100;
                        else
                            data.FullBodyFatPercent = -1;
                    }
            // Only reached when every parse in every matching dataset succeeded, or when no
            // dataset matched.
            return base.CollectData(datasets);
        }

        /// <summary>
        /// The datasets are handed to the base class, and its result is what this method returns.
        /// </summary>
        public override Boolean PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
                foreach (ModuleDataSet ds in datasets)
                    if (ds.DataType == typeof(ModuleData) && ds.DataSet != null && ds.DataSet.Count > 0)
                    {
                        var _bioimpedanz = ds.DataSet[0] as ModuleData;
                    }
            return base.PrepareData(datasets);
        }

        /// <summary>
        /// Returns true only if every listed box parses as a double. It checks the same boxes as
        /// CollectData, stops at the first failure, and changes no data.
        /// </summary>
        public override Boolean CheckDataValid()
        {
            // Scratch target for every parse. Its value is never read, only whether each parse
            // succeeded.
            double v;
            if (!ParseTextBoxAsDouble(ref _tbTBFFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbTBFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbTBMM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbTBBM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbTBPT, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbTBTBW, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbTBECW, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbTBICW, out v))
                return false;
            // Visceral fat is validated here from its own text box, although FillData shows it
            // through the picture scale and provider-specific switches instead.
            if (!ParseTextBoxAsDouble(ref _tbVF, out v))
                return false;

            if (!ParseTextBoxAsDouble(ref _tbLAFFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbLAFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbLAFP, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbLAMM, out v))
                return false;

            if (!ParseTextBoxAsDouble(ref _tbRAFFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbRAFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbRAFP, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbRAMM, out v))
                return false;

            if (!ParseTextBoxAsDouble(ref _tbLLFFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbLLFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbLLFP, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbLLMM, out v))
                return false;

            if (!ParseTextBoxAsDouble(ref _tbRLFFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbRLFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbRLFP, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbRLMM, out v))
                return false;

            if (!ParseTextBoxAsDouble(ref _tbTRFFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbTRFM, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbTRFP, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref _tbTRMM, out v))
                return false;

            // The 5 kHz group has seven boxes, the 50 kHz group eight and the 250 kHz group seven,
            // matching the boxes FillData writes.
            if (!ParseTextBoxAsDouble(ref PA5LA, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA5RA, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA5LB, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA5RB, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA5TR, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA5LLLA, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA5RLLL, out v))
                return false;

            if (!ParseTextBoxAsDouble(ref PA50LA, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA50RA, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA50LB, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA50RB, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA50TR, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA50LLLA, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA50RLLL, out v))
                return false;
            // In the 50 kHz group this check comes last, whereas CollectData parses the same box
            // first in that group, so the two methods can fail at different boxes for the same
            // form.
            if (!ParseTextBoxAsDouble(ref PA50RLRA, out v))
                return false;

            if (!ParseTextBoxAsDouble(ref PA250LA, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA250RA, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA250LB, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA250RB, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA250TR, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA250LLLA, out v))
                return false;
            if (!ParseTextBoxAsDouble(ref PA250RLLL, out v))
                return false;
            // Reached only when all the boxes above parsed.
            return true;
        }

        /// <summary>
        /// No field is treated as required: the result is true regardless of what the boxes
        /// contain, so validity rests on CheckDataValid alone.
        /// </summary>
        public override Boolean CheckRequiredFields()
        {
            return true;
        }
    }
}
