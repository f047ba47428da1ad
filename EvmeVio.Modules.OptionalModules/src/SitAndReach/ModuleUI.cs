/*
 * User control that takes one numeric entry in a text box, checks it against the "SAR" range set
 * by Configure, and shows its rating text and its position on a colored scale. Each edit runs
 * TbSARTextChanged, then CheckSARValue, and the result goes into _currentValue. That field drives
 * the scale, the rating box and the summary entry, and -100 in it means no valid value. FillData
 * loads the first stored ModuleData record with _processData cleared, so the text it writes is not
 * parsed again. PrepareData only updates the summary. CollectData writes _currentValue and its
 * scale value back, creating the record when the set is empty, and Reset puts everything back to
 * -100.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Modules;

namespace EvmeVio.Modules.OptionalModules.SitAndReach
{
    /// <summary>
    /// Each override of Reset, PrepareData, FillData and CollectData does its own work first and
    /// then returns the base class result.
    /// </summary>
    public class ModuleUI : ModuleUIBase
    {
        public ModuleUI()
        {
            InitializeComponent();
        }
        protected override void OnLoad( EventArgs e )
        {
            // Animation is on for user edits, and FillData turns it off only while it loads stored
            // values.
            _pictureScaleFBA.Animate = true;
            _pictureScaleFBA.ScaleStructureType = Application.Statistics.ScaleType.DarkredRedOrangeYellowGreenDarkgreenDarkDarkgreen;

            // The labels get their texts from the globalization manager, keyed by this control's
            // type, and these replace the designer defaults.
            _labelBeurteilung.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString( GetType(), "beurteilung" );
            _lSARUnit.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString( GetType(), "unit" );
            _lSAR.Text = Application.Globalization.GlobalizationManager.Instance.GetUIString( GetType(), "sar" );

            base.OnLoad( e );
        }

        /// <summary>
        /// The last entry with Id "SAR" wins. Without one, the default Min and Max of -1 reject
        /// every value except -1.
        /// </summary>
        internal void Configure(SARConfig config)
        {
            foreach ( ValidationConfiguration item in config.Validations)
            {
                // The Id test uses the C# string ==, which is case-sensitive, so an entry with Id
                // "sar" is ignored.
                if( item.Id == "SAR")
                    _sarValidation = item;
            }
        }
        
        /// <summary>
        /// -100 means "no valid value" throughout the UI, matching ModuleData.
        /// </summary>
        private double _currentValue = -100;

        /// <summary>
        /// Cleared while FillData writes stored values into the text box, so TextChanged does not
        /// re-parse and overwrite _currentValue.
        /// </summary>
        private bool _processData = true;

        private void TbSARTextChanged( object sender, EventArgs e )
        {
            if ( _processData )
            {
                // Only user edits are parsed, and the result replaces _currentValue outright: an
                // invalid entry becomes -100 rather than keeping the last good value.
                _currentValue = CheckSARValue();

                // The scale is given SARLogic's mapping for -100 too, so clearing the box also
                // moves the scale.
                _pictureScaleFBA.Value = SARLogic.SARScaleValue( _currentValue );
            }

            // This runs even while _processData is false, so the rating follows whatever
            // _currentValue holds.
            _textBeurteilung.Text = SARLogic.SAREvaluation( _currentValue );
            // The summary entry is refreshed on every text change, so it always matches
            // _currentValue.
            RefreshSummary( _currentValue );
        }

        /// <summary>
        /// Unparsable or out-of-range input gives -100, so an invalid entry is stored as "not
        /// measured".
        /// </summary>
        private double CheckSARValue()
        {
            double parsedValue;
            // TryParse uses the current culture, so the decimal separator follows the system
            // settings; under a culture with a comma decimal, "12,5" parses as 12.5.
            if ( !double.TryParse( _tbSAR.Text, out parsedValue ) )
            {
                return -100;
            }

            // The bounds are inclusive.
            if ( parsedValue < _sarValidation.Min || parsedValue > _sarValidation.Max )
            {
                // Example: with Min -20 and Max 50, an entry of 55 gives -100, while 50 and -20
                // are both accepted.
                return -100;
            }
            
            return parsedValue;
        }

        /// <summary>
        /// Configure replaces this when a "SAR" entry exists, and CheckSARValue reads its Min and
        /// Max on every edit.
        /// </summary>
        private ValidationConfiguration _sarValidation = new ValidationConfiguration();

        /// <summary>
        /// Setting the text fires TextChanged, which may parse the empty text; _currentValue is
        /// then forced back to -100 regardless.
        /// </summary>
        private void ClearValues()
        {
            _tbSAR.Text = "";
            _currentValue = -100;
            _pictureScaleFBA.Value = -1;
            // The rating text is worked out from -100, so it shows whatever SARLogic returns for
            // "no valid value".
            _textBeurteilung.Text = SARLogic.SAREvaluation( _currentValue );
            _pictureScaleFBA.Value = SARLogic.SARScaleValue( _currentValue );
        }

        public override bool Reset( string id, ModuleInfo info )
        {
            // Screen and field are cleared before the base reset runs.
            ClearValues();

            return base.Reset( id, info );
        }

        /// <summary>
        /// A null summary value clears the "SAR" entry.
        /// </summary>
        private static void RefreshSummary( double value )
        {
            // The exact comparison with -100 works because the sentinel is always assigned as a
            // literal, never computed.
            if ( value == -100 )
            {
                // When no summary controller exists, nothing is reported and no error is raised.
                if( EvmeVioUI.Instance.SummaryController != null)
                    EvmeVioUI.Instance.SummaryController.SetValue( "SAR", null );
            }
            else
            {
                if( EvmeVioUI.Instance.SummaryController != null)
                    EvmeVioUI.Instance.SummaryController.SetValue( "SAR", SARLogic.SAREvaluation( value ) );
            }
        }

        public override bool PrepareData( List<ModuleDataSet> datasets )
        {
            
            // Each level of nesting skips null or empty input, so a missing list or an empty set
            // leaves the summary as it was.
            if ( datasets != null )
            {
                if ( datasets.Count > 0 )
                {
                    foreach ( var dataset in datasets )
                    {
                        // The test is an exact type match with ==, so a data set typed as a
                        // subclass of ModuleData is skipped.
                        if ( dataset.DataType == typeof( ModuleData ) )
                        {
                            if ( dataset.DataSet != null )
                            {
                                if ( dataset.DataSet.Count > 0 )
                                {
                                    // Only the first record of each matching dataset is used.
                                    ModuleData moduleData = dataset.DataSet[0] as ModuleData;
                                    if ( moduleData != null )
                                    {
                                        RefreshSummary( moduleData.SARValue );
                                    }
                                    else
                                    {
                                        // A first record of another type counts as no value and
                                        // clears the "SAR" summary entry.
                                        RefreshSummary( -100 );
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return base.PrepareData( datasets );
        }

        /// <summary>
        /// Animation is off while loading so the scale jumps to the stored value rather than
        /// animating to it.
        /// </summary>
        public override bool FillData( List<ModuleDataSet> datasets )
        {
            // Both flags are set back only after the loop, just before the base FillData call.
            _processData = false;
            _pictureScaleFBA.Animate = false;
            if ( datasets != null )
            {
                // Count is never negative, so this check always passes.
                if ( datasets.Count > -1 )
                {
                    foreach ( var dataset in datasets )
                    {
                        if ( dataset.DataType == typeof( ModuleData ) )
                        {
                            if ( dataset.DataSet != null )
                            {
                                if ( dataset.DataSet.Count > 0 )
                                {
                                    ModuleData moduleData = dataset.DataSet[0] as ModuleData;
                                    if( moduleData != null )
                                    {
                                        _currentValue = moduleData.SARValue;
                                        SetValue(_currentValue);
                                        RefreshSummary( _currentValue );
                                    }
                                    else
                                    {
                                        // ClearValues empties the text box. With _processData off,
                                        // the TextChanged this causes only refreshes the rating
                                        // text and the summary.
                                        ClearValues();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            _processData = true;
            _pictureScaleFBA.Animate = true;

            return base.FillData( datasets );
        }

        private void SetValue(double value)
        {
            _textBeurteilung.Text = SARLogic.SAREvaluation( value );
            // This reads the field rather than the parameter; both hold the same value because
            // FillData assigns _currentValue first.
            _pictureScaleFBA.Value = SARLogic.SARScaleValue( _currentValue );
            // A stored -100 shows as an empty box. Any other value is formatted with the current
            // culture, so CheckSARValue can parse it back.
            _tbSAR.Text = value != -100 ? value.ToString() : "";
            RefreshSummary( value );
        }

        public override bool CollectData( List<ModuleDataSet> datasets )
        {
            if ( datasets != null )
            {
                if ( datasets.Count > 0 )
                {
                    foreach ( ModuleDataSet dataset in datasets )
                    {
                        if ( dataset.DataType == typeof( ModuleData ) )
                        {
                            // Creates the record on first save so a result can be stored for a new
                            // check.
                            if ( dataset.DataSet.Count == 0 )
                            {
                                dataset.DataSet.Add( new ModuleData() );
                            }
                            // The as cast gives null for a record of another type, and such a
                            // record is left unchanged.
                            ModuleData moduleData = dataset.DataSet[0] as ModuleData;
                            if ( moduleData != null )
                            {
                                // The -100 sentinel is saved unchanged, so an empty or rejected
                                // entry is stored as not measured.
                                moduleData.SARValue = _currentValue;
                                // The stored scale index is recomputed with the current customer's
                                // gender at save time.
                                moduleData.SarScaleValue = SARLogic.SARScaleValue( _currentValue );
                            }
                        }
                    }
                }
            }
            // Null or empty lists skip the loop and go straight to the base.
            return base.CollectData( datasets );
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on explicit disposal, not on the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._textBeurteilung = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelBeurteilung = new System.Windows.Forms.Label();
            this._pictureScaleFBA = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this._tbSAR = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._lSAR = new System.Windows.Forms.Label();
            this._lSARUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _textBeurteilung
            // 
            this._textBeurteilung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textBeurteilung.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBeurteilung.Location = new System.Drawing.Point(190, 90);
            this._textBeurteilung.Name = "_textBeurteilung";
            this._textBeurteilung.ReadOnly = true;
            this._textBeurteilung.Size = new System.Drawing.Size(119, 23);
            this._textBeurteilung.TabIndex = 79;
            // 
            // _labelBeurteilung
            // 
            this._labelBeurteilung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBeurteilung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelBeurteilung.Location = new System.Drawing.Point(80, 89);
            this._labelBeurteilung.Name = "_labelBeurteilung";
            this._labelBeurteilung.Size = new System.Drawing.Size(104, 24);
            this._labelBeurteilung.TabIndex = 80;
            this._labelBeurteilung.Text = "Beurteilung:";
            this._labelBeurteilung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureScaleFBA
            // 
            this._pictureScaleFBA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScaleFBA.Animate = true;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScaleFBA.CustomStructure = scaleStructure1;
            this._pictureScaleFBA.Location = new System.Drawing.Point(325, 92);
            this._pictureScaleFBA.Name = "_pictureScaleFBA";
            this._pictureScaleFBA.RenderValue = true;
            this._pictureScaleFBA.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedOrangeYellowGreenDarkgreenDarkDarkgreen;
            this._pictureScaleFBA.Size = new System.Drawing.Size(273, 21);
            this._pictureScaleFBA.TabIndex = 74;
            this._pictureScaleFBA.TabStop = false;
            this._pictureScaleFBA.Value = -1;
            // 
            // _tbSAR
            // 
            this._tbSAR.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbSAR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSAR.Location = new System.Drawing.Point(190, 52);
            this._tbSAR.Name = "_tbSAR";
            this._tbSAR.Size = new System.Drawing.Size(119, 23);
            this._tbSAR.TabIndex = 81;
            this._tbSAR.TextChanged += new System.EventHandler(this.TbSARTextChanged);
            // 
            // _lSAR
            // 
            this._lSAR.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._lSAR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lSAR.Location = new System.Drawing.Point(80, 51);
            this._lSAR.Name = "_lSAR";
            this._lSAR.Size = new System.Drawing.Size(104, 24);
            this._lSAR.TabIndex = 82;
            this._lSAR.Text = "Beurteilung:";
            this._lSAR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lSARUnit
            // 
            this._lSARUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._lSARUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lSARUnit.Location = new System.Drawing.Point(315, 51);
            this._lSARUnit.Name = "_lSARUnit";
            this._lSARUnit.Size = new System.Drawing.Size(104, 24);
            this._lSARUnit.TabIndex = 83;
            this._lSARUnit.Text = "cm";
            this._lSARUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lSARUnit);
            this.Controls.Add(this._lSAR);
            this.Controls.Add(this._tbSAR);
            this.Controls.Add(this._textBeurteilung);
            this.Controls.Add(this._labelBeurteilung);
            this.Controls.Add(this._pictureScaleFBA);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 142);
            this.Controls.SetChildIndex(this._pictureScaleFBA, 0);
            this.Controls.SetChildIndex(this._labelBeurteilung, 0);
            this.Controls.SetChildIndex(this._textBeurteilung, 0);
            this.Controls.SetChildIndex(this._tbSAR, 0);
            this.Controls.SetChildIndex(this._lSAR, 0);
            this.Controls.SetChildIndex(this._lSARUnit, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBeurteilung;
        private Label _labelBeurteilung;
        /// <summary>
        /// SARLogic's scale index is written to this control's Value, and FillData switches its
        /// Animate flag off and back on.
        /// </summary>
        private ScaleControl _pictureScaleFBA;
        /// <summary>
        /// The input box. InitializeComponent wires its TextChanged to TbSARTextChanged, so every
        /// assignment to its Text, including the ones made in code, runs that handler.
        /// </summary>
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbSAR;
        private Label _lSAR;
        private Label _lSARUnit;

    }
}
