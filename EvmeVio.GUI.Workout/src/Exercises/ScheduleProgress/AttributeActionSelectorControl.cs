/*
 * Edits one schedule attribute as a single row: an activation check box that shows the attribute
 * name, a value text box, an action drop-down and a row of numbered column check boxes built at
 * run time. The AttributeAction property moves data both ways, pushing an action into these
 * controls on set and reading them back on get. Event handlers keep the activation check box
 * consistent with the other inputs, and clearing it resets the action to index 0. User edits clear
 * AutomaticAction, while SetDateAdjustmentAction fills in the whole row and sets that flag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Workout.Exercises.ScheduleProgress;

namespace EvmeVio.GUI.Workout.Exercises.ScheduleProgress
{
    public partial class AttributeActionSelectorControl : UserControl
    {
        /// <summary>
        /// Holds only the column check boxes, in column order; the number labels created next to
        /// them are added to Controls but not kept here.
        /// </summary>
        private List<CheckBox> _columnCheckboxes = new List<CheckBox>();
        /// <summary>
        /// Instance last assigned through AttributeAction; the getter writes control values back
        /// into it so callers keep the same object.
        /// </summary>
        private AttributeAction _attributeAction;
            
        public AttributeActionSelectorControl()
        {
            InitializeComponent();
            // Drop-down item positions follow the order of Enum.GetValues, which SelectedAction
            // relies on when it treats the selected index as the enum value.
            foreach (var value in Enum.GetValues(typeof(AttributeAction.AttributeActions)))
            {
                // The lookup key is the enum member name behind a fixed prefix, so every member
                // needs a matching entry in the workout system dictionary.
                _comboBoxSelectedAction.Items.Add(GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "scheduleActions." + value));
            }

        }


        public AttributeAction AttributeAction
        {
            get
            {
                // With a stored action, its fields are overwritten from the controls and the same
                // instance is returned; otherwise a new one is built with a zero layout offset and
                // AutomaticAction false.
                if (_attributeAction != null)
                {
                    _attributeAction.Category = Category;
                    _attributeAction.Activated = Activated;
                    _attributeAction.Attribute = Attribute;
                    _attributeAction.SelectedAction = SelectedAction;
                    _attributeAction.Value = Value;
                    _attributeAction.SelectedColumnsOrRows = SelectedColumnsOrRows;
                    _attributeAction.RowOrColumnOfAttribute = RowOrColumnOfAttribute;
                    _attributeAction.AttributesInCategory = AttributesInCategory;
                    _attributeAction.NumberOfFieldsForAttribute = NumberOfFieldsForAttribute;
                    _attributeAction.AttributeOrientation = AttributeOrientation;
                    _attributeAction.AttributeType = AttributeType;
                    _attributeAction.AutomaticAction = AutomaticAction;
                    return _attributeAction;
                }
                return new AttributeAction
                    {
                        Category = Category,
                        Activated = Activated,
                        Attribute = Attribute,
                        SelectedAction = SelectedAction,
                        Value = Value,
                        SelectedColumnsOrRows = SelectedColumnsOrRows,
                        RowOrColumnOfAttribute = RowOrColumnOfAttribute,
                        AttributesInCategory = AttributesInCategory,
                        NumberOfFieldsForAttribute = NumberOfFieldsForAttribute,
                        AttributeOrientation = AttributeOrientation,
                        FieldIndexOffsetForOldExerciseLayouts = 0,
                        AttributeType = AttributeType,
                        AutomaticAction = false
                    }; 
            }
            set
            {
                // Expects a non-null value, and the stored instance must be assigned first because
                // the AttributeOrientation setter writes straight into it.
                _attributeAction = value;
                Category = value.Category;
                Activated = value.Activated;
                Attribute = value.Attribute;
                // Setting the text fires TextBoxValueTextChanged, which may move the action from 0
                // to 1; SelectedAction is assigned afterwards so the stored action wins.
                Value = value.Value;
                SelectedAction = value.SelectedAction;
                SelectedColumnsOrRows = value.SelectedColumnsOrRows;
                SelectedColumnsOrRows = value.SelectedColumnsOrRows;
                RowOrColumnOfAttribute = value.RowOrColumnOfAttribute;
                AttributesInCategory = value.AttributesInCategory;
                NumberOfFieldsForAttribute = value.NumberOfFieldsForAttribute;
                AttributeOrientation = value.AttributeOrientation;
                AttributeType = value.AttributeType;
                // Assigned last because the drop-down and column handlers fired by the earlier
                // assignments set AutomaticAction to false.
                AutomaticAction = value.AutomaticAction;
                
            }
        }

        /// <summary>
        /// Not shown in any control; it is only carried from the set action to the returned one.
        /// </summary>
        private String Category { get; set; }

        private Boolean Activated
        {
            get { return _checkBoxActivate.Checked; }
            set { _checkBoxActivate.Checked = value; }
        }

        /// <summary>
        /// The attribute name is stored as the activation check box caption, so changing the
        /// caption changes the returned Attribute.
        /// </summary>
        private String Attribute
        {
            get { return _checkBoxActivate.Text; }
            set { _checkBoxActivate.Text = value; }
        }

        private String Value
        {
            get { return _textBoxValue.Text; } 
            set { _textBoxValue.Text = value; }
        }

        public bool[] SelectedColumnsOrRows
        {
            // The array length equals the number of column check boxes, which is zero until the
            // first set.
            get { return GetCheckBoxes(); }
            set { SetCheckboxes(value); }
        }

        public int RowOrColumnOfAttribute { get; set; }

        protected bool AutomaticAction { get; set; }
        public ExerciseDataType AttributeType { get; set; }
        public int AttributesInCategory { get; set; }

        public int NumberOfFieldsForAttribute { get; set; }

        public WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation AttributeOrientation
        {
            // Stored only in the held action, so the getter returns the enum default when none has
            // been assigned.
            get { return _attributeAction != null ? _attributeAction.AttributeOrientation : default(WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation); }
            set { _attributeAction.AttributeOrientation = value; }
        }

        protected int Columns { get; set; }

        private AttributeAction.AttributeActions SelectedAction
        {
            // An empty selection gives index -1, which is cast to the enum unchanged.
            get { return (AttributeAction.AttributeActions) _comboBoxSelectedAction.SelectedIndex; }
            set { _comboBoxSelectedAction.SelectedIndex = (int) value; }
        }


        private void DisposeColumnCheckBoxes()
        {
            if (_columnCheckboxes != null)
            {
                // Iterates over a copy because the loop removes items from the list it would
                // otherwise be enumerating.
                foreach (CheckBox checkbox in _columnCheckboxes.ToList())
                {
                    Controls.Remove(checkbox);
                    _columnCheckboxes.Remove(checkbox);
                }
            }
            _columnCheckboxes = new List<CheckBox>();
        }

        private void SetCheckboxes(bool[] value)
        {
            Columns = 0;
            // Seven or fewer columns use 21 px steps, more use 15 px, so up to ten columns fit the
            // gap between the text box and the drop-down.
            int distanceBetweenCheckboxes = value.Length <= 7 ? 21 : 15;
            int textBoxValuePosition = _textBoxValue.Location.X + _textBoxValue.Width;
            int width = _comboBoxSelectedAction.Location.X - textBoxValuePosition;
            int count = value.Length;
            // With the designer layout the text box ends at 136+80=216 and the drop-down starts at
            // 379, so width is 163; five columns give (163-105)/2=29 and boxes at x=245, 266, 287,
            // 308, 329.
            int spaceBetweenBoxes = (width - count * distanceBetweenCheckboxes) / 2;

            // Boxes are created only on the first call; later calls never add or remove any,
            // whatever the array length.
            if (_columnCheckboxes.Count == 0)
            {
                for (var i = 0; i < count; i++)
                {
                    var label = new Label();
                    label.AutoSize = true;
                    label.Location = new System.Drawing.Point(textBoxValuePosition + spaceBetweenBoxes + distanceBetweenCheckboxes*i, 2);
                    label.Name = "label" + (i + 1);
                    label.Size = new System.Drawing.Size(13, 13);
                    label.TabIndex = 12 + i;
                    label.Text = (i + 1).ToString();
                    label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                    Controls.Add(label);

                    var checkbox = new CheckBox();
                    checkbox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
                    checkbox.AutoSize = true;
                    checkbox.Location = new System.Drawing.Point(textBoxValuePosition + spaceBetweenBoxes + (i*distanceBetweenCheckboxes), 16);
                    checkbox.Name = "checkBoxColumn" + (i + 1);
                    checkbox.Size = new System.Drawing.Size(15, 14);
                    checkbox.TabIndex = 4 + i;
                    checkbox.UseVisualStyleBackColor = true;
                    // Checked is set before the handler is attached, so building the boxes does
                    // not change the activation check box or AutomaticAction.
                    checkbox.Checked = value[i];
                    checkbox.CheckedChanged += CheckBoxColumnCheckedChanged;
                    Controls.Add(checkbox);

                    _columnCheckboxes.Add(checkbox);
                }
            }
            else
            {
                for (int i = 0; i < value.Length; i++)
                {
                    // Values past the existing boxes are ignored, and boxes past the end of a
                    // shorter array keep their state.
                    if (_columnCheckboxes.Count > i)
                    {
                        _columnCheckboxes[i].Checked = value[i];
                    }
                }
            }
        }

        private bool[] GetCheckBoxes()
        {
            var result = new bool[_columnCheckboxes.Count];
            for (int i = 0; i < _columnCheckboxes.Count; i++)
            {
                result[i] = _columnCheckboxes[i].Checked;
            }

            return result;
        }

        private void ComboBoxSelectedActionSelectedIndexChanged(object sender, EventArgs e)
        {
            // Any action other than index 0 turns the row on, and index 0 turns it off.
            _checkBoxActivate.Checked = (_comboBoxSelectedAction.SelectedIndex != 0);
            if (_comboBoxSelectedAction.SelectedItem != null && (_comboBoxSelectedAction.SelectedIndex == 0))
            {
                _checkBoxActivate.Checked = false;
            }
            if (!_dontChangeAutomaticAction)
            {
                AutomaticAction = false;
            }
        }

        private void CheckBoxColumnCheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the last column turns the row off, which through
            // CheckBoxActivateCheckedChanged resets the action to index 0.
            bool anyChecked = _columnCheckboxes.Any(checkbox => checkbox.Checked);
            _checkBoxActivate.Checked = anyChecked;
            if (!_dontChangeAutomaticAction)
            {
                AutomaticAction = false;
            }
        }

        private void TextBoxValueTextChanged(object sender, EventArgs e)
        {
            // Typing activates the row and clearing the text deactivates it; this handler leaves
            // AutomaticAction untouched.
            _checkBoxActivate.Checked = (!string.IsNullOrEmpty(_textBoxValue.Text));
            // The first text entry while the action is at index 0 switches it to index 1, once per
            // control because _alreadyTouchedByUser is never reset.
            if (_comboBoxSelectedAction.SelectedItem != null && (_comboBoxSelectedAction.SelectedIndex == 0) && !_alreadyTouchedByUser)
            {
                _comboBoxSelectedAction.SelectedIndex = 1;
                _alreadyTouchedByUser = true;
            }
        }

        private void CheckBoxActivateCheckedChanged(object sender, EventArgs e)
        {
            if (!_checkBoxActivate.Checked)
            {
                // Deactivating the row from any source forces the action back to index 0.
                _comboBoxSelectedAction.SelectedIndex = 0;
            }
        }

        private bool _alreadyTouchedByUser = false;
        private bool _dontChangeAutomaticAction = false;

        public void SetDateAdjustmentAction(int daysToAdd)
        {
            // Set so that the handlers fired by the steps below leave AutomaticAction alone until
            // it is set explicitly.
            _dontChangeAutomaticAction = true;
            _checkBoxActivate.Checked = true;
            // For example, daysToAdd 3 puts "3" in the value box.
            _textBoxValue.Text = daysToAdd.ToString();
            foreach (var control in Controls)
            {
                // The exact type match covers the activation box and every column box but not
                // subclasses of CheckBox.
                if (control.GetType() == typeof (CheckBox))
                {
                    ((CheckBox) control).Checked = true;
                }
            }
            // Chosen after the text is written so it overrides the index 1 that
            // TextBoxValueTextChanged may pick.
            _comboBoxSelectedAction.SelectedIndex = 2;
            AutomaticAction = true;
            _dontChangeAutomaticAction = false;
        }
    }
}
