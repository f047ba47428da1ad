using System;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.Common
{
    public class StrukturListe : UserControl
    {

        public string Headline
        {
            get
            {
                return this._labelHeadline.Text;
            }
            set
            {
                _labelHeadline.Text = value;
            }
        }

        public StrukturListe()
        {
            InitializeComponent();

            _groupActions.AddAction("Neu", EvmeVioStyle.Icons.ActionNew, AddNewItem);

            var buttonEdit = _groupActions.AddAction("Bearbeiten", EvmeVioStyle.Icons.ActionEdit, EditItem);
            var buttonDelete = _groupActions.AddAction("Löschen", EvmeVioStyle.Icons.ActionDelete, DeleteItem);

            buttonDelete.Enabled = buttonEdit.Enabled = false;
            _listBox.SelectedIndexChanged += (obj, arg) =>
            {
                buttonDelete.Enabled = buttonEdit.Enabled = _listBox.SelectedIndex > -1;
            };
        }

        public String[] Values
        {
            get
            {
                return _listBox.Items.Cast<EvmeVio.GUI.Style.Controls.ListBox.SimpleTextListItem>()
                    .Select(i => i.Text)
                    .Where(i => !String.IsNullOrEmpty(i))
                    .ToArray();
            }
            set
            {
                _listBox.Items.Clear();
                if (value != null)
                {
                    foreach (var item in value)
                    {
                        if (!String.IsNullOrEmpty(item))
                        {
                            _listBox.Items.Add(new EvmeVio.GUI.Style.Controls.ListBox.SimpleTextListItem(item));
                        }
                    }
                }
            }
        }

        #region Benutzeraktionen

        private void AddNewItem()
        {
            var result = EvmeVioUI.Instance.ShowQuery(this, "Hinzufügen:", "");
            if (!string.IsNullOrEmpty(result))
            {
                if (ListEntryExists(result))
                {
                    EvmeVioUI.Instance.ShowConfirm(Localization.Application.StrukturListe_EntryAlreadyExists);
                    return;
                }

                _listBox.Items.Add(new EvmeVio.GUI.Style.Controls.ListBox.SimpleTextListItem(result));
            }
        }

        private bool ListEntryExists(string newElement)
        {
            foreach (var item in _listBox.Items)
            {
                if (((EvmeVio.GUI.Style.Controls.ListBox.SimpleTextListItem)item).Text == newElement)
                    return true;
            }
            return false;
        }

        private void EditItem()
        {
            var selectedItem = (EvmeVio.GUI.Style.Controls.ListBox.SimpleTextListItem)this._listBox.SelectedItem;
            if (selectedItem == null)
                return;

            var result = EvmeVioUI.Instance.ShowQuery(this, "Bearbeiten:", selectedItem.Text);
            if (!string.IsNullOrEmpty(result))
            {
                selectedItem.Text = result;
                _listBox.Refresh();
            }
        }

        private void DeleteItem()
        {
            if (_listBox.SelectedIndex == -1)
                return;

            _listBox.Items.RemoveAt(_listBox.SelectedIndex);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this._labelHeadline = new System.Windows.Forms.Label();
            this._listBox = new EvmeVioListBox();
            this._groupActions = new EvmeVioActionBar();
            this.SuspendLayout();
            // 
            // _labelHeadline
            // 
            this._labelHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelHeadline.Location = new System.Drawing.Point(13, 11);
            this._labelHeadline.Name = "_labelHeadline";
            this._labelHeadline.Size = new System.Drawing.Size(816, 23);
            this._labelHeadline.TabIndex = 0;
            this._labelHeadline.Text = "Positionen";
            // 
            // _listBox
            // 
            this._listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBox.FocusOnMouseOver = false;
            this._listBox.FormattingEnabled = true;
            this._listBox.Location = new System.Drawing.Point(63, 50);
            this._listBox.Name = "_listBox";
            this._listBox.Size = new System.Drawing.Size(766, 446);
            this._listBox.TabIndex = 1;
            // 
            // _groupActions
            // 
            this._groupActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._groupActions.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._groupActions.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.Vertical;
            this._groupActions.Location = new System.Drawing.Point(17, 50);
            this._groupActions.Name = "_groupActions";
            this._groupActions.Size = new System.Drawing.Size(40, 446);
            this._groupActions.TabIndex = 53;
            // 
            // StrukturListe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._groupActions);
            this.Controls.Add(this._listBox);
            this.Controls.Add(this._labelHeadline);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "StrukturListe";
            this.Size = new System.Drawing.Size(849, 515);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label _labelHeadline;
        private EvmeVioListBox _listBox;
        private EvmeVioActionBar _groupActions;
    }
}
