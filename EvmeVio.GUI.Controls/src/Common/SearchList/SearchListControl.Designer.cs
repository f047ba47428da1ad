namespace EvmeVio.GUI.Controls.Common.SearchList
{
    partial class SearchListControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.loadContentWorker = new System.ComponentModel.BackgroundWorker();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.loadImageWorker = new System.ComponentModel.BackgroundWorker();
            this.comboBoxFilter = new System.Windows.Forms.ComboBox();
            this._labelCount = new System.Windows.Forms.Label();
            this.letterChooser = new AlphabeticalLetterChooser();
            this._evmeVioToolBarPanel1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            this._waitAnimation = new WaitAnimation();
            this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            this.textBoxSearch = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.listBox = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            this._evmeVioToolBarPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // loadContentWorker
            // 
            this.loadContentWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadContentWorkerDoWork);
            this.loadContentWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadContentWorkerRunWorkerCompleted);
            // 
            // loadImageWorker
            // 
            this.loadImageWorker.WorkerReportsProgress = true;
            this.loadImageWorker.WorkerSupportsCancellation = true;
            this.loadImageWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadImageWorkerDoWork);
            this.loadImageWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.LoadImageWorkerProgressChanged);
            this.loadImageWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadImageWorkerRunWorkerCompleted);
            // 
            // comboBoxFilter
            // 
            this.comboBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFilter.BackColor = System.Drawing.Color.White;
            this.comboBoxFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxFilter.DropDownHeight = 200;
            this.comboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilter.DropDownWidth = 132;
            this.comboBoxFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFilter.FormattingEnabled = true;
            this.comboBoxFilter.IntegralHeight = false;
            this.comboBoxFilter.Location = new System.Drawing.Point(23, 11);
            this.comboBoxFilter.Name = "comboBoxFilter";
            this.comboBoxFilter.Size = new System.Drawing.Size(327, 23);
            this.comboBoxFilter.TabIndex = 30;
            this.comboBoxFilter.Visible = false;
            this.comboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFilterSelectedIndexChanged);
            // 
            // _labelCount
            // 
            this._labelCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelCount.Location = new System.Drawing.Point(0, 540);
            this._labelCount.Name = "_labelCount";
            this._labelCount.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this._labelCount.Size = new System.Drawing.Size(400, 20);
            this._labelCount.TabIndex = 32;
            this._labelCount.Text = "Test";
            this._labelCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // letterChooser
            // 
            this.letterChooser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.letterChooser.BackColor = System.Drawing.SystemColors.Window;
            this.letterChooser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.letterChooser.Location = new System.Drawing.Point(-1, 80);
            this.letterChooser.Name = "letterChooser";
            this.letterChooser.Size = new System.Drawing.Size(21, 460);
            this.letterChooser.TabIndex = 3;
            this.letterChooser.ClickedCharChanged += new System.EventHandler(this.LetterChooserClickedCharChanged);
            // 
            // _evmeVioToolBarPanel1
            // 
            this._evmeVioToolBarPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._evmeVioToolBarPanel1.Controls.Add(this._waitAnimation);
            this._evmeVioToolBarPanel1.Controls.Add(this._actionBar);
            this._evmeVioToolBarPanel1.Controls.Add(this.textBoxSearch);
            this._evmeVioToolBarPanel1.DrawBackground = true;
            this._evmeVioToolBarPanel1.DrawBottomLine = true;
            this._evmeVioToolBarPanel1.Location = new System.Drawing.Point(0, 0);
            this._evmeVioToolBarPanel1.Margin = new System.Windows.Forms.Padding(0);
            this._evmeVioToolBarPanel1.Name = "_evmeVioToolBarPanel1";
            this._evmeVioToolBarPanel1.Size = new System.Drawing.Size(400, 80);
            this._evmeVioToolBarPanel1.TabIndex = 31;
            // 
            // _waitAnimation
            // 
            this._waitAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._waitAnimation.Bordered = false;
            this._waitAnimation.IsSmallAnimation = true;
            this._waitAnimation.Location = new System.Drawing.Point(360, 40);
            this._waitAnimation.Name = "_waitAnimation";
            this._waitAnimation.Size = new System.Drawing.Size(39, 39);
            this._waitAnimation.TabIndex = 3;
            this._waitAnimation.Text = "Bitte warten ...";
            this._waitAnimation.Visible = false;
            // 
            // _actionBar
            // 
            this._actionBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._actionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.IconOnly;
            this._actionBar.Location = new System.Drawing.Point(360, 1);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new System.Drawing.Size(40, 39);
            this._actionBar.TabIndex = 2;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearch.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxSearch.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSearch.Location = new System.Drawing.Point(20, 50);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(330, 23);
            this.textBoxSearch.TabIndex = 1;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.TextBoxSearchTextChanged);
            this.textBoxSearch.Enter += new System.EventHandler(this.TextBoxSearchEnter);
            this.textBoxSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxSearchKeyUp);
            // 
            // listBox
            // 
            this.listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox.FocusOnMouseOver = true;
            this.listBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox.FormattingEnabled = true;
            this.listBox.IntegralHeight = false;
            this.listBox.ItemHeight = 40;
            this.listBox.Location = new System.Drawing.Point(20, 80);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(380, 460);
            this.listBox.TabIndex = 2;
            this.listBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ListBoxMeasureItem);
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.ListBoxSelectedIndexChanged);
            this.listBox.Enter += new System.EventHandler(this.ListBoxEnter);
            this.listBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListBoxKeyUp);
            // 
            // SearchListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.letterChooser);
            this.Controls.Add(this.comboBoxFilter);
            this.Controls.Add(this._labelCount);
            this.Controls.Add(this._evmeVioToolBarPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SearchListControl";
            this.Size = new System.Drawing.Size(400, 560);
            this._evmeVioToolBarPanel1.ResumeLayout(false);
            this._evmeVioToolBarPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AlphabeticalLetterChooser letterChooser;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox textBoxSearch;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox listBox;
        private System.ComponentModel.BackgroundWorker loadContentWorker;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.BackgroundWorker loadImageWorker;
        private System.Windows.Forms.ComboBox comboBoxFilter;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolBarPanel1;
        private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBar;
        private System.Windows.Forms.Label _labelCount;
        private WaitAnimation _waitAnimation;
    }
}
