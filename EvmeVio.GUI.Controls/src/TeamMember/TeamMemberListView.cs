/*
 * Shows the team members from the application's user manager as a sortable owner-drawn list with
 * header buttons. Loading, adding and refreshing all end in SortList. SortList orders the rows by
 * surname and then given name, restores the previous selection by matching member data, and raises
 * SelectionChanged. Clicking the name header flips the sort direction, and double-clicking a row
 * raises EditTeamMemberRequestetd. Role texts are localized once in the constructor and handed to
 * each item through LocalizedUserState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.TeamMember
{
    using Common = EvmeVio.Localization.Common;
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    public class TeamMemberListView : UserControl
    {
        #region Properties

        #region SortMethods

        private enum SortMethod
        {
            NameUp,
            NameDown,
        }

        #region SortMethod

        /// <summary>
        /// Starts as NameUp, the enum's default value, which matches the down arrow set on the name
        /// button in InitializeComponent.
        /// </summary>
        private SortMethod _sortMethod;

        #endregion SortMethod

        #endregion SortMethods

        /// <summary>
        /// Localized role texts cached by Globalize and returned by LocalizedUserState.
        /// </summary>
        private string _userStateStringAD;
        private string _userStateStringGU;
        private string _userStateStringUS;

        #endregion Properties

        private IContainer components;
        private BackgroundWorker _workerLoadImages;
        private EvmeVioListBox _listTeamMembers;
        private Button _buttonImage;
        private Button _buttonPhone;
        private Button _buttonName;

        public TeamMemberListView()
        {
            InitializeComponent();
            Globalize();
        }

        private void Globalize()
        {
            _buttonName.Text = Common.NameGivenName;
            _buttonImage.Text = Common.Image;
            _buttonPhone.Text = Common.Phone;

            _userStateStringGU = SystemStrings.UserStateEnum_Guest;
            _userStateStringUS = SystemStrings.UserStateEnum_User;
            _userStateStringAD = SystemStrings.UserStateEnum_Administrator;
        }



        /// <summary>
        /// The sender is the selected TeamMemberListItem, not this view.
        /// </summary>
        public event EventHandler EditTeamMemberRequestetd;

        /// <summary>
        /// The sender is the inner list box. The event is also raised after every SortList, even
        /// when the selection did not change.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// The item height set here is replaced in OnLoad by the larger of three text lines and the
        /// thumbnail height.
        /// </summary>
        public void Init()
        {
            _listTeamMembers.ItemHeight = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize + 6;
            _listTeamMembers.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _listTeamMembers.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without an application instance the list stays empty and only the base load runs.
            if (EvmeVioApplication.Instance != null)
            {
                Init();

                // Resizes the image header to the row thumbnail width and lets the name header
                // absorb the difference, so its right edge stays put. For example, an old width of
                // 67 and ThumbnailSize 40 give a new width of 46, so the name button moves 21 px
                // left and grows by 21 px.
                int oldWidth = _buttonImage.Width;
                _buttonImage.Width = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize + 6;

                _buttonName.Width += oldWidth - _buttonImage.Width;
                _buttonName.Left += _buttonImage.Width - oldWidth;

                foreach (ITeamMember member in EvmeVioApplication.Instance.UserManager.GetTeamMembers(false))
                {
                    _listTeamMembers.Items.Add(new TeamMemberListItem(_listTeamMembers, member));
                }

                // Row height is the larger of three font lines plus 2 and the thumbnail plus 6.
                // Font height 13 and thumbnail 40 give max(41, 46) = 46.
                _listTeamMembers.ItemHeight = _listTeamMembers.Font.Height * 3 + 2;
                if (_listTeamMembers.ItemHeight < EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize + 6)
                {
                    _listTeamMembers.ItemHeight = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize + 6;
                }

                SortList();
            }

            base.OnLoad(e);
        }

        ~TeamMemberListView()
        {
            if (_workerLoadImages.IsBusy)
            {
                _workerLoadImages.CancelAsync();
            }
        }

        /// <summary>
        /// Any state other than Administrator or User, including undefined values, gets the guest
        /// text.
        /// </summary>
        public string LocalizedUserState(UserState userState)
        {
            switch (userState)
            {
                case UserState.Administrator:
                    return _userStateStringAD;
                case UserState.User:
                    return _userStateStringUS;
                case UserState.Guest:
                    return _userStateStringGU;
                default:
                    return _userStateStringGU;
            }
        }

        internal void AddTeamMember(ITeamMember teamMember)
        {
            _listTeamMembers.Items.Add(new TeamMemberListItem(_listTeamMembers, teamMember));
            SortList();
        }

        /// <summary>
        /// Selects the first row whose member data equals the given member. With no match, the
        /// current selection is left as it is.
        /// </summary>
        internal void SelectTeamMember(ITeamMember teamMember)
        {
            foreach (TeamMemberListItem item in _listTeamMembers.Items)
            {
                if (item.IsTeamMember(teamMember))
                {
                    _listTeamMembers.SelectedItem = item;
                    return;
                }
            }
        }

        internal ITeamMember SelectedTeamMember()
        {
            if (_listTeamMembers.SelectedItem != null)
            {
                return (_listTeamMembers.SelectedItem as TeamMemberListItem).TeamMember;
            }
            return null;
        }

        /// <summary>
        /// The selection is read before Clear drops it, and is restored by value after reloading.
        /// SortList then keeps it and announces the change.
        /// </summary>
        internal void RefreshTeamMembers()
        {
            ITeamMember selectedMember = SelectedTeamMember();

            _listTeamMembers.Items.Clear();

            foreach (ITeamMember teamMember in EvmeVioApplication.Instance.UserManager.GetTeamMembers(false))
            {
                _listTeamMembers.Items.Add(new TeamMemberListItem(_listTeamMembers, teamMember));
            }
            if (selectedMember != null)
            {
                SelectTeamMember(selectedMember);
            }
            SortList();
        }


        private void ListTeamMembersDoubleClick(object sender, EventArgs e)
        {
            // Does nothing when no row is selected or nobody listens.
            if (_listTeamMembers.SelectedIndex > -1 && EditTeamMemberRequestetd != null)
            {
                EditTeamMemberRequestetd(_listTeamMembers.Items[_listTeamMembers.SelectedIndex], e);
            }
        }

        private void ListTeamMembersSelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(_listTeamMembers, e);
            }
        }

        /// <summary>
        /// Orders by Name, then by GivenName for ties. NameDown swaps the operands to reverse both
        /// keys. String CompareTo is culture-sensitive.
        /// </summary>
        private int CompareListItems(TeamMemberListItem item1, TeamMemberListItem item2)
        {
            int result = 0;

            switch (_sortMethod)
            {
                case SortMethod.NameUp:
                    result = item1.TeamMember.Name.CompareTo(item2.TeamMember.Name);
                    if (result == 0)
                    {
                        result = item1.TeamMember.GivenName.CompareTo(item2.TeamMember.GivenName);
                    }
                    break;
                case SortMethod.NameDown:
                    result = item2.TeamMember.Name.CompareTo(item1.TeamMember.Name);
                    if (result == 0)
                    {
                        result = item2.TeamMember.GivenName.CompareTo(item1.TeamMember.GivenName);
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Each click flips the direction. The arrow shows up for descending and down for ascending
        /// order. Layout is suspended while the items are rebuilt.
        /// </summary>
        private void ButtonNameClick(object sender, EventArgs e)
        {
            if (_sortMethod == SortMethod.NameUp)
            {
                _sortMethod = SortMethod.NameDown;
                _buttonName.Image = Resources.up;
            }
            else
            {
                _sortMethod = SortMethod.NameUp;
                _buttonName.Image = Resources.down;
            }

            SuspendLayout();

            SortList();

            ResumeLayout();
        }


        /// <summary>
        /// Sorts a copy of the items and re-adds them, which drops the selection, so the selected
        /// member is captured first and reselected by value. List.Sort is not stable, so rows with
        /// equal names may swap places.
        /// </summary>
        public void SortList()
        {
            ITeamMember selectedMember = null;

            if (_listTeamMembers.SelectedItem != null)
            {
                selectedMember = (_listTeamMembers.SelectedItem as TeamMemberListItem).TeamMember;
            }

            List<TeamMemberListItem> items = _listTeamMembers.Items.Cast<TeamMemberListItem>().ToList();

            items.Sort(CompareListItems);

            _listTeamMembers.Items.Clear();

            _listTeamMembers.Items.AddRange(items.ToArray());

            if (selectedMember != null)
            {
                SelectTeamMember(selectedMember);
            }

            ListTeamMembersSelectedIndexChanged(_listTeamMembers, new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Only the name header has a click handler, and the button texts set here
        /// are replaced by Globalize.
        /// </summary>
        private void InitializeComponent()
        {
            _workerLoadImages = new BackgroundWorker();
            _buttonImage = new Button();
            _buttonPhone = new Button();
            _buttonName = new Button();
            _listTeamMembers = new EvmeVioListBox();
            SuspendLayout();
            //
            // _buttonImage
            //
            _buttonImage.ImageAlign = ContentAlignment.MiddleRight;
            _buttonImage.Location = new Point(0, 3);
            _buttonImage.Name = "_buttonImage";
            _buttonImage.Size = new Size(67, 25);
            _buttonImage.TabIndex = 7;
            _buttonImage.Text = "Bild";
            _buttonImage.TextAlign = ContentAlignment.MiddleLeft;
            _buttonImage.UseVisualStyleBackColor = true;
            //
            // _buttonPhone
            //
            _buttonPhone.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _buttonPhone.ImageAlign = ContentAlignment.MiddleRight;
            _buttonPhone.Location = new Point(357, 3);
            _buttonPhone.Name = "_buttonPhone";
            _buttonPhone.Size = new Size(139, 25);
            _buttonPhone.TabIndex = 9;
            _buttonPhone.Text = "Telefon";
            _buttonPhone.TextAlign = ContentAlignment.MiddleLeft;
            _buttonPhone.UseVisualStyleBackColor = true;
            //
            // _buttonName
            //
            _buttonName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _buttonName.Image = Resources.down;
            _buttonName.ImageAlign = ContentAlignment.MiddleRight;
            _buttonName.Location = new Point(66, 3);
            _buttonName.Name = "_buttonName";
            _buttonName.Size = new Size(292, 25);
            _buttonName.TabIndex = 8;
            _buttonName.Text = "Name, Vorname";
            _buttonName.TextAlign = ContentAlignment.MiddleLeft;
            _buttonName.UseVisualStyleBackColor = true;
            _buttonName.Click += new EventHandler(ButtonNameClick);
            //
            // _listTeamMembers
            //
            _listTeamMembers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _listTeamMembers.BorderStyle = BorderStyle.FixedSingle;
            _listTeamMembers.FormattingEnabled = true;
            _listTeamMembers.IntegralHeight = false;
            _listTeamMembers.ItemHeight = 50;
            _listTeamMembers.Location = new Point(0, 30);
            _listTeamMembers.Name = "_listTeamMembers";
            _listTeamMembers.Size = new Size(496, 328);
            _listTeamMembers.TabIndex = 6;
            _listTeamMembers.SelectedIndexChanged += new EventHandler(ListTeamMembersSelectedIndexChanged);
            _listTeamMembers.DoubleClick += new EventHandler(ListTeamMembersDoubleClick);
            //
            // TeamMemberListView
            //
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_buttonPhone);
            Controls.Add(_buttonName);
            Controls.Add(_buttonImage);
            Controls.Add(_listTeamMembers);
            Name = "TeamMemberListView";
            Size = new Size(498, 360);
            ResumeLayout(false);
        }
    }
}
