/*
 * Shows one checkbox row for each appointment result group and reports which rows are ticked. The
 * category constructor loads the groups already chosen for that category and builds the rows with
 * those ticked. GetSelectedGroupIds later reads the rows back as group ids.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    public partial class ResultGroupSelector : UserControl
    {
        #region Fields

        /// <summary>
        /// Groups preselected for the category; they are only read while the rows are built, to set
        /// each row's initial tick.
        /// </summary>
        private IEnumerable<AppointmentResultGroup> _selectedGroups;
        private Panel _scrollPanel;

        #endregion Fields

        #region Constructors

        public ResultGroupSelector()
        {
            InitializeComponent();
            labelHeadline.Text = Localization.Application.AppointmentResults_GroupSelectorHeadline;
        }

        public ResultGroupSelector(Category category)
        {
            InitializeComponent();
            labelHeadline.Text = Localization.Application.AppointmentResults_GroupSelectorHeadline;
            CreateGroupControls(category);
        }

        #endregion Constructors

        #region Methods

        private void CreateGroupControls(Category category)
        {
            _selectedGroups = AppointmentResultService.Instance.GetResultGroupsForAppointmentCategory(category);
            SuspendLayout();
            // Empties the list panel so it holds only the rows built here.
            panel_AppointmentResultGroupList.Controls.Clear();

            _scrollPanel = new Panel();
            _scrollPanel.AutoScroll = true;
            _scrollPanel.Location = new Point(0, 5);
            panel_AppointmentResultGroupList.Controls.Add(_scrollPanel);

            // Each row sits 5 pixels below the previous one. With rows 30 high, top goes 5, 40,
            // 75, so the inner panel ends 75 high and 20 narrower than the list panel, and the
            // AutoScroll list panel scrolls it once it outgrows that panel.
            var top = 5;
            foreach (var g in AppointmentResultService.Instance.GetResultGroups)
            {
                var control = new SelectGroupControl(g, GroupIsSelected(g.Id));
                control.Location = new Point(15, top);
                _scrollPanel.Controls.Add(control);
                top += control.Height + 5;
                _scrollPanel.Size = new Size(panel_AppointmentResultGroupList.Size.Width - 20, top);
            }

            ResumeLayout();
        }

        private bool GroupIsSelected(string id)
        {
            // Compares ids rather than object references.
            return _selectedGroups.Any(g => g.Id == id);
        }

        public List<string> GetSelectedGroupIds()
        {
            var ret = new List<string>();
            // Reads the live checkbox states, so the result reflects the user's edits rather than
            // the preselection, with ids in the order the rows were added.
            foreach (var c in _scrollPanel.Controls)
            {
                if (c.GetType() == typeof(SelectGroupControl))
                {
                    if (((SelectGroupControl)c).Checked)
                    {
                        ret.Add(((SelectGroupControl)c).ResultGroup.Id);
                    }
                }
            }
            return ret;
        }

        #endregion Methods
    }
}
