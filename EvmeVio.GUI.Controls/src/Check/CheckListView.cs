/*
 * A WinForms user control that lists checks in one owner-drawn list box and reports selection and
 * confirmation through two events. Assigning Checks rebuilds the list with one CheckListItem per
 * check. A selection change stores the list index and raises SelectedCheckChanged, and
 * SelectedCheck maps that index back to its check. Pressing Enter or double-clicking while an item
 * is selected raises CheckSelectedFinished. Colours and item height are applied when the control
 * loads, outside design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style.Controls.ListBox;


namespace EvmeVio.GUI.Controls.Check
{
    /// <summary>
    /// Control for availabel search results listing.
    /// </summary>
    public class CheckListView : UserControl
    {
        /// <summary>
        /// Occur when user select another check(check) in list.
        /// </summary>
        public event EventHandler SelectedCheckChanged;

        /// <summary>
        /// Occur when user select check(check) in list and press enter or double clic.
        /// </summary>
        public event EventHandler CheckSelectedFinished;

        /// <summary>
        /// Backing array for Checks; null is allowed and leaves the list empty.
        /// </summary>
        private Application.DataObjects.Check[] _checks;
        /// <summary>
        /// Selected list index, or -1 when nothing is selected; it is updated only by the selection
        /// handler.
        /// </summary>
        private int _currentSelected = -1;

        private IContainer components;
        private EvmeVioListBox _listChecks;

        /// <summary>
        /// Creates new instance.
        /// </summary>
        public CheckListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// List of searched checks.
        /// </summary>
        public Application.DataObjects.Check[] Checks
        {
            get { return _checks; }
            set
            {
                _checks = value;
                // Each assignment clears and refills the whole list rather than merging with the
                // old items.
                FillList();
            }
        }

        /// <summary>
        /// Currently selected check.
        /// </summary>
        public Application.DataObjects.Check SelectedCheck
        {
            get
            {
                if (_currentSelected == -1)
                    return null;

                // The cast holds because FillList is the only place that adds items, and it adds
                // only CheckListItem instances.
                return ((CheckListItem)_listChecks.Items[_currentSelected]).Check;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Initialize();

            base.OnLoad(e);
        }

        private void Initialize()
        {
            // In the designer nothing is restyled, so the values set in InitializeComponent stay.
            if (!DesignMode)
            {
                SuspendLayout();

                // Item height follows the configured thumbnail size plus 6 pixels, so a size of 40
                // gives 46; without an application instance, the 50 set in InitializeComponent
                // stays.
                if (EvmeVioApplication.Instance != null)
                    _listChecks.ItemHeight = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize + 6;
                                
                _listChecks.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _listChecks.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

                BackColor = GUITools.GetColor(EvmeVioColors.Background);

                ResumeLayout();
            }
        }

        private void FillList()
        {
            _listChecks.Items.Clear();
            if (_checks != null)
            {
                foreach (var check in _checks)
                {
                    _listChecks.Items.Add(new CheckListItem(_listChecks, check));
                }
            }
        }

        /// <summary>
        /// Cancel searching.
        /// </summary>
        public void Cancel()
        {
        }

        private void Finish()
        {
            // With no subscribers, finishing does nothing.
            if (CheckSelectedFinished != null)
                CheckSelectedFinished(this, new EventArgs());
        }

        private void _listCustomers_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is ignored unless at least one item is selected.
            if (e.KeyCode == Keys.Return && _listChecks.SelectedIndices.Count > 0)
            {
                Finish();
            }
        }

        private void _listCustomers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and SelectedCheck then returns null.
            _currentSelected = _listChecks.SelectedIndex;

            if (SelectedCheckChanged != null)
                SelectedCheckChanged(this, new EventArgs());
        }

        private void _listCustomers_DoubleClick_1(object sender, EventArgs e)
        {
            if (_listChecks.SelectedItems.Count > 0)
                Finish();
        }

        private void _listCustomers_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _listChecks = new EvmeVioListBox();
            SuspendLayout();

            _listChecks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _listChecks.BorderStyle = BorderStyle.FixedSingle;
            _listChecks.FormattingEnabled = true;
            _listChecks.IntegralHeight = false;
            _listChecks.ItemHeight = 50;
            _listChecks.Location = new Point(0, 0);
            _listChecks.Name = "_listChecks";
            _listChecks.Size = new Size(713, 475);
            _listChecks.TabIndex = 6;
            _listChecks.DoubleClick += new EventHandler(_listCustomers_DoubleClick_1);
            _listChecks.SelectedIndexChanged += new EventHandler(_listCustomers_SelectedIndexChanged);
            _listChecks.KeyDown += new KeyEventHandler(_listCustomers_KeyDown);
            _listChecks.Click += new EventHandler(_listCustomers_Click);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_listChecks);
            Name = "CheckListView";
            Size = new Size(716, 478);
            ResumeLayout(false);
        }

    }
}
