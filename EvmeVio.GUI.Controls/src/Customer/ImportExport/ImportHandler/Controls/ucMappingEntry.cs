using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler.Controls
{
    /// <summary>
    /// One value replaced by another while a column is read (Value becomes Replacement).
    /// </summary>
    public class Substitution
    {
        public string Value { get; set; }

        public string Replacement { get; set; }

        public static explicit operator Application.Tools.CSV.Specific.Tuple<string, string>(Substitution substitution)
        {
            return new Application.Tools.CSV.Specific.Tuple<string, string>(substitution.Value, substitution.Replacement);
        }
    }

    /// <summary>
    /// One row of the import mapping page: a check box for the customer field (Key, shown as
    /// UserField) and the file column chosen for it from Possible. A row that must always be
    /// imported (AlwaysChecked) cannot be unchecked. An active row is valid only with a column
    /// chosen, except a required one: a file without that column gives its default value.
    /// </summary>
    public class ucMappingEntry : UserControl
    {
        private readonly CheckBox _checkBoxActive;
        private readonly ComboBox _comboBoxColumn;
        private readonly List<Substitution> _substitutions = new List<Substitution>();
        private bool _alwaysChecked;

        public ucMappingEntry()
        {
            _checkBoxActive = new CheckBox { Location = new Point(3, 3), Width = 220, AutoEllipsis = true };
            _comboBoxColumn = new ComboBox { Location = new Point(230, 1), Width = 220, DropDownStyle = ComboBoxStyle.DropDownList, Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
            _checkBoxActive.CheckedChanged += (sender, args) => _comboBoxColumn.Enabled = _checkBoxActive.Checked;
            Controls.Add(_checkBoxActive);
            Controls.Add(_comboBoxColumn);
            Height = 28;
            Width = 460;
            _comboBoxColumn.Enabled = false;
        }

        public string Key { get; set; }

        public string UserField
        {
            get { return _checkBoxActive.Text; }
            set { _checkBoxActive.Text = value; }
        }

        public List<string> Possible
        {
            get { return _comboBoxColumn.Items.Cast<string>().ToList(); }
            set
            {
                _comboBoxColumn.Items.Clear();
                if (value != null)
                    _comboBoxColumn.Items.AddRange(value.Cast<object>().ToArray());
            }
        }

        public string Selected
        {
            get { return _comboBoxColumn.SelectedItem as string ?? string.Empty; }
            set
            {
                int index = _comboBoxColumn.Items.IndexOf(value);
                _comboBoxColumn.SelectedIndex = index;
            }
        }

        public bool IsActive
        {
            get { return _checkBoxActive.Checked; }
            set { _checkBoxActive.Checked = value || _alwaysChecked; }
        }

        public bool AlwaysChecked
        {
            get { return _alwaysChecked; }
            set
            {
                _alwaysChecked = value;
                if (value)
                    _checkBoxActive.Checked = true;
                _checkBoxActive.Enabled = !value;
            }
        }

        public bool IsValid
        {
            get { return !IsActive || _alwaysChecked || !string.IsNullOrEmpty(Selected); }
        }

        public bool HasSubstitutions
        {
            get { return _substitutions.Count > 0; }
        }

        public IEnumerable<Substitution> GetSubstitutions()
        {
            return _substitutions.ToList();
        }

        public void AddSubstitutions(IEnumerable<Substitution> substitutions)
        {
            _substitutions.AddRange(substitutions);
        }
    }
}
