/*
 * Lets the user pick one team member from a list. The caller fills TeamMembers before the control
 * loads; OnLoad then turns each member into a list item that carries the member as its data
 * object. Members added after loading do not appear. Each non-empty selection raises
 * SelectedItemChanged, and SelectedTeamMember reads the chosen member back from the selected
 * item's data object.
 */
namespace EvmeVio.GUI.Controls.CalendarControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Application.Dongle.UserManagement;
    using GUI.Style;
    using GUI.Style.Controls.ListBox;

    public class MoveDayDialog : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelMoveDay;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _evmeVioListBox;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolBar;

        public MoveDayDialog()
        {
            this.InitializeComponent();
            // Starts empty so OnLoad has a list to walk; callers add to it because the setter is
            // private.
            this.TeamMembers = new List<ITeamMember>();
        }

        public List<ITeamMember> TeamMembers { get; private set; }

        public ITeamMember SelectedTeamMember
        {
            // Returns null when nothing is selected, otherwise the selected item's DataObject cast
            // to ITeamMember.
            get { return this._evmeVioListBox.SelectedItem == null ? null : (ITeamMember)((SimpleTextListItem)this._evmeVioListBox.SelectedItem).DataObject; }
        }

        public event EventHandler SelectedItemChanged;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs once at load, so the list shows the members present at that moment, in list
            // order.
            foreach (ITeamMember member in this.TeamMembers)
            {
                TextListItem item = new TextListItem(member.DisplayName, member);
                this._evmeVioListBox.Items.Add(item);
            }
        }

        private void EvmeVioListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // A change to no selection raises no event.
            if (this._evmeVioListBox.SelectedItem == null)
            {
                return;
            }

            if (this.SelectedItemChanged != null)
            {
                this.SelectedItemChanged(this, new EventArgs());
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMoveDay = new System.Windows.Forms.Label();
            this._evmeVioListBox = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._evmeVioToolBar = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._evmeVioToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMoveDay
            // 
            this.labelMoveDay.AutoSize = true;
            this.labelMoveDay.BackColor = System.Drawing.Color.Transparent;
            this.labelMoveDay.Location = new System.Drawing.Point(10, 10);
            this.labelMoveDay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMoveDay.Name = "label1";
            this.labelMoveDay.Size = new System.Drawing.Size(137, 18);
            this.labelMoveDay.TabIndex = 0;
            this.labelMoveDay.Text = "Tag verschieben an";
            // 
            // _evmeVioListBox
            // 
            this._evmeVioListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._evmeVioListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._evmeVioListBox.FocusOnMouseOver = false;
            this._evmeVioListBox.FormattingEnabled = true;
            this._evmeVioListBox.IntegralHeight = false;
            this._evmeVioListBox.ItemHeight = 18;
            this._evmeVioListBox.Location = new System.Drawing.Point(0, 40);
            this._evmeVioListBox.Name = "_evmeVioListBox";
            this._evmeVioListBox.Size = new System.Drawing.Size(202, 140);
            this._evmeVioListBox.TabIndex = 1;
            this._evmeVioListBox.SelectedIndexChanged += new System.EventHandler(this.EvmeVioListBoxSelectedIndexChanged);
            // 
            // _evmeVioToolBar
            // 
            this._evmeVioToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolBar.Controls.Add(this.labelMoveDay);
            this._evmeVioToolBar.DrawBackground = true;
            this._evmeVioToolBar.DrawBottomLine = true;
            this._evmeVioToolBar.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolBar.Name = "_evmeVioToolBar";
            this._evmeVioToolBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._evmeVioToolBar.Size = new System.Drawing.Size(202, 40);
            this._evmeVioToolBar.TabIndex = 2;
            // 
            // MoveDayDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._evmeVioToolBar);
            this.Controls.Add(this._evmeVioListBox);
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MoveDayDialog";
            this.Size = new System.Drawing.Size(200, 178);
            this._evmeVioToolBar.ResumeLayout(false);
            this._evmeVioToolBar.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
