/*
 * A WinForms control that shows one muscle measurement as left and right degree and points boxes
 * plus a two-marker scale. FillData and live results from DataReceived both render through
 * ProcessData, which also remembers the switched flag. CollectData reads the boxes, the scale's
 * render flags and that flag back into the first record. PrepareData and DataReceived also push
 * scale positions to the body view summary. Empty text and -1 both stand for no value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using System.Globalization;

namespace EvmeVio.Modules.DravoNo.ResultModule
{
    public partial class ModuleUI : ModuleUIBase
    {
        #region fields

        /// <summary>
        /// Set only by ProcessData and written back by CollectData, so ResetValue leaves it
        /// unchanged.
        /// </summary>
        bool _currentMeasureIsSwitched = false;
        
        #endregion

        #region properties

        /// <summary>
        /// DataReceived matches result items against Configuration.Input.MeasureName, so this must
        /// be set before results arrive.
        /// </summary>
        internal SellazoModuleConfiguration Configuration { get; set; }

        /// <summary>
        /// Used for the body view and by CollectData to create a record, so it must be set before
        /// those calls.
        /// </summary>
        internal SellazoModule Module { get; set; }

        #endregion

        #region constructor

        public ModuleUI()
            : base()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer's fixed
            // labels.
            Init();
        }

        #endregion

        #region methods

        private void Init()
        {
            _labelRight.Text = EvmeVio.Localization.Common.Right;
            _labelLeft.Text = EvmeVio.Localization.Common.Left;
            _buttonReset.Text = EvmeVio.Localization.Common.Reset;
        }

        #region prepare + collect data

        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets == null)
            {
                return false;
            }
            // Only the first dataset and its first record are used; an empty list throws here
            // instead of returning false.
            ModuleDataSet ds = datasets[0];
            if (ds.DataSet != null && ds.DataSet.Count > 0)
            {
                var data = (SellazoModuleData)ds.DataSet[0];
                if (data != null)
                {
                    // When switched, the body view's first value comes from the right index and
                    // its second from the left. For example, IsSwitched with IndexLeft 5 and
                    // IndexRight 12 sends the scale index of 12 first. Skipped flags are not
                    // consulted here.
                    MuscleChecks.Summary.BodyView.SetMuscleValues(Module, DravoNoScaleConverter.GetScaleIndex(data.IsSwitched ? data.IndexRight : data.IndexLeft), false,
                                                                    DravoNoScaleConverter.GetScaleIndex(data.IsSwitched ? data.IndexLeft : data.IndexRight), false);
                }
            }

            return true;
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets == null)
            {
                return false;
            }
            ModuleDataSet ds = datasets[0];
            if (ds.DataSet.Count == 0)
            {
                // Creates a record if none exists, so the values below have a target.
                ds.DataSet.Add(Module.CreateDataObject(ds.DataType));
            }
            var data = (SellazoModuleData)ds.DataSet[0];
            // Empty text is stored as -1, the same marker ProcessData turns back into empty text.
            // The boxes are read-only, so only ProcessData fills them.
            data.DegreeLeft = (_textDegreeLeft.Text == string.Empty ? -1 : Int32.Parse(_textDegreeLeft.Text));
            data.DegreeRight = (_textDegreeRight.Text == string.Empty ? -1 : Int32.Parse(_textDegreeRight.Text));
            data.IndexLeft = (_textPointsLeft.Text == string.Empty ? -1 : Double.Parse(_textPointsLeft.Text));
            data.IndexRight = (_textPointsRight.Text == string.Empty ? -1 : Double.Parse(_textPointsRight.Text));
            // A side counts as skipped when the scale is not drawing its marker, which ProcessData
            // sets from the skipped flag.
            data.SkippedLeft = (!_scale.Render1stValue);
            data.SkippedRight = (!_scale.Render2ndValue);
            data.IsSwitched = _currentMeasureIsSwitched;
            return true;
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            if (datasets == null)
            {
                return false;
            }

            ModuleDataSet ds = datasets[0];
            if (ds.DataSet != null && ds.DataSet.Count > 0)
            {
                var data = (SellazoModuleData)ds.DataSet[0];
                if (data != null)
                {
                    ProcessData(data.SkippedLeft, data.DegreeLeft, data.IndexLeft,
                        data.SkippedRight, data.DegreeRight, data.IndexRight,
                        data.IsSwitched);
                }
                else
                {
                    // A null record, like a missing one, clears both sides as unskipped and empty
                    // and resets the switched flag.
                    ProcessData(false, -1, -1, false, -1, -1, false);
                }
            }
            else
            {
                ProcessData(false, -1, -1, false, -1, -1, false);
            }

            return true;
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            ResetValue();
            return base.Reset(id, info);
        }

        public void ResetValue()
        {
            // Animation is off so the markers jump straight to -1, meaning no value. The render
            // flags stay as they were.
            _scale.Animate = false;
            _textDegreeLeft.Text = _textDegreeRight.Text = _textPointsLeft.Text = _textPointsRight.Text = string.Empty;
            _scale.Value1st = _scale.Value2nd = -1;
            _scale.Animate = true;
        }

        #endregion

        #region DataReceived

        internal void DataReceived(SellazoDataChangeEventArgs args)
        {
            // Results may arrive off the UI thread, so the call is re-run on it and this
            // invocation returns.
            if (InvokeRequired)
            {
                Invoke(new Action<SellazoDataChangeEventArgs>(this.DataReceived), args);
                return;
            }

            if (args.SellazoResult.MeasureResultItems == null)
            {
                return;
            }
            // Every item for this module's muscle is applied in turn, so with several matches the
            // last one stays shown.
            foreach (var measureResultItem in args.SellazoResult.MeasureResultItems.Where((item) => { return item.MuscleName == this.Configuration.Input.MeasureName; }))
            {
                // The display uses indexes truncated to one digit, while the body view below gets
                // the untruncated values.
                ProcessData(
                    measureResultItem.IsLeftSkipped, 
                    measureResultItem.ResultDegreeLeft, 
                    measureResultItem.ResultIndexLeft.TruncateDigits(1), 
                    measureResultItem.IsRightSkipped, 
                    measureResultItem.ResultDegreeRight, 
                    measureResultItem.ResultIndexRight.TruncateDigits(1),
                    measureResultItem.IsSwitched);
                // A skipped side sends -1, and sides are swapped when switched, as in PrepareData.
                MuscleChecks.Summary.BodyView.SetMuscleValues(Module,
                    ((measureResultItem.IsSwitched ? measureResultItem.IsRightSkipped : measureResultItem.IsLeftSkipped) ? -1 : DravoNoScaleConverter.GetScaleIndex(measureResultItem.IsSwitched ? measureResultItem.ResultIndexRight : measureResultItem.ResultIndexLeft)), false,
                    ((measureResultItem.IsSwitched ? measureResultItem.IsLeftSkipped : measureResultItem.IsRightSkipped) ? -1 : DravoNoScaleConverter.GetScaleIndex(measureResultItem.IsSwitched ? measureResultItem.ResultIndexLeft : measureResultItem.ResultIndexRight)), false);
            }
        }

        /// <summary>
        /// A skipped side gets empty boxes and no marker. Otherwise degree and index -1 become
        /// empty text, the index shows with one decimal, and the marker moves to the converted
        /// index.
        /// </summary>
        private void ProcessData(bool skippedLeft, Int32 degreeLeft, Double indexLeft, bool skippedRight, Int32 degreeRight, Double indexRight, bool isSwitched)
        {
            _currentMeasureIsSwitched = isSwitched;

            _scale.Animate = false;
            if (skippedLeft)
            {
                _scale.Render1stValue = false;
                _scale.Value1st = -1;
                _textDegreeLeft.Text = _textPointsLeft.Text = string.Empty;
            }
            else
            {
                _textDegreeLeft.Text = (degreeLeft == -1 ? string.Empty : degreeLeft.ToString(CultureInfo.InvariantCulture));
                _textPointsLeft.Text = (indexLeft == -1 ? string.Empty : string.Format("{0:N1}", indexLeft));
                _scale.Render1stValue = true;
                _scale.Value1st = DravoNoScaleConverter.GetScaleIndex(indexLeft);
            }
            if (skippedRight)
            {
                _scale.Render2ndValue = false;
                _scale.Value2nd = -1;
                _textDegreeRight.Text = _textPointsRight.Text = string.Empty;
            }
            else
            {
                _textDegreeRight.Text = (degreeRight == -1 ? string.Empty : degreeRight.ToString(CultureInfo.InvariantCulture));
                _textPointsRight.Text = (indexRight == -1 ? string.Empty : string.Format("{0:N1}", indexRight));
                _scale.Render2ndValue = true;
                _scale.Value2nd = DravoNoScaleConverter.GetScaleIndex(indexRight);
            }
            _scale.Animate = true;
        }

        #endregion

        private void _buttonReset_Click(object sender, EventArgs e)
        {
            ResetValue();
        }

        #endregion

    }
}
