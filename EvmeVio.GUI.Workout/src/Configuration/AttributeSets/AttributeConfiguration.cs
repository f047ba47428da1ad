/*
 * Edits one attribute row: a name text box plus a drop-down of ExerciseDataType values with
 * localized labels. The AttributeConfig setter loads a SetAttributeConfiguration while _action is
 * false, so the combo's change handler only records the index. User changes raise
 * SelectedTypeChanged instead, where a subscriber can refuse the change through
 * SelectedTypeEventArgs.Ok, and the handler then restores _lastSelectedIndex via ResetLastIndex.
 * The name box is enabled only while an entry above index 0 is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Workout.Configuration.AttributeSets
{
	public partial class AttributeConfiguration : UserControl
	{
	    public event EventHandler SelectedTypeChanged;

		public AttributeConfiguration()
		{
			InitializeComponent();

            if (Application.EvmeVioApplication.Instance != null) { // Workaround: Designer-Fehler werden unterdrückt
                _comboType.Items.Clear();
                // Items follow the enum's declared order, each holding its enum value; the label
                // is looked up under "attributes." plus the lower-case name, and the value named
                // titel is left out.
                foreach (int type in Enum.GetValues(typeof(ExerciseDataType)))
                {
                    string typeName = ((ExerciseDataType)type).ToString().ToLower();
                    if (typeName == "titel")
                        continue;
                    _comboType.Items.Add(new SimpleTextListItem(GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "attributes." + typeName), (ExerciseDataType)type));
                }
            }
		}

	    private SetAttributeConfiguration _attrConfig;

        internal bool IsLocked { get; private set; }

		internal string AttributeName
		{
			get
			{
				return _tbName.Text;
			}
		}

		/// <summary>
		/// Index 0 counts as empty, as does no selection (-1).
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				return _comboType.SelectedIndex <= 0;
			}
		}

		/// <summary>
		/// Needs a selected item; with none, SelectedItem is null and GetObject cannot be called on
		/// it.
		/// </summary>
		internal ExerciseDataType AttributeType
		{
			get
			{
				return ((SimpleTextListItem)_comboType.SelectedItem).GetObject<ExerciseDataType>();
			}
		}

        /// <summary>
        /// _action false marks selection changes made by code, so ComboTypeSelectedIndexChanged
        /// skips the event; _lastSelectedIndex is the index to fall back to when a change is
        /// refused.
        /// </summary>
        private bool _action = true;
        private int _lastSelectedIndex = -1;

        internal SetAttributeConfiguration AttributeConfig
        {
            get
            {
                return _attrConfig;
            }
            set
            {
                _action = false;
                _attrConfig = value;
                if (_attrConfig != null)
                {

                    _tbName.Text = _attrConfig.GlobalizedName;
                    IsLocked = _attrConfig.Locked;
                    // typeName only feeds the log message; when no label exists for the type, the
                    // Custom label is used instead.
                    var typeName = GetTypeName(_attrConfig.Type) ?? GetTypeName(ExerciseDataType.Custom);
                    var found = false;
                    for (var i = 0; i < _comboType.Items.Count; i++)
                    {
                        if ((_comboType.Items[i] as SimpleTextListItem).GetObject<ExerciseDataType>() == _attrConfig.Type)
                        {
                            found = true;
                            _comboType.SelectedIndex = i;
                            break;
                        }
                    }
                    // When no item holds the type, the combo keeps its previous selection and only
                    // an error is logged.
                    if (!found)
                    {
                        var logger = LogManager.GetLogger(typeof(AttributeConfiguration));
                        logger.Error("Could not map AttributeConfiguration. The requested ExerciseDataType " + typeName + " could not be mapped.");
                    }
                }
                // With a null value, IsLocked keeps its earlier value and only the combo's enabled
                // state is reapplied.
                _comboType.Enabled = !this.IsLocked;
                _action = true;
            }
        }

	    private static string GetTypeName(ExerciseDataType type)
	    {
            return EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "attributes." + type.ToString().ToLower());
	    }

		public bool Readonly
		{
			set
			{
				this._comboType.Enabled = !value;
				this._tbName.Enabled = !value;
			}
		}

		private void ComboTypeSelectedIndexChanged(object sender, EventArgs e)
		{
		    if (_action)
		    {
		        var args = new SelectedTypeEventArgs();
		        // Args.Ok starts true, so without subscribers every change is accepted.
		        if (SelectedTypeChanged != null) {
		            SelectedTypeChanged(this, args);
		        }
                if (args.Ok)
				{
                    _lastSelectedIndex = _comboType.SelectedIndex;
                    if (this._lastSelectedIndex == 0)
                    {
                        _tbName.Text = "";
                    }
                    else
                    {
                        if (this._tbName.Text == string.Empty)
                        {
                            this._tbName.Text = _comboType.SelectedItem.ToString();
                        }
                        this._tbName.Focus();
                    }
				}
				else
				{
                    // Refused: for example, last index 2, the user picks 3, a subscriber sets Ok
                    // false, and the combo returns to 2 without raising the event again.
                    ResetLastIndex();
				}
		    } else {
		        _lastSelectedIndex = _comboType.SelectedIndex;
		    }
		    // Runs on both paths, so after each selection change this decides the name box's
		    // enabled state regardless of Readonly.
		    _tbName.Enabled = _comboType.SelectedIndex > 0;
		}

	    /// <summary>
	    /// Setting SelectedIndex re-enters the handler with _action false, which only records the
	    /// index; an index of -1 clears the selection.
	    /// </summary>
	    public void ResetLastIndex() {
            _action = false;
            this._comboType.SelectedIndex = this._lastSelectedIndex;
            _action = true;
	    }
	}

    public class SelectedTypeEventArgs: EventArgs
    {
        public bool Ok = true;
    }
}
