/*
 * Binds the module's ModuleData records to a form with four meta-type buttons, two sports-type
 * buttons, an intensity group, a ratio group and three macronutrient percentage spinners, and
 * draws a pie chart of those percentages. FillData clears the form and then copies the first
 * ModuleData of each matching dataset into the controls, while CollectData reads the controls back
 * into that same object. The Current* helpers map checked buttons to enum values, returning
 * Undefined when none is checked, which mirrors the default branches in FillData so an unset value
 * survives a round trip. The shared _processDataChangeEvents flag tells the event handlers whether
 * to redraw the chart and button images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Modules.ZaltaTec.Properties;

namespace EvmeVio.Modules.ZaltaTec
{
    public partial class ModuleUI: EvmeVio.GUI.Controls.Modules.ModuleUIBase
    {
        /// <summary>
        /// While false, ReDrawCake, Button_CheckedChanged and ValueUpDownKeyUp do nothing, so bulk
        /// assignments of control values do not each trigger a redraw.
        /// </summary>
        private bool _processDataChangeEvents = true;

        #region constructors
        public ModuleUI()
        {
            InitializeComponent();
            // The chart starts empty; FillData or ClearValues fills it once real values are known.
            _pictureCakeDiagram.Image = null;
        }
        #endregion

        #region methods 
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);

        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            // ClearValues sets this flag back to true when it returns, so the assignments below
            // run with the change handlers active.
            _processDataChangeEvents = false;
        	ClearValues();
            // Any non-null list is processed, including an empty one, which only leaves the
            // cleared state.
            if (datasets != null && datasets.Count > -1)
            {

                // Every dataset typed as ModuleData is applied in turn, so if several qualify, the
                // last one's values are what remain on screen.
                foreach (ModuleDataSet value in datasets)
                {

                    // Hier nur ModuleData gewünscht
                    if (value.DataType == typeof(ModuleData) && value.DataSet != null &&
                        value.DataSet.Count > 0)
                    {

                        // Only the first entry of the dataset is read; further entries are ignored
                        // here and by CollectData.
                        var myMetaData = value.DataSet[0] as ModuleData;

                        if (myMetaData != null)
                        {
                            // Unknown or Undefined values uncheck the whole group, so
                            // CurrentMetaType later yields Undefined again.
                            switch(myMetaData.MetaType)
                            {
                                case ModuleData.MetaTypes.Alpha:
                                    _rbAlpha.Checked = true;
                                    break;
                                case ModuleData.MetaTypes.Beta:
                                    _rbBeta.Checked = true;
                                    break;
                                case ModuleData.MetaTypes.Gamma:
                                    _rbGamma.Checked = true;
                                    break;
                                case ModuleData.MetaTypes.Delta:
                                    _rbDelta.Checked = true;
                                    break;
                                default:
                                    _rbAlpha.Checked = _rbBeta.Checked = _rbGamma.Checked = _rbDelta.Checked = false;
                                    break;
                                    
                            } // switch(myMetaData.MetaType)

                            switch(myMetaData.RecommendedSportsType)
                            {
                                    case ModuleData.RecommendedSportsTypes.Endurance:
                                        _radioButtonRecommendedEndurance.Checked = true;
                                        break;
                                    case ModuleData.RecommendedSportsTypes.Speed:
                                        _radioButtonRecommendedSpeed.Checked = true;
                                        break;
                                    default:
                                        _radioButtonRecommendedEndurance.Checked = _radioButtonRecommendedSpeed.Checked = false;
                                        break;
                            } // switch(myMetaData.RecommendedSportsType)
                            
                            switch(myMetaData.SportsIntensity)
                            {
                                case ModuleData.SportsIntensities.Light:
                                    _evmeVioRadioButtonSportsIntensityLight.Checked = true;
                                    break;
                                case ModuleData.SportsIntensities.Medium:
                                    _evmeVioRadioButtonSportsIntensityMedium.Checked = true;
                                    break;
                                case ModuleData.SportsIntensities.Strong:
                                    _evmeVioRadioButtonSportsIntensityStrong.Checked = true;
                                    break;
                                default:
                                    _evmeVioRadioButtonSportsIntensityLight.Checked =
                                        _evmeVioRadioButtonSportsIntensityMedium.Checked =
                                        _evmeVioRadioButtonSportsIntensityStrong.Checked = false;
                                    break;
                            }
                            
                            switch(myMetaData.Ratio)
                            {
                                case ModuleData.RatioTypes.Ratio2To1:
                                    _evmeVioRadioButtonRatio2To1.Checked = true;
                                    break;
                                case ModuleData.RatioTypes.Ratio3To1:
                                    _evmeVioRadioButtonRatio3To1.Checked = true;
                                    break;
                                case ModuleData.RatioTypes.Ratio5To1:
                                    _evmeVioRadioButtonRatio5To1.Checked = true;
                                    break;
                                default:
                                    _evmeVioRadioButtonRatio2To1.Checked =
                                        _evmeVioRadioButtonRatio3To1.Checked =
                                        _evmeVioRadioButtonRatio5To1.Checked = false;
                                    break;
                            }

                            // NumericUpDown rejects values outside Minimum..Maximum with an
                            // exception; the designer caps carbohydrates at 60 and protein and fat
                            // at 30, so stored percentages must lie within those ranges.
                            _numericUpDownCarboHydratePercentage.Value = (decimal)myMetaData.CarboHydratePercentage;
                            _numericUpDownProteinePercentage.Value = (decimal)myMetaData.ProteinePercentage;
                            _numericUpDownFatPercentage.Value = (decimal)myMetaData.FatPercentage;
                            
                            // Called for its side effect of showing or hiding the three error
                            // icons; RenderCakeDiagram repeats the check to decide whether to
                            // draw.
                            CheckPercentageScore();
                            _pictureCakeDiagram.Image = RenderCakeDiagram();
                            // Button images are refreshed explicitly because this method does not
                            // rely on Button_CheckedChanged having done it.
                            UpdateButtonStatus();
                                                      
                        } // if (myMetaData != null)

                    } // if (value.DataType == typeof(ModuleData) ...

                } // foreach

            } // if (datasets != null && ...
            // Re-enabled before the base call so user edits after loading are handled again.
            _processDataChangeEvents = true;
            return base.FillData(datasets);
        }
        
        /// <summary>
        /// Resets every control to an unselected, zero state, then renders the result. With all
        /// three spinners at their Minimum of 0 the total is 0, so the chart image becomes null and
        /// all six image buttons show their off pictures.
        /// </summary>
        private void ClearValues()
        {
            _processDataChangeEvents = false;
        	_rbAlpha.Checked = _rbBeta.Checked = _rbGamma.Checked = _rbDelta.Checked = false;
            _numericUpDownCarboHydratePercentage.Value = _numericUpDownCarboHydratePercentage.Minimum;
            _numericUpDownFatPercentage.Value = _numericUpDownFatPercentage.Minimum;
            _numericUpDownProteinePercentage.Value = _numericUpDownProteinePercentage.Minimum;
            _evmeVioRadioButtonSportsIntensityLight.Checked =
                _evmeVioRadioButtonSportsIntensityMedium.Checked =
                _evmeVioRadioButtonSportsIntensityStrong.Checked = false;
            _radioButtonRecommendedEndurance.Checked = _radioButtonRecommendedSpeed.Checked = false;
            _evmeVioRadioButtonRatio2To1.Checked =
                _evmeVioRadioButtonRatio3To1.Checked =
                _evmeVioRadioButtonRatio5To1.Checked = false;
            // Restored before rendering so the method leaves the form ready for user input even
            // when called from FillData.
            _processDataChangeEvents = true;
            _pictureCakeDiagram.Image = RenderCakeDiagram();
            UpdateButtonStatus();
        }

        /// <summary>
        /// Writes the current control state into the first ModuleData of each matching dataset,
        /// creating one if the dataset is empty, and then defers to the base class for the return
        /// value.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            // if there are some datasets available:
            if (datasets != null && datasets.Count > 0)
            {

                // iterate through the datasets:
                foreach (ModuleDataSet value in datasets)
                {

                    // if it is the ModuleData
                    if (value.DataType == typeof(ModuleData))
                    {

                        // make sure there are ModuleData defined 
                        if (value.DataSet.Count == 0)
                        {
                            // An empty dataset would otherwise have nothing to write into, and the
                            // user's entries would be lost.
                            value.DataSet.Add(new ModuleData());
                        }
                        var myMetaData = value.DataSet[0] as ModuleData;
                        if (myMetaData != null)
                        {
                            myMetaData.MetaType = CurrentMetaType();
                            myMetaData.RecommendedSportsType = CurrentSportsType();
                            myMetaData.Ratio = CurrentRatio();
                            myMetaData.SportsIntensity = CurrentManifestation();
                            // Decimal spinner values convert to double without loss for these
                            // whole-number ranges, so FillData's cast back to decimal restores the
                            // same numbers.
                            myMetaData.CarboHydratePercentage = (double)_numericUpDownCarboHydratePercentage.Value;
                            myMetaData.FatPercentage = (double)_numericUpDownFatPercentage.Value;
                            myMetaData.ProteinePercentage = (double)_numericUpDownProteinePercentage.Value;
                        }
                    }
                }
            }

            return base.CollectData(datasets);
        }

        /// <summary>
        /// Checks the three intensity buttons in order and returns the first checked one; with none
        /// checked, as after ClearValues, it returns Undefined.
        /// </summary>
        private ModuleData.SportsIntensities CurrentManifestation()
        {
            if (_evmeVioRadioButtonSportsIntensityLight.Checked)
            {
                return ModuleData.SportsIntensities.Light;
            }

            if (_evmeVioRadioButtonSportsIntensityMedium.Checked)
            {
                return ModuleData.SportsIntensities.Medium;
            }

            if (_evmeVioRadioButtonSportsIntensityStrong.Checked)
            {
                return ModuleData.SportsIntensities.Strong;
            }

            return ModuleData.SportsIntensities.Undefined;
        }

        /// <summary>
        /// Same first-checked-wins pattern for the ratio group, falling back to Undefined.
        /// </summary>
        private ModuleData.RatioTypes CurrentRatio()
        {
            if (_evmeVioRadioButtonRatio2To1.Checked)
            {
                return ModuleData.RatioTypes.Ratio2To1;
            }

            if (_evmeVioRadioButtonRatio3To1.Checked)
            {
                return ModuleData.RatioTypes.Ratio3To1;
            }

            if (_evmeVioRadioButtonRatio5To1.Checked)
            {
                return ModuleData.RatioTypes.Ratio5To1;
            }

            return ModuleData.RatioTypes.Undefined;
        }

        /// <summary>
        /// Returns Endurance before Speed if both were somehow checked, otherwise Undefined.
        /// </summary>
        private ModuleData.RecommendedSportsTypes CurrentSportsType()
        {
            if (_radioButtonRecommendedEndurance.Checked)
            {
                return ModuleData.RecommendedSportsTypes.Endurance;
            }

            if (_radioButtonRecommendedSpeed.Checked)
            {
                return ModuleData.RecommendedSportsTypes.Speed;
            }

            return ModuleData.RecommendedSportsTypes.Undefined;
        }

        /// <summary>
        /// Buttons are tested in Alpha, Beta, Gamma, Delta order; Undefined means none is checked.
        /// </summary>
        private ModuleData.MetaTypes CurrentMetaType()
        {
            if (_rbAlpha.Checked)
            {
                return ModuleData.MetaTypes.Alpha;
            }

            if (_rbBeta.Checked)
            {
                return ModuleData.MetaTypes.Beta;
            }

            if (_rbGamma.Checked)
            {
                return ModuleData.MetaTypes.Gamma;
            }

            if (_rbDelta.Checked)
            {
                return ModuleData.MetaTypes.Delta;
            }

            return ModuleData.MetaTypes.Undefined;
        }

        /// <summary>
        /// Returns null, blanking the picture box, whenever the percentage check fails.
        /// </summary>
        private Image RenderCakeDiagram()
        {
            // Hässlichen Tortendiagram rendern
            if (CheckPercentageScore())
            {
                // Slice order carbohydrates, protein, fat matches the green, red and blue label
                // colours in the form; each value is passed as a fraction, so 50, 25 and 25 become
                // 0.5, 0.25 and 0.25.
                return PieRenderer.CreatePieDiagram(_pictureCakeDiagram.Width, 
                                                    _pictureCakeDiagram.Height, 
                                                    3, 
                                                    new List<Color> {Color.Green, Color.Red, Color.Blue},
                                                    new List<double>()
                                                    {
                                                    (double)_numericUpDownCarboHydratePercentage.Value/100, 
                                                        (double)_numericUpDownProteinePercentage.Value/100, 
                                                        (double)_numericUpDownFatPercentage.Value/100
                                                    }, true);
            }
            return null;
        }

        /// <summary>
        /// Shows each error icon when its value is below 5 or above that nutrient's upper bound,
        /// and returns true only when the three values sum to strictly more than 98 and less than
        /// 102. The designer defaults of 40, 10 and 20 total 70 and fail, while 60, 20 and 20 total
        /// 100 and pass; exactly 98 or 102 fail.
        /// </summary>
        private Boolean CheckPercentageScore()
        {
            // nur wenn Kohlenhydrate sich im gesunden Bereich befindet
            _pbErrorCarbohydratePercentage.Visible = (_numericUpDownCarboHydratePercentage.Value < 5) ||
                                                     (_numericUpDownCarboHydratePercentage.Value > 60);

            // nur wenn der Anteil an Proteinen passt
            _pbErrorProteinePercentage.Visible = (_numericUpDownProteinePercentage.Value < 5) ||
                                                 (_numericUpDownProteinePercentage.Value > 50);

            // nur wenn der Anteil an Fett passt
            _pbErrorFatPercentage.Visible = (_numericUpDownFatPercentage.Value < 5) ||
                                            (_numericUpDownFatPercentage.Value > 40);

            // nur wenn alles zusammen im Bereich von 98% - 102% liegt
            var myTotal = _numericUpDownCarboHydratePercentage.Value +
                          _numericUpDownFatPercentage.Value +
                          _numericUpDownProteinePercentage.Value;

            return ((myTotal > 98) && (myTotal < 102));
        }

        /// <summary>
        /// Hooked to ValueChanged of all three spinners, so arrow clicks and committed edits redraw
        /// the chart.
        /// </summary>
        private void ReDrawCake(object sender, EventArgs e)
        {
            if (_processDataChangeEvents)
            {
                _pictureCakeDiagram.Image = RenderCakeDiagram();
            }
        }

        /// <summary>
        /// Swaps on and off images for the six image buttons only; the intensity and ratio buttons
        /// are not touched here.
        /// </summary>
        private void UpdateButtonStatus()
        {
            _rbAlpha.Image = _rbAlpha.Checked ? Resources.alpha_on : Resources.alpha_off;
            _rbBeta.Image = _rbBeta.Checked ? Resources.beta_on : Resources.beta_off;
            _rbGamma.Image = _rbGamma.Checked ? Resources.gamma_on : Resources.gamma_off;
            _rbDelta.Image = _rbDelta.Checked ? Resources.delta_on : Resources.delta_off;
            _radioButtonRecommendedEndurance.Image = _radioButtonRecommendedEndurance.Checked ? Resources.endurance_on : Resources.endurance_off;
            _radioButtonRecommendedSpeed.Image = _radioButtonRecommendedSpeed.Checked ? Resources.speed_on : Resources.speed_off;
        }

        /// <summary>
        /// Shared by all six image buttons; it runs for the button being unchecked as well as the
        /// one being checked, and each call redraws all six.
        /// </summary>
        private void Button_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_processDataChangeEvents)
            {
                UpdateButtonStatus();
            }
        }

        /// <summary>
        /// Reading Value inside RenderCakeDiagram parses the text typed so far, so the chart
        /// follows typed digits without waiting for the spinner to lose focus.
        /// </summary>
        private void ValueUpDownKeyUp(object sender, KeyEventArgs e)
        {
            if (_processDataChangeEvents)
            {
                _pictureCakeDiagram.Image = RenderCakeDiagram();
            }
        }

        /// <summary>
        /// Entering either group box is reported as the module control itself gaining focus.
        /// </summary>
        private void _groupMetaType_Enter(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }
        
        private void filledGroupBoxSportsType_Enter(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }
        #endregion
    }
}
