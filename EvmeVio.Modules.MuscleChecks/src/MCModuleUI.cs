/*
 * Collects a left and a right level for one muscle test through two input controls, draws both on
 * one scale and passes the converted scale values to the body overview. An edit on either input
 * goes through its ValueChanged handler to RefreshScale, which converts the values with
 * MCCalculator, updates the scale and, through RefreshSummary, updates BodyView. CollectData
 * writes the inputs into the first dataset, FillData loads that dataset back into the inputs, and
 * PrepareData sends stored values to BodyView without touching the inputs. FillData clears
 * _startWorkers while it sets the inputs, so the handlers it triggers update only the scale.
 * LockStateChanged sets each input's Locked state from lock requests, and CollectData stores those
 * states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen;
using EvmeVio.Modules.MuscleChecks.Common;
using EvmeVio.Modules.MuscleChecks.Summary;

namespace EvmeVio.Modules.MuscleChecks {

    /// <summary>
    /// Input section for one muscle test: a left and a right level, shown together on one scale and
    /// passed to the body overview. When single-sided, only the left input is visible.
    /// </summary>
    public sealed class MCModuleUI : ModuleUIBase {

        /// <summary>
        /// Backing field for SingleSided. The left input's ValueChanged handler reads it to decide
        /// whether to copy the left value into the right input.
        /// </summary>
        private bool _singleSided;
        /// <summary>
        /// Starts true so that edits after construction reach the body overview. FillData turns it
        /// off while it loads and always turns it back on before it returns.
        /// </summary>
        private bool _startWorkers = true;
        /// <summary>
        /// Height and help-button position as laid out by the designer. SingleSided offsets from
        /// these, so toggling it repeatedly never drifts.
        /// </summary>
        private readonly int _tempHeight;
        private readonly int _tempButtonPos;
        /// <summary>
        /// Assigned through Module. Lock matching, the BodyView calls and data object creation all
        /// read it, so it must be set before locks arrive, before focus events occur and before
        /// CollectData runs on an empty dataset.
        /// </summary>
        private MCModule _module;

        public MCModuleUI() {

            // Must run before the next two lines, which capture the designer layout: height 153
            // and help button top 44.
            InitializeComponent();

            _tempHeight = this.Height;
            _tempButtonPos = _buttonShowHelp.Top;

            // In the designer, or before the application exists, only the designer layout is used;
            // no colours or translated texts are applied.
            if (EvmeVioApplication.Instance == null || DesignMode) return;

            // The section and the divider line share the background colour. The line draws in
            // gray.
            this.BackColor = GUITools.GetColor(EvmeVioColors.Background);

            _line.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _line.ForeColor = GUITools.GetColor(EvmeVioColors.Gray);

            // Globalisierung

            _label0.Text = GlobalizationManager.Instance.GetUIString(GetType(), "20");
            // The scale labels are looked up by their level keys ("20" to "120"). Configure may
            // overwrite them afterwards with configured texts.
            _label1.Text = GlobalizationManager.Instance.GetUIString(GetType(), "40");
            _label2.Text = GlobalizationManager.Instance.GetUIString(GetType(), "60");
            _label3.Text = GlobalizationManager.Instance.GetUIString(GetType(), "80");
            _label4.Text = GlobalizationManager.Instance.GetUIString(GetType(), "100");
            _label5.Text = GlobalizationManager.Instance.GetUIString(GetType(), "120");

            _labelValue.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Value");
            _labelLeft.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Left");
            _labelRight.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Right");
        }

        /// <summary>
        /// Applies lock requests raised from the prior-illness data. A request with no module id
        /// that unlocks releases both sides for every module; any other request only acts when it
        /// names this module.
        /// </summary>
        public void LockStateChanged(object sender, Application.Broker.DataChangeEventArgs args) {
            // Any other DataChangeEventArgs type gives null here and is ignored.
            MedicalLockModuleEventArgs eventArgs = args as MedicalLockModuleEventArgs;
            if (eventArgs != null) {
                // Alles freigeben
                if (eventArgs.ModuleId == null && eventArgs.LockModule == false) {
                    _inputLeft.Locked = false;
                    _inputRight.Locked = false;
                    return;
                }

                // Only reached with a module set, because the release-all case returned above.
                if (eventArgs.ModuleId == _module.ID) {
                    // LockModule true locks and false unlocks. Only the sides named by LockType
                    // change, and a value that matches none of the cases leaves both inputs as
                    // they are.
                    switch (eventArgs.LockType) {

                        case EvmeVio.Modules.RequiredModules.Vorerkrankungen.LockTypes.Both:
                            _inputLeft.Locked = eventArgs.LockModule;
                            _inputRight.Locked = eventArgs.LockModule;
                            break;

                        case EvmeVio.Modules.RequiredModules.Vorerkrankungen.LockTypes.Left:
                            _inputLeft.Locked = eventArgs.LockModule;
                            break;

                        case EvmeVio.Modules.RequiredModules.Vorerkrankungen.LockTypes.Right:
                            _inputRight.Locked = eventArgs.LockModule;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Set by the owner before use. The getter returns whatever was assigned, including null.
        /// </summary>
        internal MCModule Module {
            get { return _module; }
            set { _module = value; }
        }

        internal bool SingleSided {
            get {
                return _singleSided;
            }
            set {
                // Stored before the layout changes, so the left handler sees the new mode on its
                // next value change.
                _singleSided = value;

                // Hiding the right input leaves only the left side. The left input copies its
                // value into the right one, so the hidden side still carries the same level.
                _labelRight.Visible = _labelLeft.Visible = _inputRight.Visible = !_singleSided;
                // Single-sided mode shrinks the section by 20 pixels and moves both buttons up by
                // 10. The summary button stays 47 pixels below the help button, e.g. 44 + 47 = 91
                // in the designer layout.
                this.Height = _singleSided ? _tempHeight - 20 : _tempHeight;
                _buttonShowHelp.Top = _singleSided ? _tempButtonPos - 10 : _tempButtonPos;
                _buttonShowSummary.Top = _singleSided ? _tempButtonPos + 47 - 10 : _tempButtonPos + 47;
                // The scale stops drawing its second value. RefreshScale still writes Value2nd, so
                // the value shows again when both sides return.
                _pictureScale.Render2ndValue = !_singleSided;
            }
        }

        private void _inputLeft_ValueChanged(object sender, EventArgs e) {
            // Copying left into right keeps a single-sided result identical on both sides. When
            // both sides show, the right side keeps its own entry.
            if (_singleSided) {
                _inputRight.Value = _inputLeft.Value;
            }
            RefreshScale();
        }

        /// <summary>
        /// Tells the body overview that this module is active, then focuses the help button. The
        /// result is whatever Focus returns.
        /// </summary>
        public override bool FocusFirstElement() {
            BodyView.ModuleActivated(_module);
            return _buttonShowHelp.Focus();
        }

        /// <summary>
        /// Does the same as FocusFirstElement, because this section keeps no focus position of its
        /// own.
        /// </summary>
        public override bool FocusCurrentElement() {
            BodyView.ModuleActivated(_module);
            return _buttonShowHelp.Focus();
        }

        /// <summary>
        /// Announces the module to the body overview whenever any child control gets focus, then
        /// lets the base class handle it.
        /// </summary>
        protected override void InternalControlFocused(Control c) {
            BodyView.ModuleActivated(_module);
            base.InternalControlFocused(c);
        }

        /// <summary>
        /// Only the left handler copies between sides. Changing right never alters left.
        /// </summary>
        private void _inputRight_ValueChanged(object sender, EventArgs e) {
            RefreshScale();
        }
        
        /// <summary>
        /// Suppressed while FillData loads stored values, so loading does not push a second,
        /// unlocked update to the body overview.
        /// </summary>
        private void RefreshSummary(int left, int right) {
            if (_startWorkers) {
                BodyView.SetMuscleValues(_module, left, false, right, false);
            }
        }

        /// <summary>
        /// Both sides are recalculated on every change, so the scale and the overview always show
        /// the current pair and never just one side.
        /// </summary>
        private void RefreshScale() {
            // Live values are converted as unlocked. Lock flags only take part when stored data is
            // prepared in PrepareData.
            int left = MCCalculator.GetScaleValue(_inputLeft.Value, false);
            int right = MCCalculator.GetScaleValue(_inputRight.Value, false);

            _pictureScale.Value1st = left;
            _pictureScale.Value2nd = right;

            RefreshSummary(left, right);
        }

        /// <summary>
        /// Clears without animation so the scale jumps straight to empty, then turns animation back
        /// on for user input.
        /// </summary>
        public override bool Reset(string id, ModuleInfo info) {
            _pictureScale.Animate = false;

            Reset();

            _pictureScale.Animate = true;
            // Returns the base class result. The local clearing above has no result of its own.
            return base.Reset(id, info);
        }

        /// <summary>
        /// Shared by the public Reset and by FillData when it finds no usable data.
        /// </summary>
        private void Reset() {
            // -1 is the empty state used for inputs and scale alike, matching the designer
            // defaults.
            _inputLeft.Value = -1;
            _inputRight.Value = -1;

            _pictureScale.Value1st = -1;
            _pictureScale.Value2nd = -1;
        }

        /// <summary>
        /// Writes into the first dataset only, creating its data object when none exists yet. The
        /// lock state is stored with the values so that printing and PrepareData can take it into
        /// account.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets) {
            // With null datasets nothing is written, but true is still returned. Otherwise the
            // list must contain at least one dataset, because index 0 is read without a check.
            if (datasets != null) {
                ModuleDataSet data = datasets[0];

                if (data.DataSet.Count == 0) {
                    data.DataSet.Add(_module.CreateDataObject(data.DataType));
                }

                // Assumes the module creates an MCModuleData for this data type. The cast result
                // is used without a null check.
                MCModuleData d = data.DataSet[0] as MCModuleData;
                // Values are stored exactly as entered, -1 for empty included. They are not
                // converted to scale values.
                d.LeftValue = _inputLeft.Value;
                d.RightValue = _inputRight.Value;

                d.LockedLeft = _inputLeft.Locked;
                d.LockedRight = _inputRight.Locked;
            }
            return true;
        }

        /// <summary>
        /// Sends stored values, with their lock flags, to the body overview without touching the
        /// inputs. Missing or foreign data is silently ignored.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets) {
            if (datasets != null) {
                ModuleDataSet data = datasets[0];
                if (data.DataSet != null && data.DataSet.Count > 0) {
                    MCModuleData d = data.DataSet[0] as MCModuleData;
                    if (d != null) {
                        // Unlike RefreshScale, the stored lock flags are passed to the conversion
                        // here, so a locked side may convert differently from the raw value.
                        int left = MCCalculator.GetScaleValue(d.LeftValue, d.LockedLeft);
                        int right = MCCalculator.GetScaleValue(d.RightValue, d.LockedRight);

                        // The lock flags also go to BodyView. The live path in RefreshSummary
                        // always passes false.
                        BodyView.SetMuscleValues(_module, left, d.LockedLeft, right, d.LockedRight);
                    }
                }
            }
            return true;
        }

        public override bool FillData(List<ModuleDataSet> datasets) {
            // Turned off so the loaded values appear on the scale at once. It is turned on again
            // at the end of the method.
            _pictureScale.Animate = false;
            // Setting the inputs fires the ValueChanged handlers. This flag keeps those handlers
            // from updating the body overview while values are loaded.
            _startWorkers = false;
            if (datasets != null) {
                ModuleDataSet data = datasets[0];
                if (data.DataSet != null && data.DataSet.Count > 0) {
                    MCModuleData d = data.DataSet[0] as MCModuleData;

                    if (d != null) {
                        _inputLeft.Value = d.LeftValue;
                        // Right is assigned after left, because setting left copies its value into
                        // right when single-sided. The stored right value must overwrite that copy.
                        _inputRight.Value = d.RightValue;

                        // Updates the scale from the loaded values. Because _startWorkers is
                        // false, RefreshSummary sends nothing to BodyView.
                        RefreshScale();
                    } else {
                        // A first entry of another data type clears the section, the same as an
                        // empty dataset.
                        Reset();
                    }
                } else {
                    Reset();
                }
            }
            // Animation and overview updates are restored even when no datasets were given.
            _startWorkers = true;
            _pictureScale.Animate = true;
            return true;
        }
        
        /// <summary>
        /// Nothing happens when no check-up controller is present.
        /// </summary>
        private void _buttonShowHelp_Click(object sender, EventArgs e) {
            if (EvmeVioUI.Instance.CheckUpController != null) {
                EvmeVioUI.Instance.CheckUpController.ShowHelp();
            }
        }

        /// <summary>
        /// Like the help button, it depends on the check-up controller and does nothing when there
        /// is none.
        /// </summary>
        private void _buttonShowSummary_Click(object sender, EventArgs e) {
            if (EvmeVioUI.Instance.CheckUpController != null) {
                EvmeVioUI.Instance.CheckUpController.ShowSummary();
            }
        }

        /// <summary>
        /// Null configured texts keep the translated defaults. ShowOtherValue controls both the
        /// column caption and the option on each input.
        /// </summary>
        internal void Configure(MCConfiguration Config) {
            // Applied first, so the height and button positions come from the designer values,
            // whatever mode was set before.
            SingleSided = Config.Input.SingleSided;

            if (Config.Input.Text0 != null) this._label0.Text = Config.Input.Text0;
            if (Config.Input.Text1 != null) this._label1.Text = Config.Input.Text1;
            if (Config.Input.Text2 != null) this._label2.Text = Config.Input.Text2;
            if (Config.Input.Text3 != null) this._label3.Text = Config.Input.Text3;
            if (Config.Input.Text4 != null) this._label4.Text = Config.Input.Text4;
            if (Config.Input.Text5 != null) this._label5.Text = Config.Input.Text5;

            // One flag drives the column caption and both inputs, so they stay consistent.
            this._labelValue.Visible = Config.Input.ShowOtherValue;
            this._inputLeft.ShowOtherValue = Config.Input.ShowOtherValue;
            this._inputRight.ShowOtherValue = Config.Input.ShowOtherValue;
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MCModuleUI));
            this._labelLeft = new System.Windows.Forms.Label();
            this._inputLeft = new EvmeVio.Modules.MuscleChecks.Common.MCInputControl();
            this._labelRight = new System.Windows.Forms.Label();
            this._inputRight = new EvmeVio.Modules.MuscleChecks.Common.MCInputControl();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl2();
            this._label0 = new System.Windows.Forms.Label();
            this._label1 = new System.Windows.Forms.Label();
            this._label2 = new System.Windows.Forms.Label();
            this._label3 = new System.Windows.Forms.Label();
            this._label4 = new System.Windows.Forms.Label();
            this._label5 = new System.Windows.Forms.Label();
            this._labelValue = new System.Windows.Forms.Label();
            this._picSchmerz = new System.Windows.Forms.PictureBox();
            this._buttonShowHelp = new System.Windows.Forms.Button();
            this._picNA = new System.Windows.Forms.PictureBox();
            this._line = new EvmeVio.GUI.Controls.Common.HorizontalLine();
            this._buttonShowSummary = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._picNA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picSchmerz)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelLeft
            // 
            this._labelLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelLeft.Location = new System.Drawing.Point(41, 60);
            this._labelLeft.Name = "_labelLeft";
            this._labelLeft.Size = new System.Drawing.Size(48, 22);
            this._labelLeft.TabIndex = 3;
            this._labelLeft.Text = "Links";
            this._labelLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _inputLeft
            // 
            this._inputLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._inputLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._inputLeft.Location = new System.Drawing.Point(91, 60);
            this._inputLeft.Name = "_inputLeft";
            this._inputLeft.ShowOtherValue = true;
            this._inputLeft.Size = new System.Drawing.Size(497, 22);
            this._inputLeft.TabIndex = 1;
            this._inputLeft.Value = -1;
            this._inputLeft.ValueChanged += new System.EventHandler(this._inputLeft_ValueChanged);
            // 
            // _labelRight
            // 
            this._labelRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelRight.Location = new System.Drawing.Point(42, 100);
            this._labelRight.Name = "_labelRight";
            this._labelRight.Size = new System.Drawing.Size(48, 22);
            this._labelRight.TabIndex = 4;
            this._labelRight.Text = "Rechts";
            this._labelRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _inputRight
            // 
            this._inputRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._inputRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._inputRight.Location = new System.Drawing.Point(91, 103);
            this._inputRight.Name = "_inputRight";
            this._inputRight.ShowOtherValue = true;
            this._inputRight.Size = new System.Drawing.Size(497, 25);
            this._inputRight.TabIndex = 2;
            this._inputRight.Value = -1;
            this._inputRight.ValueChanged += new System.EventHandler(this._inputRight_ValueChanged);
            // 
            // _pictureScale
            // 
            this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScale.Animate = true;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScale.CustomStructure = scaleStructure1;
            this._pictureScale.Location = new System.Drawing.Point(144, 80);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.Render1stValue = true;
            this._pictureScale.Render2ndValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.Custom;
            this._pictureScale.Size = new System.Drawing.Size(303, 21);
            this._pictureScale.TabIndex = 10;
            this._pictureScale.Value1st = -1;
            this._pictureScale.Value2nd = -1;
            // 
            // _label0
            // 
            this._label0.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._label0.Location = new System.Drawing.Point(150, 44);
            this._label0.Name = "_label0";
            this._label0.Size = new System.Drawing.Size(44, 15);
            this._label0.TabIndex = 11;
            this._label0.Text = "20%";
            this._label0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _label1
            // 
            this._label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._label1.Location = new System.Drawing.Point(197, 44);
            this._label1.Name = "_label1";
            this._label1.Size = new System.Drawing.Size(47, 15);
            this._label1.TabIndex = 12;
            this._label1.Text = "40%";
            this._label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _label2
            // 
            this._label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._label2.Location = new System.Drawing.Point(248, 44);
            this._label2.Name = "_label2";
            this._label2.Size = new System.Drawing.Size(46, 15);
            this._label2.TabIndex = 13;
            this._label2.Text = "60%";
            this._label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _label3
            // 
            this._label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._label3.Location = new System.Drawing.Point(299, 44);
            this._label3.Name = "_label3";
            this._label3.Size = new System.Drawing.Size(45, 15);
            this._label3.TabIndex = 14;
            this._label3.Text = "80%";
            this._label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _label4
            // 
            this._label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._label4.Location = new System.Drawing.Point(347, 44);
            this._label4.Name = "_label4";
            this._label4.Size = new System.Drawing.Size(48, 15);
            this._label4.TabIndex = 15;
            this._label4.Text = "100%";
            this._label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _label5
            // 
            this._label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._label5.Location = new System.Drawing.Point(397, 44);
            this._label5.Name = "_label5";
            this._label5.Size = new System.Drawing.Size(45, 15);
            this._label5.TabIndex = 16;
            this._label5.Text = "120%";
            this._label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _labelValue
            // 
            this._labelValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelValue.AutoSize = true;
            this._labelValue.Location = new System.Drawing.Point(445, 44);
            this._labelValue.Name = "_labelValue";
            this._labelValue.Size = new System.Drawing.Size(72, 13);
            this._labelValue.TabIndex = 17;
            this._labelValue.Text = "anderer Wert";
            this._labelValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _picSchmerz
            // 
            this._picSchmerz.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._picSchmerz.Image = ((System.Drawing.Image)(resources.GetObject("_picSchmerz.Image")));
            this._picSchmerz.Location = new System.Drawing.Point(518, 36);
            this._picSchmerz.Name = "_picSchmerz";
            this._picSchmerz.Size = new System.Drawing.Size(28, 24);
            this._picSchmerz.TabIndex = 22;
            this._picSchmerz.TabStop = false;
            // 
            // _buttonShowHelp
            // 
            this._buttonShowHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonShowHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonShowHelp.Image = global::EvmeVio.Modules.MuscleChecks.Properties.Resources.help;
            this._buttonShowHelp.Location = new System.Drawing.Point(594, 44);
            this._buttonShowHelp.Name = "_buttonShowHelp";
            this._buttonShowHelp.Size = new System.Drawing.Size(41, 41);
            this._buttonShowHelp.TabIndex = 18;
            this._buttonShowHelp.UseVisualStyleBackColor = true;
            this._buttonShowHelp.Click += new System.EventHandler(this._buttonShowHelp_Click);
            // 
            // _picNA
            // 
            this._picNA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._picNA.Image = ((System.Drawing.Image)(resources.GetObject("_picNA.Image")));
            this._picNA.Location = new System.Drawing.Point(101, 41);
            this._picNA.Name = "_picNA";
            this._picNA.Size = new System.Drawing.Size(28, 17);
            this._picNA.TabIndex = 23;
            this._picNA.TabStop = false;
            // 
            // _line
            // 
            this._line.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._line.Location = new System.Drawing.Point(45, 81);
            this._line.Name = "_line";
            this._line.Size = new System.Drawing.Size(516, 19);
            this._line.TabIndex = 20;
            // 
            // _buttonShowSummary
            // 
            this._buttonShowSummary.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._buttonShowSummary.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonShowSummary.Image = global::EvmeVio.Modules.MuscleChecks.Properties.Resources.summaryicon;
            this._buttonShowSummary.Location = new System.Drawing.Point(594, 91);
            this._buttonShowSummary.Name = "_buttonShowSummary";
            this._buttonShowSummary.Size = new System.Drawing.Size(41, 41);
            this._buttonShowSummary.TabIndex = 24;
            this._buttonShowSummary.UseVisualStyleBackColor = true;
            this._buttonShowSummary.Click += new System.EventHandler(this._buttonShowSummary_Click);
            // 
            // MCModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonShowSummary);
            this.Controls.Add(this._picNA);
            this.Controls.Add(this._buttonShowHelp);
            this.Controls.Add(this._labelValue);
            this.Controls.Add(this._label5);
            this.Controls.Add(this._label4);
            this.Controls.Add(this._label3);
            this.Controls.Add(this._label2);
            this.Controls.Add(this._label1);
            this.Controls.Add(this._label0);
            this.Controls.Add(this._pictureScale);
            this.Controls.Add(this._labelRight);
            this.Controls.Add(this._labelLeft);
            this.Controls.Add(this._inputRight);
            this.Controls.Add(this._inputLeft);
            this.Controls.Add(this._line);
            this.Controls.Add(this._picSchmerz);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MCModuleUI";
            this.Size = new System.Drawing.Size(691, 153);
            this.Controls.SetChildIndex(this._picSchmerz, 0);
            this.Controls.SetChildIndex(this._line, 0);
            this.Controls.SetChildIndex(this._inputLeft, 0);
            this.Controls.SetChildIndex(this._inputRight, 0);
            this.Controls.SetChildIndex(this._labelLeft, 0);
            this.Controls.SetChildIndex(this._labelRight, 0);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            this.Controls.SetChildIndex(this._label0, 0);
            this.Controls.SetChildIndex(this._label1, 0);
            this.Controls.SetChildIndex(this._label2, 0);
            this.Controls.SetChildIndex(this._label3, 0);
            this.Controls.SetChildIndex(this._label4, 0);
            this.Controls.SetChildIndex(this._label5, 0);
            this.Controls.SetChildIndex(this._labelValue, 0);
            this.Controls.SetChildIndex(this._buttonShowHelp, 0);
            this.Controls.SetChildIndex(this._picNA, 0);
            this.Controls.SetChildIndex(this._buttonShowSummary, 0);
            ((System.ComponentModel.ISupportInitialize)(this._picNA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picSchmerz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Tab order is left input 1 and right input 2, so in single-sided mode Tab goes from the
        /// left input to controls after the hidden right one.
        /// </summary>
        private MCInputControl _inputLeft;
        private MCInputControl _inputRight;
        private Label _labelLeft;
        private Label _labelRight;
        /// <summary>
        /// Value1st holds the left scale value and Value2nd the right one. -1 means empty.
        /// </summary>
        private ScaleControl2 _pictureScale;
        private Label _label0;
        private Label _label1;
        private Label _label2;
        private Label _label3;
        private Label _label4;
        private Label _label5;
        private Label _labelValue;
        private Button _buttonShowHelp;
        private HorizontalLine _line;
        private PictureBox _picNA;
        private PictureBox _picSchmerz;
        private Button _buttonShowSummary;

        private IContainer components;
    }
}
