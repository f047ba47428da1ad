using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.lanvaRio;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.GUI.Workout.Exercises.LanvaRio3
{
    /// <summary>
    /// One parameter row of the lanvaRio 3 assistant: the attribute's name and one box per set (at
    /// most 8 sets, as lanvaRio 3 takes). Each box is checked against the units the attribute allows.
    /// </summary>
    public class TextBoxRow : UserControl
    {
        private const int NumberOfSets = 8;
        private readonly Label _label = new Label();
        private readonly List<OskTextBox> _boxes = new List<OskTextBox>();
        private SetAttributeConfiguration _setAttribute;

        public TextBoxRow()
        {
            _label.Location = new Point(0, 4);
            _label.Size = new Size(150, 20);
            Controls.Add(_label);
            for (int i = 0; i < NumberOfSets; i++)
            {
                var box = new OskTextBox { Location = new Point(155 + i * 65, 2), Width = 60 };
                box.TextChanged += (sender, e) => ValidateWorkoutParameter.CheckText((TextBox)sender, AllowedUnits);
                _boxes.Add(box);
                Controls.Add(box);
            }
        }

        public List<ExerciseParameterUnit> AllowedUnits { get; set; }

        /// <summary>
        /// A row not in use is hidden and gives no parameter.
        /// </summary>
        public bool InUse
        {
            get { return Visible; }
            set { Visible = value; }
        }

        /// <summary>
        /// The attribute of the table type shown in this row; it gives the name and the allowed units.
        /// </summary>
        public SetAttributeConfiguration SetAttribute
        {
            get { return _setAttribute; }
            set
            {
                _setAttribute = value;
                _label.Text = value?.ToString() ?? string.Empty;
                AllowedUnits = value == null ? null : ParameterConversion.GetAllowedUnits(value.Type);
            }
        }

        /// <summary>
        /// The row's values, one per set, in box order.
        /// </summary>
        public ExerciseParameter GetParameter()
        {
            return new ExerciseParameter
            {
                ExerciseDataType = _setAttribute?.Type ?? ExerciseDataType.Empty,
                Values = _boxes.Select(box => box.Text).ToList(),
                IsPyramidParameter = _setAttribute != null && _setAttribute.IsPyramidAttribute
            };
        }
    }
}
