/*
 * A Windows Forms control that builds one ElementUI row for each configured test and a group
 * header for each other element. It offers two unit radio buttons and moves values between the
 * rows and ModuleData records. Reset rebuilds the rows from the module configuration. FillData
 * loads stored records into rows by TestId, and CollectData writes one new record per row.
 * _elementHook, the map from test id to row, links these steps together. The _processData flag
 * silences summary updates while the control is filled by code. Summary text goes to the
 * application's SummaryController under the configuration's summary id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Application;

namespace EvmeVio.Modules.OptionalModules.KleinesBlutbild
{
	public class ModuleUI : ModuleUIBase
	{
		#region Private Fields

        /// <summary>
        /// Set only by the constructor that takes a Module. The parameterless one leaves it null,
        /// and InitializeElements and the data methods then fail on _module.Config.
        /// </summary>
        private readonly Module _module;
        private IContainer components;

	    /// <summary>
	    /// Keyed by element Id; Add throws if the configuration repeats an Id.
	    /// </summary>
	    private readonly Dictionary<string, ElementUI> _elementHook = new Dictionary<string, ElementUI>();

        private Panel _panelElements;
        private Label _labelUnit;
	    /// <summary>
	    /// Held false during Reset and FillData, so that CheckedChanged and ValueChanged events
	    /// raised by setting controls do not push a half-built summary.
	    /// </summary>
	    private bool _processData = true;
        private Panel _panelUnits;
        private RadioButton _unit2;
        private RadioButton _unit1;

		#endregion

		#region Constructors

		public ModuleUI(Module module) : this()
		{
        	_module = module;
        }

		public ModuleUI()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Returns null for an unknown id instead of throwing.
		/// </summary>
		internal ElementUI GetGUIElement(string id)
		{
			if (!_elementHook.ContainsKey(id)) return null;
			return _elementHook[id];
		}

        #endregion

        #region Events

        protected override void OnLoad(EventArgs e)
        {
            // Localized texts are applied only while the application instance exists; otherwise
            // the designer defaults stay.
            if (EvmeVioApplication.Instance != null)
            {
                _labelUnit.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Einheit");
                _unit1.Text = GlobalizationManager.Instance.GetUIString(GetType(), "g/dl");
                _unit2.Text = GlobalizationManager.Instance.GetUIString(GetType(), "mmol/l");
            }

            base.OnLoad(e);
        }


        #endregion

        #region Overrides of UserControl

        public override bool Reset(string id, ModuleInfo info)
        {
            // Setting _unit1.Checked can fire CheckedChanged, which already calls ChangedUnit. The
            // flag keeps that and the explicit call from refreshing the summary.
            _processData = false;
            InitializeElements();
            _unit1.Checked = true;
            // Called explicitly because no CheckedChanged event fires if _unit1 was already
            // checked, and the fresh rows would then keep their own default unit.
            ChangedUnit();
            _processData = true;
            return base.Reset(id, info);
        }

        #endregion

        #region Private Methods

        private void InitializeElements()
    	{
    		// When the unit selector is hidden, the element panel moves up into its place.
    		if(_module.Config.ShowConfiguration)
    		{
    			_panelUnits.Visible = true;
				_labelUnit.Visible = true;
    			_panelElements.Top = _panelUnits.Bottom + 5;
    		}
    		else
    		{
    			_panelUnits.Visible = false;
				_labelUnit.Visible = false;
    			_panelElements.Top = _panelUnits.Top;
    		}

    		// The hook map is cleared as well below, so it never points at discarded rows.
    		_panelElements.Controls.ClearAndDispose();

			int top = 0;
			// Counts only test rows, so headers do not disturb the striping. Rows 0, 1, 2 get
			// Background, GrayLightLight, Background.
			int letter = 0;
			_elementHook.Clear();
			foreach (BlutbildElement element in _module.Config.Elements)
			{
                if (element is BlutbildModuleElement)
                {
                    ElementUI gui = new ElementUI((BlutbildModuleElement)element);
                    if (gui != null)
                    {
                        gui.ValueChanged += gui_ValueChanged;
                        _panelElements.Controls.Add(gui);
                        // Test rows stack with no gap. A header adds 6 px above itself and takes
                        // 20 px, so it advances top by 26.
                        gui.Top = top;
                        top += gui.Height;
                        gui.Left = 0;
                        gui.Enter += gui_Enter;
                        gui.Leave += gui_Leave;
                        ((Control)gui).Width = _panelElements.Width;
                        ((Control)gui).BackColor = (letter % 2) == 1 ? GUITools.GetColor(EvmeVioColors.GrayLightLight) : GUITools.GetColor(EvmeVioColors.Background);
                        gui.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        _elementHook.Add(element.Id, gui);
                        letter++;
                    }
                }
                else
                {
                    ContentGroupBox group = new ContentGroupBox();
                    _panelElements.Controls.Add(group);
                    group.Text = element.DisplayName;
                    group.Font = this.Font;
                    group.Top = top + 6;
                    group.Height = 20;
                    top += group.Height + 6;
                    group.Left = 0;
                    group.Width = _panelElements.Width;
                    group.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                    group.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                }
			}
		    // Leaves a 10 px margin. The resize fires _panelElements_Resize, which grows the whole
		    // control.
		    _panelElements.Height = top + 10;
        }

        #endregion

        #region Events

		/// <summary>
		/// Child focus changes are forwarded so the control reports focus as a whole.
		/// </summary>
		private void gui_Leave(object sender, EventArgs e)
		{
			OnLostFocus(e);
		}

		private void gui_Enter(object sender, EventArgs e)
		{
			OnGotFocus(e);
		}

		public override bool FocusFirstElement()
		{
			Focus();
			return base.FocusFirstElement();
		}

        /// <summary>
        /// Typing refreshes the summary from the rows, except while data is being loaded.
        /// </summary>
        private void gui_ValueChanged(object sender, EventArgs e)
        {
            if(_processData) RefreshSummary(CreateSummaryString());
        }


        protected override void OnEnter(EventArgs e)
        {
            OnGotFocus(e);
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            OnLostFocus(e);
            base.OnLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            OnGotFocus(e);
            base.OnClick(e);
        }

        private void _panelElements_Resize(object sender, EventArgs e)
        {
            // The control height follows the panel, with a 10 px bottom margin.
            Height = _panelElements.Top + _panelElements.Height + 10;
        }

        /// <summary>
        /// Switching units changes Checked on both radio buttons, so SetUnit may run twice per
        /// switch; the result is the same either way.
        /// </summary>
        private void _unit1_CheckedChanged(object sender, EventArgs e)
        {
            ChangedUnit();
        }

        private void _unit2_CheckedChanged(object sender, EventArgs e)
        {
            ChangedUnit();
        }

        private void ChangedUnit()
        {
            // _unit2 checked means SIBase; anything else means GermanStandard.
            int newUnit = (_unit2.Checked) ? (int)UnitConfiguration.SIBase : (int)UnitConfiguration.GermanStandard;
            SetUnit(newUnit);
        }

        private void SetUnit(int unit)
        {
            foreach (string id in _elementHook.Keys)
            {
                _elementHook[id].SetUnit(unit);
            }
            if (_processData) RefreshSummary(CreateSummaryString());
        }

        /// <summary>
        /// A null text, used when nothing was entered, is passed through unchanged.
        /// </summary>
        private void RefreshSummary(string text)
        {
            if (_processData && EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
            {
                EvmeVioUI.Instance.SummaryController.SetValue(_module.Config.SummaryId, text);
            }
        }


        /// <summary>
        /// Builds the summary from stored records rather than from the rows. The unit comes from
        /// the first record of the matching set, and records with value -1 are skipped.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            string summary = "";
            if (datasets != null)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    // A set matches when its data type equals the type of a freshly created data
                    // object.
                    if (set.DataType == ((AbstractModule)_module).CreateDataObject().GetType() && set.DataSet != null)
                    {
                        string unit = "";
                        if(set.DataSet.Count > 0)
                    	{
	                        if (((ModuleData)set.DataSet[0]).CurrentUnit == (int)UnitConfiguration.GermanStandard)
	                        {
	                            unit = GlobalizationManager.Instance.GetUIString(GetType(), "g/dl");
	                        }
	                        else
	                        {
	                            unit = GlobalizationManager.Instance.GetUIString(GetType(), "mmol/l");
	                        }
	                    }

                        foreach (ModuleData data in set.DataSet)
                        {
                            if (data.Value != -1)
                			{
		                        foreach (BlutbildElement element in _module.Config.Elements)
		                        {
		                            if(element.Id == data.TestId)
		                            {
		                                BlutbildModuleElement modelement = element as BlutbildModuleElement;
		                                if (modelement != null)
		                                {
		                                    // The element's own unit wins. Otherwise, when the
		                                    // chosen unit is the localized g/dl and the element is
		                                    // Milli, an "m" is prefixed, giving "mg/dl".
		                                    summary += modelement.DisplayName + ": " + data.Value +" " + (modelement.Unit == null ? (unit == GlobalizationManager.Instance.GetUIString(GetType(), "g/dl") && modelement.Milli ? ("m" + unit) : unit) : modelement.Unit) + ", \r\n";
		                                }
		                            }
		                        }
                			}
                        }
                    }
                }
            }
            if (summary == string.Empty)
            {
                summary = null;
            }
            else
            {
                // Strips the final ", \r\n", which is 4 characters: "A: 14 g/dl, \r\n" becomes "A:
                // 14 g/dl".
                summary = summary.Substring(0, summary.Length - 4);
            }
            RefreshSummary(summary);
            return base.PrepareData(datasets);
        }

        /// <summary>
        /// Same format as PrepareData, but read from the rows' current values. The order follows
        /// the dictionary's key order, and null is returned when no row holds a value.
        /// </summary>
        private string CreateSummaryString()
        {
            string summary = "";
            if (_elementHook != null)
            {
                foreach (string id in _elementHook.Keys)
                {
                    ElementUI gui = _elementHook[id];
                    if (gui.CurrentValue != -1)
                    {
                        summary += gui.DisplayName + ": " + gui.CurrentValue + " " + gui.Unit + ", \n\r";
                    }
                }
            }
            if (summary != string.Empty)
            {
                // The separator ", \n\r" is also 4 characters long, so exactly one separator is
                // cut.
                summary = summary.Substring(0, summary.Length - 4);
            }
            else
            {
                summary = null;
            }
            return summary;
        }

        public override bool CheckDataValid()
        {
            bool valid = true;
            foreach (string id in _elementHook.Keys)
            {
                // Unlike &&, &= still runs CheckData on every row after the first failure, so each
                // row can show its own error.
                valid &= _elementHook[id].CheckData();
            }
            return valid;
        }


        /// <summary>
        /// Setting a radio button here raises CheckedChanged and applies that unit to all rows.
        /// Each record's own SetUnit below then overrides it for its row. Records whose TestId has
        /// no row are ignored.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _processData = false;
            if (datasets != null)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    if (set.DataType == ((AbstractModule)_module).CreateDataObject().GetType() && set.DataSet != null)
                    {
                        if (set.DataSet.Count > 0)
                    	{
                        	if (((ModuleData)set.DataSet[0]).CurrentUnit == (int)UnitConfiguration.GermanStandard)
                        	{
                            	_unit1.Checked = true;
                        	}
                        	else
                        	{
                            	_unit2.Checked = true;
                        	}
                    	}

                        foreach (ModuleData data in set.DataSet)
                        {
                            if (_elementHook.ContainsKey(data.TestId))
                            {
                                ElementUI gui = _elementHook[data.TestId];
                                gui.SetUnit(data.CurrentUnit);
                                gui.CurrentValue = data.Value;
                                gui.ScaleValue = data.ScaleValue;
                            }
                        }
                    }
                }
            }
            _processData = true;
            return base.FillData(datasets);
        }

        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    if (set.DataType == ((AbstractModule)_module).CreateDataObject().GetType() && set.DataSet != null)
                    {
                        // Replaces the set's contents. Every row produces a new record with a
                        // fresh InternalId, even when its value is -1.
                        set.DataSet.Clear();
                        foreach (string key in _elementHook.Keys)
                        {
                            ElementUI gui = _elementHook[key];
                            ModuleData current = (ModuleData)_module.CreateDataObject();
                            current.InternalId = ApplicationHelperTools.CreateId();
                            current.TestId = key;
                            current.CurrentUnit = gui.UnitType;
                            current.Value = gui.CurrentValue;
                            current.ScaleValue = gui.ScaleValue;
                            set.DataSet.Add(current);
                        }
                    }
                }
            }
            return base.CollectData(datasets);
        }

        #endregion

        /// <summary>
        /// Disposes only the designer components container, then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._panelElements = new System.Windows.Forms.Panel();
            this._labelUnit = new System.Windows.Forms.Label();
            this._panelUnits = new System.Windows.Forms.Panel();
            this._unit2 = new System.Windows.Forms.RadioButton();
            this._unit1 = new System.Windows.Forms.RadioButton();
            this._panelUnits.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelElements
            // 
            this._panelElements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this._panelElements.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._panelElements.Location = new System.Drawing.Point(50, 65);
            this._panelElements.Name = "_panelElements";
            this._panelElements.Size = new System.Drawing.Size(581, 172);
            this._panelElements.TabIndex = 2;
            this._panelElements.Resize += new System.EventHandler(this._panelElements_Resize);
            // 
            // _labelUnit
            // 
            this._labelUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this._labelUnit.AutoSize = true;
            this._labelUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelUnit.Location = new System.Drawing.Point(47, 38);
            this._labelUnit.Name = "_labelUnit";
            this._labelUnit.Size = new System.Drawing.Size(43, 13);
            this._labelUnit.TabIndex = 3;
            this._labelUnit.Text = "Einheit:";
            // 
            // _panelUnits
            // 
            this._panelUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this._panelUnits.Controls.Add(this._unit2);
            this._panelUnits.Controls.Add(this._unit1);
            this._panelUnits.Location = new System.Drawing.Point(106, 35);
            this._panelUnits.Name = "_panelUnits";
            this._panelUnits.Size = new System.Drawing.Size(386, 25);
            this._panelUnits.TabIndex = 4;
            // 
            // _unit2
            // 
            this._unit2.AutoSize = true;
            this._unit2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._unit2.Location = new System.Drawing.Point(84, 1);
            this._unit2.Name = "_unit2";
            this._unit2.Size = new System.Drawing.Size(55, 17);
            this._unit2.TabIndex = 1;
            this._unit2.TabStop = true;
            this._unit2.Text = "mmol/l";
            this._unit2.UseVisualStyleBackColor = true;
            this._unit2.CheckedChanged += new System.EventHandler(this._unit2_CheckedChanged);
            this._unit2.Enter += new System.EventHandler(this.gui_Enter);
            this._unit2.Leave += new System.EventHandler(this.gui_Leave);
            // 
            // _unit1
            // 
            this._unit1.AutoSize = true;
            this._unit1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._unit1.Location = new System.Drawing.Point(14, 1);
            this._unit1.Name = "_unit1";
            this._unit1.Size = new System.Drawing.Size(43, 17);
            this._unit1.TabIndex = 0;
            this._unit1.TabStop = true;
            this._unit1.Text = "g/dl";
            this._unit1.UseVisualStyleBackColor = true;
            this._unit1.CheckedChanged += new System.EventHandler(this._unit1_CheckedChanged);
            this._unit1.Enter += new System.EventHandler(this.gui_Enter);
            this._unit1.Leave += new System.EventHandler(this.gui_Leave);
            // 
            // ModuleUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._panelUnits);
            this.Controls.Add(this._labelUnit);
            this.Controls.Add(this._panelElements);
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 240);
            this.Controls.SetChildIndex(this._panelElements, 0);
            this.Controls.SetChildIndex(this._labelUnit, 0);
            this.Controls.SetChildIndex(this._panelUnits, 0);
            this._panelUnits.ResumeLayout(false);
            this._panelUnits.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
	}
}
