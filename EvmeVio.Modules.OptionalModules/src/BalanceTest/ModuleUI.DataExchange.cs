/*
 * Moves balance-test data between the module framework's dataset lists, a shared _moduleData
 * instance and the form's text boxes, and publishes a one-line summary to the application's
 * summary controller under the key "BalanceTest". FillData takes the first ModuleData of a
 * matching dataset and shows it on the form, or blanks the form if there is none. The
 * value-changed handlers each re-read one group of boxes into _moduleData and then run ProcessData
 * and FillResultFields. CollectData re-reads every box and writes _moduleData back into the
 * dataset. Blank or unparsable boxes become -1, and -1 means "no value" throughout the summary
 * code. The _isInitializing flag keeps the handlers from recalculating while ClearFields empties
 * the boxes.
 */
using EvmeVio.GUI.Controls.Modules;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;

namespace EvmeVio.Modules.OptionalModules.BalanceTest
{
    /// <summary>
    /// Externally usable module interface for managing the balance test form
    /// </summary>
    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Receive current module data and store it inside the datasets
        /// </summary>
        /// <param name="datasets">For storing the module data</param>
        /// <returns>true, if the module data can be stored inside the given datasets; otherwise false.</returns>
        public override bool PrepareData(List<Application.Modules.ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                foreach (Application.Modules.ModuleDataSet item in datasets)
                {
                    // Only datasets typed as ModuleData and holding at least one entry are used,
                    // and only their first entry is read.
                    if (item.DataType == typeof(ModuleData) && item.DataSet != null && item.DataSet.Count > 0)
                    {
                        ModuleData moduleData = item.DataSet[0] as ModuleData;
                        if (moduleData != null)
                        {
                            // Only the summary line is rebuilt from the reach distances already
                            // stored in the entry. The form's boxes and _moduleData are left
                            // untouched.
                            RefreshSummary(moduleData);
                        }
                    }
                }
            }
            // The base result is returned whether or not a matching dataset was found.
            return base.PrepareData(datasets);
        }

        /// <summary>
        /// A -1 entry is shown as a dash. Any other value is formatted with the localization
        /// culture's number format, so the separator matches what
        /// GetValueFromTextbox accepts.
        /// </summary>
        private string ValueOrDash(double value)
        {
            // An exact comparison works because GetValueFromTextbox returns the literal -1 for
            // blank input. With format "0.#", 12.34 becomes "12.3" and 7.0 becomes "7".
            if (value == -1)
                return "-";
            return value.ToString("0.#", LocalizationProperties.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Publishes or clears the summary for one data entry. Unlike SetSummaryData, it does not
        /// check ContainsValues first, so an entry with every reach distance at -1 still gets a
        /// summary made of dashes.
        /// </summary>
        private void RefreshSummary(ModuleData md)
        {
            string summary = string.Empty;
            if (md != null)
            {
                summary = SummaryString(md);
            }
            // Unlike SetSummaryData, this does not null-check EvmeVioUI.Instance; it checks only
            // the controller.
            if (EvmeVioUI.Instance.SummaryController != null)
            {
                // The summary is empty only when md was null. Passing null to SetValue then
                // removes the "BalanceTest" entry.
                if (summary != string.Empty)
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("BalanceTest", summary);
                }
                else
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("BalanceTest", null);
                }
            }
        }

        /// <summary>
        /// Reset the module to its default state
        /// </summary>
        /// <param name="id">The instance id of the module</param>
        /// <param name="info">The module related module info container</param>
        /// <returns>true, if the module was resettable; otherwise false.</returns>
        public override bool Reset(string id, Application.Modules.ModuleInfo info)
        {
            // Empties every input and result box, including the arm and leg lengths, while
            // recalculation is suppressed. _moduleData itself is not replaced here.
            ClearFields(true);
            return base.Reset(id, info);
        }

        /// <summary>
        /// Collect the data from the UI datacontainers and inserts them to the given dataset
        /// </summary>
        /// <param name="datasets">The modul datasets</param>
        /// <returns>true, if there where no modul datasets; otherwise false</returns>
        public override bool CollectData(List<Application.Modules.ModuleDataSet> datasets)
        {
            // Reads all five groups into _moduleData, so blank boxes become -1. ProcessData is not
            // called, so the derived results in _moduleData stay as the last change handler
            // computed them.
            RefreshValuesForLowerLeftQuadrant(ref _moduleData);
            RefreshValuesForLowerRightQuadrant(ref _moduleData);
            RefreshValuesForUpperLeftQuadrant(ref _moduleData);
            RefreshValuesForUpperRightQuadrant(ref _moduleData);
            RefreshValuesForOtherParameters(ref _moduleData);

            // A null or empty list skips the write-back, but the summary is still refreshed below.
            if (datasets != null && datasets.Count > 0)
            {
                foreach (Application.Modules.ModuleDataSet item in datasets)
                {
                    if (item.DataType == typeof(ModuleData))
                    {
                        // For an empty list, the add followed by the remove-and-add leaves exactly
                        // one entry. For a list that already has entries, the first one is
                        // replaced.
                        if (item.DataSet.Count == 0)
                        {
                            item.DataSet.Add(_moduleData);
                        }
                        // Remove followed by Add puts _moduleData at the end of the list. With
                        // more than one entry, the order of the others shifts forward.
                        item.DataSet.Remove(item.DataSet[0]);
                        item.DataSet.Add(_moduleData);
                    }
                }
            }

            // Publishes or clears the summary based on the composite scores in _moduleData.
            SetSummaryData(_moduleData);
            return base.CollectData(datasets);
        }

        /// <summary>
        /// Fills the UI with data from the given datasets
        /// </summary>
        /// <param name="datasets">Supplies the data for filling the fields</param>
        /// <returns>Returns true, if datasets are given otherwise false</returns>
        public override bool FillData(List<Application.Modules.ModuleDataSet> datasets)
        {
            // Stays false for every FillMeasurementFields call in this method.
            var firstInputDone = false;
            
            if (datasets != null && datasets.Count > 0)
            {
                foreach (Application.Modules.ModuleDataSet item in datasets)
                {
                    if (item.DataType == typeof(ModuleData))
                    {
                        if (item.DataSet != null && item.DataSet.Count > 0)
                        {
                            // The "as" cast yields null for an entry of another type, which sends
                            // control to the reset branch below.
                            ModuleData moduleData = item.DataSet[0] as ModuleData;
                            if (moduleData != null)
                            {
                                // _moduleData now points at the dataset's own object, so later
                                // refresh calls write straight into that entry.
                                _moduleData = moduleData;
                                FillMeasurementFields(moduleData, firstInputDone);
                                
                            }
                            else
                            {
                                // The first entry is not a ModuleData, so the form starts from a
                                // fresh instance with all boxes blank.
                                _moduleData = new ModuleData();
                                ClearFields(true);
                            }
                        }
                        else
                        {
                            // The dataset matches by type but has no entries, so the form is reset
                            // the same way.
                            _moduleData = new ModuleData();
                            ClearFields(true);
                        }
                    }
                }
            }
            else
            {
                // With no datasets at all the form is blanked. If the list has entries but none of
                // type ModuleData, _moduleData and the form are left as they were.
                _moduleData = new ModuleData();
                ClearFields(true);
            }
            // Uses the loaded or fresh _moduleData, so a blanked form clears the summary as long
            // as no composite score is above -1.
            SetSummaryData(_moduleData);
            return base.FillData(datasets);
        }

        /// <summary>
        /// Recalculates after the upper-left boxes change. It returns at once while ClearFields (or
        /// any other code that sets _isInitializing) is filling the boxes. Otherwise it re-reads
        /// only this group, recomputes and refreshes the result boxes.
        /// </summary>
        private void ValueChangedUpperLeft(object sender, EventArgs e)
        {
            if (_isInitializing)
                return;

            RefreshValuesForUpperLeftQuadrant(ref _moduleData);
            ProcessData(_moduleData);
            FillResultFields(_moduleData);
        }

        /// <summary>
        /// Same sequence as the upper-left handler, for the right-side ME, SL and IL boxes.
        /// </summary>
        private void ValueChangedUpperRight(object sender, EventArgs e)
        {
            if (_isInitializing)
                return;

            RefreshValuesForUpperRightQuadrant(ref _moduleData);
            ProcessData(_moduleData);
            FillResultFields(_moduleData);
        }

        /// <summary>
        /// Same sequence, for the left-side PM, AN and PL boxes.
        /// </summary>
        private void ValueChangedLowerLeft(object sender, EventArgs e)
        {
            if (_isInitializing)
                return;
            RefreshValuesForLowerLeftQuadrant(ref _moduleData);
            ProcessData(_moduleData);
            FillResultFields(_moduleData);
        }

        /// <summary>
        /// Same sequence, for the right-side PM, AN and PL boxes.
        /// </summary>
        private void ValueChangedLowerRight(object sender, EventArgs e)
        {
            if (_isInitializing)
                return;
            RefreshValuesForLowerRightQuadrant(ref _moduleData);
            ProcessData(_moduleData);
            FillResultFields(_moduleData);
        }
        
        /// <summary>
        /// Turns a box's text into a number, using -1 as the "no value" marker that the rest of the
        /// file tests for.
        /// </summary>
        private double GetValueFromTextbox(TextBox textBox)
        {
            double parsedValue;
            // NumberStyles.Float allows surrounding whitespace, a sign, a decimal separator and an
            // exponent, but not thousands separators. Parsing uses the localization culture, so
            // with a comma-decimal culture "12,5" gives 12.5.
            if (!double.TryParse(textBox.Text, System.Globalization.NumberStyles.Float, LocalizationProperties.CurrentCulture.NumberFormat,
                                    out parsedValue))
            {
                // Blank text, letters or a thousands separator all end up here.
                return -1;
            }
            return parsedValue;
        }

        /// <summary>
        /// Upper-left group: the left-side M1 to M6 boxes feed MeasurementME1L to ME6L, and the SL
        /// and IL boxes feed their matching properties in the same order.
        /// </summary>
        private void RefreshValuesForUpperLeftQuadrant(ref ModuleData moduleData)
        {
            moduleData.MeasurementME1L = GetValueFromTextbox(textBoxLeftM1);
            moduleData.MeasurementME2L = GetValueFromTextbox(textBoxLeftM2);
            moduleData.MeasurementME3L = GetValueFromTextbox(textBoxLeftM3);
            moduleData.MeasurementME4L = GetValueFromTextbox(textBoxLeftM4);
            moduleData.MeasurementME5L = GetValueFromTextbox(textBoxLeftM5);
            moduleData.MeasurementME6L = GetValueFromTextbox(textBoxLeftM6);
            moduleData.MeasurementSL1L = GetValueFromTextbox(textBoxLeftSL1);
            moduleData.MeasurementSL2L = GetValueFromTextbox(textBoxLeftSL2);
            moduleData.MeasurementSL3L = GetValueFromTextbox(textBoxLeftSL3);
            moduleData.MeasurementSL4L = GetValueFromTextbox(textBoxLeftSL4);
            moduleData.MeasurementSL5L = GetValueFromTextbox(textBoxLeftSL5);
            moduleData.MeasurementSL6L = GetValueFromTextbox(textBoxLeftSL6);
            moduleData.MeasurementIL1L = GetValueFromTextbox(textBoxLeftIL1);
            moduleData.MeasurementIL2L = GetValueFromTextbox(textBoxLeftIL2);
            moduleData.MeasurementIL3L = GetValueFromTextbox(textBoxLeftIL3);
            moduleData.MeasurementIL4L = GetValueFromTextbox(textBoxLeftIL4);
            moduleData.MeasurementIL5L = GetValueFromTextbox(textBoxLeftIL5);
            moduleData.MeasurementIL6L = GetValueFromTextbox(textBoxLeftIL6);
        }

        /// <summary>
        /// Mirror of the upper-left mapping for the right-side boxes, writing the properties that
        /// end in R.
        /// </summary>
        private void RefreshValuesForUpperRightQuadrant(ref ModuleData moduleData)
        {
            moduleData.MeasurementME1R = GetValueFromTextbox(textBoxRightM1);
            moduleData.MeasurementME2R = GetValueFromTextbox(textBoxRightM2);
            moduleData.MeasurementME3R = GetValueFromTextbox(textBoxRightM3);
            moduleData.MeasurementME4R = GetValueFromTextbox(textBoxRightM4);
            moduleData.MeasurementME5R = GetValueFromTextbox(textBoxRightM5);
            moduleData.MeasurementME6R = GetValueFromTextbox(textBoxRightM6);
            moduleData.MeasurementSL1R = GetValueFromTextbox(textBoxRightSL1);
            moduleData.MeasurementSL2R = GetValueFromTextbox(textBoxRightSL2);
            moduleData.MeasurementSL3R = GetValueFromTextbox(textBoxRightSL3);
            moduleData.MeasurementSL4R = GetValueFromTextbox(textBoxRightSL4);
            moduleData.MeasurementSL5R = GetValueFromTextbox(textBoxRightSL5);
            moduleData.MeasurementSL6R = GetValueFromTextbox(textBoxRightSL6);
            moduleData.MeasurementIL1R = GetValueFromTextbox(textBoxRightIL1);
            moduleData.MeasurementIL2R = GetValueFromTextbox(textBoxRightIL2);
            moduleData.MeasurementIL3R = GetValueFromTextbox(textBoxRightIL3);
            moduleData.MeasurementIL4R = GetValueFromTextbox(textBoxRightIL4);
            moduleData.MeasurementIL5R = GetValueFromTextbox(textBoxRightIL5);
            moduleData.MeasurementIL6R = GetValueFromTextbox(textBoxRightIL6);
        }

        /// <summary>
        /// Lower-left group: the left-side PM boxes feed the PM properties, the A boxes feed the AN
        /// properties and the PL boxes feed the PL properties.
        /// </summary>
        private void RefreshValuesForLowerLeftQuadrant(ref ModuleData moduleData)
        {
            moduleData.MeasurementPM1L = GetValueFromTextbox(textBoxLeftPM1);
            moduleData.MeasurementPM2L = GetValueFromTextbox(textBoxLeftPM2);
            moduleData.MeasurementPM3L = GetValueFromTextbox(textBoxLeftPM3);
            moduleData.MeasurementPM4L = GetValueFromTextbox(textBoxLeftPM4);
            moduleData.MeasurementPM5L = GetValueFromTextbox(textBoxLeftPM5);
            moduleData.MeasurementPM6L = GetValueFromTextbox(textBoxLeftPM6);
            moduleData.MeasurementAN1L = GetValueFromTextbox(textBoxLeftA1);
            moduleData.MeasurementAN2L = GetValueFromTextbox(textBoxLeftA2);
            moduleData.MeasurementAN3L = GetValueFromTextbox(textBoxLeftA3);
            moduleData.MeasurementAN4L = GetValueFromTextbox(textBoxLeftA4);
            moduleData.MeasurementAN5L = GetValueFromTextbox(textBoxLeftA5);
            moduleData.MeasurementAN6L = GetValueFromTextbox(textBoxLeftA6);
            moduleData.MeasurementPL1L = GetValueFromTextbox(textBoxLeftPL1);
            moduleData.MeasurementPL2L = GetValueFromTextbox(textBoxLeftPL2);
            moduleData.MeasurementPL3L = GetValueFromTextbox(textBoxLeftPL3);
            moduleData.MeasurementPL4L = GetValueFromTextbox(textBoxLeftPL4);
            moduleData.MeasurementPL5L = GetValueFromTextbox(textBoxLeftPL5);
            moduleData.MeasurementPL6L = GetValueFromTextbox(textBoxLeftPL6);
        }

        /// <summary>
        /// Mirror of the lower-left mapping for the right-side boxes.
        /// </summary>
        private void RefreshValuesForLowerRightQuadrant(ref ModuleData moduleData)
        {
            moduleData.MeasurementPM1R = GetValueFromTextbox(textBoxRightPM1);
            moduleData.MeasurementPM2R = GetValueFromTextbox(textBoxRightPM2);
            moduleData.MeasurementPM3R = GetValueFromTextbox(textBoxRightPM3);
            moduleData.MeasurementPM4R = GetValueFromTextbox(textBoxRightPM4);
            moduleData.MeasurementPM5R = GetValueFromTextbox(textBoxRightPM5);
            moduleData.MeasurementPM6R = GetValueFromTextbox(textBoxRightPM6);
            moduleData.MeasurementAN1R = GetValueFromTextbox(textBoxRightA1);
            moduleData.MeasurementAN2R = GetValueFromTextbox(textBoxRightA2);
            moduleData.MeasurementAN3R = GetValueFromTextbox(textBoxRightA3);
            moduleData.MeasurementAN4R = GetValueFromTextbox(textBoxRightA4);
            moduleData.MeasurementAN5R = GetValueFromTextbox(textBoxRightA5);
            moduleData.MeasurementAN6R = GetValueFromTextbox(textBoxRightA6);
            moduleData.MeasurementPL1R = GetValueFromTextbox(textBoxRightPL1);
            moduleData.MeasurementPL2R = GetValueFromTextbox(textBoxRightPL2);
            moduleData.MeasurementPL3R = GetValueFromTextbox(textBoxRightPL3);
            moduleData.MeasurementPL4R = GetValueFromTextbox(textBoxRightPL4);
            moduleData.MeasurementPL5R = GetValueFromTextbox(textBoxRightPL5);
            moduleData.MeasurementPL6R = GetValueFromTextbox(textBoxRightPL6);
        }

        /// <summary>
        /// Runs the same skip, refresh, process and display sequence for the arm lengths, leg
        /// lengths and combine-method choice.
        /// </summary>
        private void OtherParameterChanged(object sender, EventArgs e)
        {
            if (_isInitializing)
                return;

            RefreshValuesForOtherParameters(ref _moduleData);
            ProcessData(_moduleData);
            FillResultFields(_moduleData);
        }

        private void RefreshValuesForOtherParameters(ref ModuleData moduleData)
        {
            // The leg-length boxes feed BeinlaengeL and BeinlaengeR, and the arm-length boxes feed
            // ArmlaengeL and ArmlaengeR. A blank box gives -1.
            moduleData.BeinlaengeL = GetValueFromTextbox(textBoxLegLengthLeft);
            moduleData.BeinlaengeR = GetValueFromTextbox(textBoxLegLengthRigth);
            moduleData.ArmlaengeL = GetValueFromTextbox(textBoxArmLengthLeft);
            moduleData.ArmlaengeR = GetValueFromTextbox(textBoxArmLengthRight);
            // Runs right after the lengths are read, so the error icons reflect the new lengths.
            // CombineMethod is set only afterwards.
            CheckErrorIndicators(moduleData);
            // Any state other than this radio button being checked counts as BestOfSix.
            if (radioButtonMittelwertDerLetztenDrei.Checked)
            {
                moduleData.CombineMethod = BTCombineMethod.MedianOfLastThree;
            }
            else
            {
                moduleData.CombineMethod = BTCombineMethod.BestOfSix;
            }
        }

        /// <summary>
        /// Shows an error icon next to a length box when that side's length is missing but the
        /// other side's length is given and StaticDataLogic reports reach values for that limb.
        /// </summary>
        private void CheckErrorIndicators(ModuleData moduleData)
        {
            // Example: ArmlaengeL blank (-1), ArmlaengeR 70 and AnyValueArmReaches true show the
            // left arm icon. If both arm lengths are blank, neither icon is shown.
            _pbErrorArmL.Visible = moduleData.ArmlaengeL < 0 && moduleData.ArmlaengeR > 0 &&
                                   StaticDataLogic.AnyValueArmReaches(moduleData);
            _pbErrorArmR.Visible = moduleData.ArmlaengeR < 0 && moduleData.ArmlaengeL > 0 &&
                                   StaticDataLogic.AnyValueArmReaches(moduleData);
            _pbErrorLegL.Visible = moduleData.BeinlaengeL < 0 && moduleData.BeinlaengeR > 0 &&
                                   StaticDataLogic.AnyValueLegReaches(moduleData);
            _pbErrorLegR.Visible = moduleData.BeinlaengeR < 0 && moduleData.BeinlaengeL > 0 &&
                                   StaticDataLogic.AnyValueLegReaches(moduleData);
            
        }

        /// <summary>
        /// Publishes a summary only when at least one composite score is present, and removes the
        /// entry otherwise.
        /// </summary>
        private void SetSummaryData(ModuleData moduleData)
        {
            if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
            {
                // The gate uses the composite scores, while the text itself is built from the
                // reach distances.
                if (ContainsValues(moduleData))
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("BalanceTest", SummaryString(moduleData));
                }
                else
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("BalanceTest", null);
                }
            }
        }

        /// <summary>
        /// Starts with the localized prefix and appends one part per direction, in the order ME,
        /// IL, SL, AN, PM, PL.
        /// </summary>
        private string SummaryString(ModuleData moduleData)
        {
            string sum = Localization.Application.BT_SummaryLSI;
            sum += SummaryPartString(Localization.Application.BT_SummaryDiffME, moduleData.ReachDistanceMELeft,
                                     moduleData.ReachDistanceMERight);
            sum += SummaryPartString(Localization.Application.BT_SummaryDiffIL, moduleData.ReachDistanceILLeft,
                                     moduleData.ReachDistanceILRight);
            sum += SummaryPartString(Localization.Application.BT_SummaryDiffSL, moduleData.ReachDistanceSLLeft,
                                     moduleData.ReachDistanceSLRight);
            sum += SummaryPartString(Localization.Application.BT_SummaryDiffAN, moduleData.ReachDistanceANLeft,
                                     moduleData.ReachDistanceANRight);
            sum += SummaryPartString(Localization.Application.BT_SummaryDiffPM, moduleData.ReachDistancePMLeft,
                                     moduleData.ReachDistancePMRight);
            sum += SummaryPartString(Localization.Application.BT_SummaryDiffPL, moduleData.ReachDistancePLLeft,
                                     moduleData.ReachDistancePLRight);
            return sum;
        }

        /// <summary>
        /// Formats one direction's left/right comparison into its localized template.
        /// </summary>
        private string SummaryPartString(string positionTemplate, double reachDistanceLeft, double reachDistanceRight)
        {
            // If either side has no value, the template gets a dash and no side indicator.
            if (reachDistanceLeft == -1 || reachDistanceRight == -1)
            {
                return string.Format(positionTemplate, "-");
            }
            var badSide = BadSide.Equal;
            // The calculator's side difference is turned into a balance percentage. Example: a
            // difference of 15 gives 85. The out value tells which side is weaker.
            var percentage = 100 - Calculator.SeitendifferenzInProzent(reachDistanceLeft, reachDistanceRight, out badSide);
            // Format "#" shows no decimal places. The side abbreviation and a trailing space
            // separate this part from the next.
            return string.Format(positionTemplate, percentage.ToString("#")) + ShortBalanceIndicator(badSide) + " ";
        }

        /// <summary>
        /// Maps the weaker side to a bracketed abbreviation, so a weaker left side gives " (" +
        /// Common.AbbreviationLeft + ")". Equal and unlisted values give nothing.
        /// </summary>
        private string ShortBalanceIndicator(BadSide badSide)
        {
            switch (badSide)
            {
                case BadSide.Equal:
                    return string.Empty;
                case BadSide.Left:
                    return " (" + Common.AbbreviationLeft + ")";
                case BadSide.Right:
                    return " (" + Common.AbbreviationRight + ")";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Composite-score variant: it drops the part entirely when the score is -1 or there is no
        /// template.
        /// </summary>
        private string SummaryPartString(string positionTemplate, double compositeScore)
        {
            if (compositeScore == -1 || String.IsNullOrEmpty(positionTemplate))
            {
                return string.Empty;
            }
            // Format "0" rounds to a whole number in the localization culture, so 72.6 becomes
            // "73".
            return string.Format(positionTemplate, compositeScore.ToString("0", LocalizationProperties.CurrentCulture.NumberFormat)) + " ";
        }

        /// <summary>
        /// True if any of the four composite scores is above -1. A score of 0 counts as a value.
        /// </summary>
        private bool ContainsValues(ModuleData moduleData)
        {
            return moduleData.CompositeScoreObenLinks > -1 ||
                   moduleData.CompositeScoreObenRechts > -1 ||
                   moduleData.CompositeScoreUntenLinks > -1 ||
                   moduleData.CompositeScoreUntenRechts > -1;
        }

        /// <summary>
        /// Clear button handler. It clears measurements and results but keeps the arm and leg
        /// lengths, then recomputes.
        /// </summary>
        private void _buttonClearFields_Click(object sender, EventArgs e)
        {
            ClearFields(false);
            // ClearFields has already reset _isInitializing, so each handler runs. It reads the
            // now-blank boxes as -1 into _moduleData and redraws the results. The arm and leg
            // lengths are also re-read.
            ValueChangedLowerLeft(sender, e);
            ValueChangedLowerRight(sender, e);
            ValueChangedUpperLeft(sender, e);
            ValueChangedUpperRight(sender, e);
            OtherParameterChanged(sender, e);
        }

        /// <summary>
        /// Blanks the composite-score and difference result boxes, the 72 measurement boxes, and,
        /// if requested, the four length boxes. _moduleData is not modified.
        /// </summary>
        private void ClearFields(bool clearArmLegLength = true)
        {
            // Set for the whole clearing, so the value-changed handlers return at once instead of
            // recalculating after every single box.
            _isInitializing = true;
            tbCompositeScoreLowerLeft.Text = string.Empty;
            tbCompositeScoreLowerRight.Text = string.Empty;
            tbCompositeScoreUpperLeft.Text = string.Empty;
            tbCompositeScoreUpperRight.Text = string.Empty;
            // False is used only by the clear button, which keeps the entered body lengths.
            if (clearArmLegLength)
            {
                textBoxArmLengthLeft.Text = string.Empty;
                textBoxArmLengthRight.Text = string.Empty;
                textBoxLegLengthLeft.Text = string.Empty;
                textBoxLegLengthRigth.Text = string.Empty;
            }
            // Result boxes are emptied directly. Their values in _moduleData stay until the next
            // ProcessData run.
            tbDifferenzAnterior.Text = string.Empty;
            tbDifferenzInferiorLateral.Text = string.Empty;
            tbDifferenzMedial.Text = string.Empty;
            tbDifferenzPosteroLateral.Text = string.Empty;
            tbDifferenzPosteroMedial.Text = string.Empty;
            tbDifferenzSuperiorLateral.Text = string.Empty;
            // Left-side measurement boxes, grouped by direction.
            textBoxLeftA1.Text = string.Empty;
            textBoxLeftA2.Text = string.Empty;
            textBoxLeftA3.Text = string.Empty;
            textBoxLeftA4.Text = string.Empty;
            textBoxLeftA5.Text = string.Empty;
            textBoxLeftA6.Text = string.Empty;
            textBoxLeftIL1.Text = string.Empty;
            textBoxLeftIL2.Text = string.Empty;
            textBoxLeftIL3.Text = string.Empty;
            textBoxLeftIL4.Text = string.Empty;
            textBoxLeftIL5.Text = string.Empty;
            textBoxLeftIL6.Text = string.Empty;
            textBoxLeftM1.Text = string.Empty;
            textBoxLeftM2.Text = string.Empty;
            textBoxLeftM3.Text = string.Empty;
            textBoxLeftM4.Text = string.Empty;
            textBoxLeftM5.Text = string.Empty;
            textBoxLeftM6.Text = string.Empty;
            textBoxLeftPL1.Text = string.Empty;
            textBoxLeftPL2.Text = string.Empty;
            textBoxLeftPL3.Text = string.Empty;
            textBoxLeftPL4.Text = string.Empty;
            textBoxLeftPL5.Text = string.Empty;
            textBoxLeftPL6.Text = string.Empty;
            textBoxLeftPM1.Text = string.Empty;
            textBoxLeftPM2.Text = string.Empty;
            textBoxLeftPM3.Text = string.Empty;
            textBoxLeftPM4.Text = string.Empty;
            textBoxLeftPM5.Text = string.Empty;
            textBoxLeftPM6.Text = string.Empty;
            textBoxLeftSL1.Text = string.Empty;
            textBoxLeftSL2.Text = string.Empty;
            textBoxLeftSL3.Text = string.Empty;
            textBoxLeftSL4.Text = string.Empty;
            textBoxLeftSL5.Text = string.Empty;
            textBoxLeftSL6.Text = string.Empty;
            // Right-side measurement boxes, in the same grouping as the left side.
            textBoxRightA1.Text = string.Empty;
            textBoxRightA2.Text = string.Empty;
            textBoxRightA3.Text = string.Empty;
            textBoxRightA4.Text = string.Empty;
            textBoxRightA5.Text = string.Empty;
            textBoxRightA6.Text = string.Empty;
            textBoxRightIL1.Text = string.Empty;
            textBoxRightIL2.Text = string.Empty;
            textBoxRightIL3.Text = string.Empty;
            textBoxRightIL4.Text = string.Empty;
            textBoxRightIL5.Text = string.Empty;
            textBoxRightIL6.Text = string.Empty;
            textBoxRightM1.Text = string.Empty;
            textBoxRightM2.Text = string.Empty;
            textBoxRightM3.Text = string.Empty;
            textBoxRightM4.Text = string.Empty;
            textBoxRightM5.Text = string.Empty;
            textBoxRightM6.Text = string.Empty;
            textBoxRightPL1.Text = string.Empty;
            textBoxRightPL2.Text = string.Empty;
            textBoxRightPL3.Text = string.Empty;
            textBoxRightPL4.Text = string.Empty;
            textBoxRightPL5.Text = string.Empty;
            textBoxRightPL6.Text = string.Empty;
            textBoxRightPM1.Text = string.Empty;
            textBoxRightPM2.Text = string.Empty;
            textBoxRightPM3.Text = string.Empty;
            textBoxRightPM4.Text = string.Empty;
            textBoxRightPM5.Text = string.Empty;
            textBoxRightPM6.Text = string.Empty;
            textBoxRightSL1.Text = string.Empty;
            textBoxRightSL2.Text = string.Empty;
            textBoxRightSL3.Text = string.Empty;
            textBoxRightSL4.Text = string.Empty;
            textBoxRightSL5.Text = string.Empty;
            textBoxRightSL6.Text = string.Empty;
            // Re-enables the handlers so the next edit recalculates.
            _isInitializing = false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit Dispose call and
            // only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
