/*
 * Provides a form control where one of four radio buttons records how far the hands reach: knees,
 * shin, fingertips to floor, or palm to floor. The choice is kept in _currentValue and shown in
 * three places: a colour scale, a rating text, and the global summary under the key "FBA". The
 * host loads stored data with FillData, reads it back with CollectData, refreshes only the summary
 * with PrepareData, and clears the form with Reset. The _processData flag stops the radio handler
 * from re-reading the buttons and the scale while the code itself is changing the buttons.
 */
using System.Collections.Generic;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using ScaleType = EvmeVio.Application.Statistics.ScaleType;

namespace EvmeVio.Modules.OptionalModules.FBA
{
    public class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// This is the single source for what CollectData stores, cast to int into
        /// ModuleData.Beurteilung.
        /// </summary>
        private FBALogic.FBAValues _currentValue = FBALogic.FBAValues.Undefined;
        /// <summary>
        /// When false, RbFBACheckedChanged keeps _currentValue and the scale as they are, but still
        /// refreshes the text and the summary from _currentValue.
        /// </summary>
        private bool _processData = true;

        public ModuleUI()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            this._pictureScaleFBA.Animate = true;
            this._pictureScaleFBA.ScaleStructureType = ScaleType.RedYellowGreenDarkgreen;

            this._rbKnie.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "rbKnie");
            this._rbUnterschenkel.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "rbUnterschenkel");
            this._rbFingerspitzen.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "rbFingerspitzen");
            this._rbHand.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "rbHand");
            this._labelBeurteilung.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "beurteilung");

            // Captions are localized before base.OnLoad runs.
            base.OnLoad(e);
        }

        /// <summary>
        /// Every radio button is wired here, and the else-chain reads all four at once. Whichever
        /// button raised the event, the result reflects the current state, and it becomes Undefined
        /// when none is checked.
        /// </summary>
        private void RbFBACheckedChanged(object sender, System.EventArgs e)
        {
            if (this._processData)
            {
                if (this._rbKnie.Checked)
                {
                    this._currentValue = FBALogic.FBAValues.FingerToKnee;
                }
                else if (this._rbUnterschenkel.Checked)
                {
                    this._currentValue = FBALogic.FBAValues.FingerToShin;
                }
                else if (this._rbFingerspitzen.Checked)
                {
                    this._currentValue = FBALogic.FBAValues.FingerToGround;
                }
                else if (this._rbHand.Checked)
                {
                    this._currentValue = FBALogic.FBAValues.PalmToGround;
                }
                else
                {
                    this._currentValue = FBALogic.FBAValues.Undefined;
                }

                this._pictureScaleFBA.Value = FBALogic.MapToScaleValue(this._currentValue);
            }

            // This runs even while _processData is off, so the text and the summary follow a
            // _currentValue set by the calling code.
            this._textBeurteilung.Text = FBALogic.EvaluateFBA(this._currentValue);

            RefreshSummary((int)this._currentValue);
        }

        private void ClearValues()
        {
            // With the flag off, unchecking the buttons below cannot recompute _currentValue or
            // the scale. The handler still writes the Undefined text and summary.
            this._processData = false;
            this._currentValue = FBALogic.FBAValues.Undefined;
            // The scale is set to -1 directly here, instead of through FBALogic.MapToScaleValue.
            this._pictureScaleFBA.Value = -1;
            this._textBeurteilung.Text = FBALogic.EvaluateFBA(this._currentValue);

            this._rbKnie.Checked = this._rbUnterschenkel.Checked = this._rbFingerspitzen.Checked = this._rbHand.Checked = false;

            this._processData = true;
        }

        public override bool Reset(string id, ModuleInfo info)
        {
            this.ClearValues();

            return base.Reset(id, info);
        }

        /// <summary>
        /// A value of -1 removes the summary entry by passing null, and any other value sets the
        /// evaluation text. Both branches do nothing while no SummaryController exists.
        /// </summary>
        private static void RefreshSummary(int value)
        {
            if (value == -1)
            {
                if (EvmeVioUI.Instance.SummaryController != null)
                    EvmeVioUI.Instance.SummaryController.SetValue("FBA", null);
            }
            else if (EvmeVioUI.Instance.SummaryController != null)
                EvmeVioUI.Instance.SummaryController.SetValue("FBA", FBALogic.EvaluateFBA((int)value));
        }

        /// <summary>
        /// Only the summary is updated, from the first record of each ModuleData dataset. The
        /// controls and _currentValue stay unchanged.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                foreach (var dataSet in datasets)
                {
                    if (dataSet.DataType == typeof(ModuleData) &&
                        dataSet.DataSet != null && dataSet.DataSet.Count > 0)
                    {
                        var module = dataSet.DataSet[0] as ModuleData;
                        if (module != null)
                        {
                            RefreshSummary(module.Beurteilung);
                        }
                        else
                        {
                            RefreshSummary(-1);
                        }
                    }
                }
            }

            return base.PrepareData(datasets);
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            this._processData = false;
            // Animation is turned off so that the loaded value appears at once, and it is switched
            // back on below.
            this._pictureScaleFBA.Animate = false;

            // Count > -1 holds for any non-null list, so only null is filtered out; an empty list
            // simply skips the loop.
            if (datasets != null && datasets.Count > -1)
            {
                foreach (var dataSet in datasets)
                {
                    if (dataSet.DataType == typeof(ModuleData) &&
                        dataSet.DataSet != null && dataSet.DataSet.Count > 0)
                    {
                        var module = dataSet.DataSet[0] as ModuleData;
                        if (module != null)
                        {
                            // The stored int is cast to the enum without a range check. A value
                            // that matches no case goes to SetValue's default branch, which clears
                            // the controls.
                            this._currentValue = (FBALogic.FBAValues)module.Beurteilung;
                            this.SetValue(this._currentValue);
                            RefreshSummary((int) this._currentValue);
                        }
                        else
                        {
                            ClearValues();
                        }
                    }
                }
            }

            this._processData = true;
            this._pictureScaleFBA.Animate = true;

            return base.FillData(datasets);
        }

        /// <summary>
        /// Checking the matching button fires RbFBACheckedChanged, but with _processData off that
        /// handler only refreshes the text and the summary. The scale and text are then set again
        /// from the given value.
        /// </summary>
        private void SetValue(FBALogic.FBAValues value)
        {
            switch (value)
            {
                case FBALogic.FBAValues.FingerToKnee:
                    this._rbKnie.Checked = true;
                    break;
                case FBALogic.FBAValues.FingerToShin:
                    this._rbUnterschenkel.Checked = true;
                    break;
                case FBALogic.FBAValues.FingerToGround:
                    this._rbFingerspitzen.Checked = true;
                    break;
                case FBALogic.FBAValues.PalmToGround:
                    this._rbHand.Checked = true;
                    break;
                default:
                    this.ClearValues();
                    break;
            }

            this._textBeurteilung.Text = FBALogic.EvaluateFBA(value);
            this._pictureScaleFBA.Value = FBALogic.MapToScaleValue(value);
            RefreshSummary((int) value);
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                foreach (var dataSet in datasets)
                {
                    if (dataSet.DataType == typeof(ModuleData))
                    {
                        // An empty dataset gets a fresh ModuleData, so the current selection is
                        // always stored in the first item.
                        if (dataSet.DataSet.Count == 0)
                        {
                            dataSet.DataSet.Add(new ModuleData());
                        }

                        var module = dataSet.DataSet[0] as ModuleData;
                        if (module != null)
                        {
                            module.Beurteilung = (int)this._currentValue;
                        }
                    }
                }
            }

            return base.CollectData(datasets);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        /// <summary>
        /// The four radio buttons are stacked at y 58, 81, 104 and 127, and all share
        /// RbFBACheckedChanged. The scale starts at -1 with six default blocks. Each
        /// SetChildIndex(...,0) call moves that control to the front, so _textBeurteilung, being
        /// set last, ends up at index 0.
        /// </summary>
        private void InitializeComponent()
        {
            this._textBeurteilung = new OskTextBox();
            this._labelBeurteilung = new System.Windows.Forms.Label();
            this._rbHand = new System.Windows.Forms.RadioButton();
            this._rbFingerspitzen = new System.Windows.Forms.RadioButton();
            this._rbUnterschenkel = new System.Windows.Forms.RadioButton();
            this._rbKnie = new System.Windows.Forms.RadioButton();
            this._pictureScaleFBA = new ScaleControl();
            this.SuspendLayout();
            // 
            // _textBeurteilung
            // 
            this._textBeurteilung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textBeurteilung.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textBeurteilung.Location = new System.Drawing.Point(180, 166);
            this._textBeurteilung.Name = "_textBeurteilung";
            this._textBeurteilung.ReadOnly = true;
            this._textBeurteilung.Size = new System.Drawing.Size(131, 23);
            this._textBeurteilung.TabIndex = 79;
            // 
            // _labelBeurteilung
            // 
            this._labelBeurteilung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBeurteilung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelBeurteilung.Location = new System.Drawing.Point(70, 166);
            this._labelBeurteilung.Name = "_labelBeurteilung";
            this._labelBeurteilung.Size = new System.Drawing.Size(104, 24);
            this._labelBeurteilung.TabIndex = 80;
            this._labelBeurteilung.Text = "Beurteilung:";
            this._labelBeurteilung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _rbHand
            // 
            this._rbHand.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rbHand.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._rbHand.Location = new System.Drawing.Point(101, 127);
            this._rbHand.Name = "_rbHand";
            this._rbHand.Size = new System.Drawing.Size(497, 17);
            this._rbHand.TabIndex = 78;
            this._rbHand.TabStop = true;
            this._rbHand.Text = "Die Handfläche kann auf den Boden gelegt werden.";
            this._rbHand.UseVisualStyleBackColor = true;
            this._rbHand.CheckedChanged += new System.EventHandler(this.RbFBACheckedChanged);
            // 
            // _rbFingerspitzen
            // 
            this._rbFingerspitzen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rbFingerspitzen.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._rbFingerspitzen.Location = new System.Drawing.Point(101, 104);
            this._rbFingerspitzen.Name = "_rbFingerspitzen";
            this._rbFingerspitzen.Size = new System.Drawing.Size(497, 17);
            this._rbFingerspitzen.TabIndex = 77;
            this._rbFingerspitzen.TabStop = true;
            this._rbFingerspitzen.Text = "Mit den Fingerspitzen wird der Boden berührt.";
            this._rbFingerspitzen.UseVisualStyleBackColor = true;
            this._rbFingerspitzen.CheckedChanged += new System.EventHandler(this.RbFBACheckedChanged);
            // 
            // _rbUnterschenkel
            // 
            this._rbUnterschenkel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rbUnterschenkel.Location = new System.Drawing.Point(101, 81);
            this._rbUnterschenkel.Name = "_rbUnterschenkel";
            this._rbUnterschenkel.Size = new System.Drawing.Size(497, 17);
            this._rbUnterschenkel.TabIndex = 76;
            this._rbUnterschenkel.TabStop = true;
            this._rbUnterschenkel.Text = "Das Schienbein wird mit den Fingerspitzen erreicht.";
            this._rbUnterschenkel.UseVisualStyleBackColor = true;
            this._rbUnterschenkel.CheckedChanged += new System.EventHandler(this.RbFBACheckedChanged);
            // 
            // _rbKnie
            // 
            this._rbKnie.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._rbKnie.Location = new System.Drawing.Point(101, 58);
            this._rbKnie.Name = "_rbKnie";
            this._rbKnie.Size = new System.Drawing.Size(497, 17);
            this._rbKnie.TabIndex = 75;
            this._rbKnie.TabStop = true;
            this._rbKnie.Text = "Die Knie werden mit den Fingerspizen erreicht.";
            this._rbKnie.UseVisualStyleBackColor = true;
            this._rbKnie.CheckedChanged += new System.EventHandler(this.RbFBACheckedChanged);
            // 
            // _pictureScaleFBA
            // 
            this._pictureScaleFBA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScaleFBA.Animate = true;
            this._pictureScaleFBA.CustomStructure = new ScaleStructure { Blocks = new ScaleBlock[] { new DefaultScaleBlock(), new DefaultScaleBlock(), new DefaultScaleBlock(), new DefaultScaleBlock(), new DefaultScaleBlock(), new DefaultScaleBlock() }, Id = null };
            this._pictureScaleFBA.Location = new System.Drawing.Point(325, 169);
            this._pictureScaleFBA.Name = "_pictureScaleFBA";
            this._pictureScaleFBA.RenderValue = true;
            this._pictureScaleFBA.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenDarkgreen;
            this._pictureScaleFBA.Size = new System.Drawing.Size(273, 21);
            this._pictureScaleFBA.TabIndex = 74;
            this._pictureScaleFBA.TabStop = false;
            this._pictureScaleFBA.Value = -1;
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._textBeurteilung);
            this.Controls.Add(this._labelBeurteilung);
            this.Controls.Add(this._rbHand);
            this.Controls.Add(this._rbFingerspitzen);
            this.Controls.Add(this._rbUnterschenkel);
            this.Controls.Add(this._rbKnie);
            this.Controls.Add(this._pictureScaleFBA);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 214);
            this.Controls.SetChildIndex(this._pictureScaleFBA, 0);
            this.Controls.SetChildIndex(this._rbKnie, 0);
            this.Controls.SetChildIndex(this._rbUnterschenkel, 0);
            this.Controls.SetChildIndex(this._rbFingerspitzen, 0);
            this.Controls.SetChildIndex(this._rbHand, 0);
            this.Controls.SetChildIndex(this._labelBeurteilung, 0);
            this.Controls.SetChildIndex(this._textBeurteilung, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Control Definition

        private System.ComponentModel.IContainer components;
        private OskTextBox _textBeurteilung;
        private System.Windows.Forms.Label _labelBeurteilung;
        private System.Windows.Forms.RadioButton _rbHand;
        private System.Windows.Forms.RadioButton _rbFingerspitzen;
        private System.Windows.Forms.RadioButton _rbUnterschenkel;
        private System.Windows.Forms.RadioButton _rbKnie;
        private ScaleControl _pictureScaleFBA;
        #endregion
    }
}
