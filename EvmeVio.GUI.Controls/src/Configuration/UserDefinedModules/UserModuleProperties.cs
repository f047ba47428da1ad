/*
 * Lets a user edit the settings of one user-defined module, and provides a configuration entry for
 * user-defined modules. The constructor fills the value-type list. OnLoad fills the test-position
 * list from those groups of the "default" display structure that allow user-defined modules.
 * Assigning Data copies the object's values into the controls while throwChangeEvents is off.
 * After that, each TextChanged or SelectedIndexChanged handler writes its control's value straight
 * back into that same object, and name edits also raise DisplayNameChanged. Data can be assigned
 * before or after OnLoad runs, so both paths choose or keep the preferred group on their own.
 * UserModulesConfiguration returns a UserModuleConfigControl only when the content level is above
 * 1.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using log4net;
using EvmeVio.Application;
using System.Linq;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.GUI.Controls.Configuration.UserDefinedModules
{
    using Tools = EvmeVio.Localization.Tools;
    /// <summary>
    /// Editor for one user-defined module. Edits are written straight into the bound
    /// ModuleConfigurationObject, which is never null after construction or assignment.
    /// </summary>
    public class UserModuleProperties : UserControl
    {
        /// <summary>
        /// Raised only after a user edit of the name box. Assigning Data sets the name while
        /// throwChangeEvents is false, so it does not raise this event.
        /// </summary>
        public event EventHandler DisplayNameChanged;

        /// <summary>
        /// Until Data is assigned, edits go into this default object. The constructor's type
        /// selection already writes into it.
        /// </summary>
        private ModuleConfigurationObject _data = new ModuleConfigurationObject();
        /// <summary>
        /// False while the Data setter fills the controls, so that loading values does not write
        /// them back into the object being loaded.
        /// </summary>
        private bool throwChangeEvents = true;

        private IContainer components;
        private OskTextBox _textName;
        private OskTextBox _textDescription;
        private ComboBox _comboType;
        private OskTextBox _textUnit;
        private OskTextBox _textMin;
        private OskTextBox _textMax;
        private Label _labelName;
        private Label _labelDescription;
        private Label _labelType;
        private Label _labelUnit;
        private Label _labelMin;
        private Label _labelMax;
        private Label _labelTestPosition;
        private ComboBox _comboTestPosition;

        public UserModuleProperties()
        {
            InitializeComponent();

            // One entry per enum member. The item carries the enum value, and the handlers cast
            // DataObject back to UserModuleValueType.
            foreach (object type in UserModuleValueType.GetValues(typeof(UserModuleValueType)))
            {
                _comboType.Items.Add(new SimpleTextListItem(Tools.GetLocalizedSystemString(type.ToString(), "UserModuleValueTypeEnum_") , type));
            }

            // Setting the index raises SelectedIndexChanged, which writes the first type into the
            // default _data object.
            _comboType.SelectedIndex = 0;

            // Replaces the fixed label texts set in InitializeComponent with localized strings.
            _labelName.Text = Localization.Application.UserDefinedModule_LabelName;
            _labelDescription.Text = Localization.Application.UserDefinedModule_LabelDescription;
            _labelType.Text = Localization.Application.UserDefinedModule_LabelType;
            _labelUnit.Text = Localization.Application.UserDefinedModule_LabelUnit;
            _labelMin.Text = Localization.Application.UserDefinedModule_LabelMinValue;
            _labelMax.Text = Localization.Application.UserDefinedModule_LabelMaxValue;
            _labelTestPosition.Text = Localization.Application.UserDefinedModule_LabelTestPosition;
        }

        /// <summary>
        /// Fills the test-position list once the control loads. Any exception is logged and is not
        /// passed on.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // The designer and a missing application instance leave the test position list
                // empty.
                if (DesignMode)
                    return;

                if (EvmeVioApplication.Instance == null)
                    return;

                // First throws when no "default" structure exists. The catch below logs it and the
                // list stays empty.
                _comboTestPosition.Items.AddRange(EvmeVioApplication.Instance.Modules.GetAvailableDisplayStructures()
                    .First(s => s.Id == "default")
                    .Groups.Where(g => g.AllowUserDefinedModules)
                    .Cast<object>().ToArray());
                // Read before the next step on purpose. Setting SelectedIndex to 0 with
                // throwChangeEvents true runs the selection handler, which overwrites the stored
                // group with the first item's id.
                string storedGroup = _data.DescriptionFile.Info.PreferredStructureGroup;
                // This throws when no group allows user-defined modules, and that is logged as
                // well.
                _comboTestPosition.SelectedIndex = 0;
                // A group stored before the list was filled is kept and shown when offered.
                if (!string.IsNullOrEmpty(storedGroup))
                {
                    // Puts back the id that the index-0 selection just overwrote. If no item
                    // matches, the object keeps this id while the list shows the first entry. With
                    // no stored group, the first item's id remains.
                    _data.DescriptionFile.Info.PreferredStructureGroup = storedGroup;
                    for (int i = 0; i < _comboTestPosition.Items.Count; i++)
                    {
                        // The cast holds because OnLoad fills the list only with
                        // ModuleStructureGroup items.
                        if (((ModuleStructureGroup)_comboTestPosition.Items[i]).Id == storedGroup)
                        {
                            _comboTestPosition.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the message together with the full exception.
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }

            // Runs even after a logged failure, so Load handlers still fire.
            base.OnLoad(e);
        }

        /// <summary>
        /// Also runs during construction and during Data assignment, because it does not check
        /// throwChangeEvents.
        /// </summary>
        private void _comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Used when nothing is selected. For example, if the Data setter finds no matching
            // item, SelectedItem becomes null and this handler writes Double into the object.
            UserModuleValueType type = UserModuleValueType.Double;

            if (_comboType.SelectedIndex >= 0 && _comboType.SelectedItem != null)
            {
                type = (UserModuleValueType)((SimpleTextListItem)_comboType.SelectedItem).DataObject;
            }

            // Unit, minimum and maximum apply only to numeric types, so they are disabled for any
            // other type.
            _textMax.Enabled = _textMin.Enabled = _textUnit.Enabled = type == UserModuleValueType.Double || type == UserModuleValueType.Integer;

            // This handler has no throwChangeEvents check, so selecting a type while loading also
            // writes it to _data.
            if (_data != null)
            {
                _data.Content.UIConfiguration.ValueType = type;
            }
        }

        /// <summary>
        /// The getter may fill in a missing group. The setter loads the controls from the object
        /// without writing the values back into it.
        /// </summary>
        public ModuleConfigurationObject Data
        {
            get
            {
                // A module saved before the list was filled gets the first allowed group. When the
                // list is empty the value stays null.
                if (_data.DescriptionFile.Info.PreferredStructureGroup == null && _comboTestPosition.Items.Count > 0)
                {
                    _data.DescriptionFile.Info.PreferredStructureGroup = ((ModuleStructureGroup)_comboTestPosition.Items[0]).Id;
                }
                return _data;
            }
            set
            {
                _data = value;
                // Assigning null swaps in an empty object and leaves the controls showing the
                // previous values.
                if (_data == null)
                {
                    _data = new ModuleConfigurationObject();
                    return;
                }


                // Turns off the text and test-position handlers so that filling the controls does
                // not copy values back. It is turned on again at the end of the setter.
                throwChangeEvents = false;

                // If no item matches, SelectedItem becomes null and the type combo shows nothing.
                _comboType.SelectedItem = _comboType.Items.Cast<SimpleTextListItem>().FirstOrDefault(i => (UserModuleValueType)i.DataObject == _data.Content.UIConfiguration.ValueType);

                if (string.IsNullOrEmpty(_data.DescriptionFile.Info.PreferredStructureGroup))
                {
                    // When the list is still empty the group is left unset.
                    if (_comboTestPosition.Items.Count > 0)
                    {
                        // With the handlers off, this selection writes nothing, so the next line
                        // stores the id itself.
                        _comboTestPosition.SelectedIndex = 0;
                        _data.DescriptionFile.Info.PreferredStructureGroup = ((ModuleStructureGroup)_comboTestPosition.SelectedItem).Id;
                    }
                }
                else
                {
                    // Selects the entry whose id matches the stored group. The handler stays
                    // silent, so the stored id is not changed.
                    for(int i = 0; i < _comboTestPosition.Items.Count; i++)
                    {
                        if(((ModuleStructureGroup)_comboTestPosition.Items[i]).Id == _data.DescriptionFile.Info.PreferredStructureGroup)
                        {
                            _comboTestPosition.SelectedIndex = i;
                            break;
                        }
                    }

                    // A stored group that is no longer offered falls back to the first entry on
                    // screen. The stored id is left unchanged.
                    if(_comboTestPosition.SelectedIndex < 0 && _comboTestPosition.Items.Count > 0)
                    {
                        _comboTestPosition.SelectedIndex = 0;
                    }
                }
                
                // double.MaxValue and double.MinValue mean no limit and are shown as an empty box.
                // Values are written invariantly, for example 2.5, not "2,5".
                _textMax.Text = _data.Content.UIConfiguration.MaxValue == double.MaxValue ? string.Empty : _data.Content.UIConfiguration.MaxValue.ToString(CultureInfo.InvariantCulture);
                _textMin.Text = _data.Content.UIConfiguration.MinValue == double.MinValue ? string.Empty : _data.Content.UIConfiguration.MinValue.ToString(CultureInfo.InvariantCulture);
                // Unit and description are copied as they are. Setting a TextBox's Text to null
                // shows an empty box.
                _textUnit.Text = _data.Content.UIConfiguration.Unit;
                _textDescription.Text = _data.Content.UIConfiguration.Description;
                // Name is set last, after the other fields.
                _textName.Text = _data.Content.UIConfiguration.Name;

                throwChangeEvents = true;
            }
        }

        /// <summary>
        /// Runs on every keystroke, so DisplayNameChanged can fire many times while the user types
        /// one name.
        /// </summary>
        private void _textName_TextChanged(object sender, EventArgs e)
        {
            if (!throwChangeEvents)
                return;

            // The typed name is written as both the UI name and the display name, then listeners
            // are told so they can relabel.
            _data.Content.UIConfiguration.Name = _data.DescriptionFile.Info.DisplayName = _textName.Text;

            if(DisplayNameChanged != null)
            {
                DisplayNameChanged(this, EventArgs.Empty);
            }
        }

        private void _textDescription_TextChanged(object sender, EventArgs e)
        {
            if (!throwChangeEvents)
                return;

            // Written to both the UI configuration and the description file info, like the name.
            _data.Content.UIConfiguration.Description = _data.DescriptionFile.Info.Description = _textDescription.Text;
        }

        private void _textUnit_TextChanged(object sender, EventArgs e)
        {
            if (!throwChangeEvents)
                return;

            // Only the UI configuration holds the unit. The description file info is not updated
            // here.
            _data.Content.UIConfiguration.Unit = _textUnit.Text;
        }

        private void _textMin_TextChanged(object sender, EventArgs e)
        {
            if (!throwChangeEvents)
                return;

            // An empty box clears the limit back to the double.MinValue sentinel.
            if(_textMin.Text == string.Empty)
            {
                _data.Content.UIConfiguration.MinValue = double.MinValue;
                return;
            }

            double val;

            // Invariant text, as the setter writes it, is tried first, then the current culture.
            // Unparsable input means no limit.
            _data.Content.UIConfiguration.MinValue = double.TryParse(_textMin.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out val) || double.TryParse(_textMin.Text, out val) ?
                val :
                double.MinValue;
        }

        /// <summary>
        /// Works like the minimum handler, with double.MaxValue as the no-limit value. Empty or
        /// unparsable text is saved as that value, so it shows as an empty box the next time Data
        /// is assigned.
        /// </summary>
        private void _textMax_TextChanged(object sender, EventArgs e)
        {
            if (!throwChangeEvents)
                return;

            if (_textMax.Text == string.Empty)
            {
                _data.Content.UIConfiguration.MaxValue = double.MaxValue;
                return;
            }

            double val;

            _data.Content.UIConfiguration.MaxValue = double.TryParse(_textMax.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out val) || double.TryParse(_textMax.Text, out val) ?
                val :
                double.MaxValue;
        }

        private void _comboTestPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!throwChangeEvents)
                return;

            // SelectedItem is null when SelectedIndex is -1.
            var sel = (ModuleStructureGroup)_comboTestPosition.SelectedItem;
            // A null selection keeps the previous group.
            if (sel == null)
                return;

            _data.DescriptionFile.Info.PreferredStructureGroup = sel.Id;
        }

        /// <summary>
        /// Disposes the designer container when there is one, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The event handlers are attached here, before the constructor selects the first type, so
        /// that selection already runs _comboType_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this._comboType = new System.Windows.Forms.ComboBox();
            this._labelName = new System.Windows.Forms.Label();
            this._labelDescription = new System.Windows.Forms.Label();
            this._labelType = new System.Windows.Forms.Label();
            this._labelUnit = new System.Windows.Forms.Label();
            this._labelMin = new System.Windows.Forms.Label();
            this._labelMax = new System.Windows.Forms.Label();
            this._labelTestPosition = new System.Windows.Forms.Label();
            this._comboTestPosition = new System.Windows.Forms.ComboBox();
            this._textMax = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textMin = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textUnit = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textDescription = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._textName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // _comboType
            // 
            this._comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._comboType.FormattingEnabled = true;
            this._comboType.Location = new System.Drawing.Point(160, 70);
            this._comboType.Name = "_comboType";
            this._comboType.Size = new System.Drawing.Size(210, 24);
            this._comboType.TabIndex = 3;
            this._comboType.SelectedIndexChanged += new System.EventHandler(this._comboType_SelectedIndexChanged);
            // 
            // _labelName
            // 
            this._labelName.Location = new System.Drawing.Point(30, 110);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new System.Drawing.Size(120, 23);
            this._labelName.TabIndex = 7;
            this._labelName.Text = "Name:";
            this._labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelDescription
            // 
            this._labelDescription.Location = new System.Drawing.Point(30, 150);
            this._labelDescription.Name = "_labelDescription";
            this._labelDescription.Size = new System.Drawing.Size(120, 23);
            this._labelDescription.TabIndex = 8;
            this._labelDescription.Text = "Beschreibung:";
            this._labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelType
            // 
            this._labelType.Location = new System.Drawing.Point(30, 70);
            this._labelType.Name = "_labelType";
            this._labelType.Size = new System.Drawing.Size(120, 23);
            this._labelType.TabIndex = 9;
            this._labelType.Text = "Wertetyp:";
            this._labelType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelUnit
            // 
            this._labelUnit.Location = new System.Drawing.Point(30, 270);
            this._labelUnit.Name = "_labelUnit";
            this._labelUnit.Size = new System.Drawing.Size(120, 23);
            this._labelUnit.TabIndex = 10;
            this._labelUnit.Text = "Einheit:";
            this._labelUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelMin
            // 
            this._labelMin.Location = new System.Drawing.Point(30, 310);
            this._labelMin.Name = "_labelMin";
            this._labelMin.Size = new System.Drawing.Size(120, 23);
            this._labelMin.TabIndex = 11;
            this._labelMin.Text = "Minimum:";
            this._labelMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelMax
            // 
            this._labelMax.Location = new System.Drawing.Point(30, 350);
            this._labelMax.Name = "_labelMax";
            this._labelMax.Size = new System.Drawing.Size(120, 23);
            this._labelMax.TabIndex = 12;
            this._labelMax.Text = "Maximum:";
            this._labelMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelTestPosition
            // 
            this._labelTestPosition.Location = new System.Drawing.Point(30, 30);
            this._labelTestPosition.Name = "_labelTestPosition";
            this._labelTestPosition.Size = new System.Drawing.Size(120, 23);
            this._labelTestPosition.TabIndex = 14;
            this._labelTestPosition.Text = "Testart:";
            this._labelTestPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _comboTestPosition
            // 
            this._comboTestPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboTestPosition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._comboTestPosition.FormattingEnabled = true;
            this._comboTestPosition.Location = new System.Drawing.Point(160, 30);
            this._comboTestPosition.Name = "_comboTestPosition";
            this._comboTestPosition.Size = new System.Drawing.Size(210, 24);
            this._comboTestPosition.TabIndex = 13;
            this._comboTestPosition.SelectedIndexChanged += new System.EventHandler(this._comboTestPosition_SelectedIndexChanged);
            // 
            // _textMax
            // 
            this._textMax.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textMax.Location = new System.Drawing.Point(160, 350);
            this._textMax.Name = "_textMax";
            this._textMax.Size = new System.Drawing.Size(210, 23);
            this._textMax.TabIndex = 6;
            this._textMax.TextChanged += new System.EventHandler(this._textMax_TextChanged);
            // 
            // _textMin
            // 
            this._textMin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textMin.Location = new System.Drawing.Point(160, 310);
            this._textMin.Name = "_textMin";
            this._textMin.Size = new System.Drawing.Size(210, 23);
            this._textMin.TabIndex = 5;
            this._textMin.TextChanged += new System.EventHandler(this._textMin_TextChanged);
            // 
            // _textUnit
            // 
            this._textUnit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textUnit.Location = new System.Drawing.Point(160, 270);
            this._textUnit.Name = "_textUnit";
            this._textUnit.Size = new System.Drawing.Size(210, 23);
            this._textUnit.TabIndex = 4;
            this._textUnit.TextChanged += new System.EventHandler(this._textUnit_TextChanged);
            // 
            // _textDescription
            // 
            this._textDescription.AcceptsReturn = true;
            this._textDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textDescription.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textDescription.Location = new System.Drawing.Point(160, 150);
            this._textDescription.Multiline = true;
            this._textDescription.Name = "_textDescription";
            this._textDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textDescription.Size = new System.Drawing.Size(570, 100);
            this._textDescription.TabIndex = 1;
            this._textDescription.TextChanged += new System.EventHandler(this._textDescription_TextChanged);
            // 
            // _textName
            // 
            this._textName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textName.Location = new System.Drawing.Point(160, 110);
            this._textName.Name = "_textName";
            this._textName.Size = new System.Drawing.Size(570, 23);
            this._textName.TabIndex = 0;
            this._textName.TextChanged += new System.EventHandler(this._textName_TextChanged);
            // 
            // UserModuleProperties
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelTestPosition);
            this.Controls.Add(this._comboTestPosition);
            this.Controls.Add(this._labelMax);
            this.Controls.Add(this._labelMin);
            this.Controls.Add(this._labelUnit);
            this.Controls.Add(this._labelType);
            this.Controls.Add(this._labelDescription);
            this.Controls.Add(this._labelName);
            this.Controls.Add(this._textMax);
            this.Controls.Add(this._textMin);
            this.Controls.Add(this._textUnit);
            this.Controls.Add(this._comboType);
            this.Controls.Add(this._textDescription);
            this.Controls.Add(this._textName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UserModuleProperties";
            this.Size = new System.Drawing.Size(765, 458);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }


    /// <summary>
    /// Presents user-defined modules as one configuration entry, with a fixed id and a localized
    /// title.
    /// </summary>
    public class UserModulesConfiguration : IUserConfigurable
    {
        #region IUserConfigurable Members

        public string DisplayName
        {
            get { return Localization.Application.UserDefinedModules_Headline; }
        }

        public string Id
        {
            get { return "UserDefinedModules"; }
        }

        public UserConfigurationControl CreateControl()
        {
            // The page is created only for content level 2 and above. Below that null is returned.
            if (EvmeVioApplication.Instance.UserManager.ContentLevel > 1)
                return new UserModuleConfigControl();
            else
                return null;
        }

        /// <summary>
        /// The config argument is not used. The only effect is the confirmation prompt.
        /// </summary>
        public void RefreshConfiguration(string config)
        {
            // Changes only take effect after a restart, so this just asks the user to confirm.
            EvmeVioUI.Instance.ShowConfirm(Localization.Application.UserDefinedModules_RestartMessage);
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        #endregion
    }
}
