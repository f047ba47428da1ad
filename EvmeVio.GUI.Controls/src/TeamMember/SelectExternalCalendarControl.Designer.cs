namespace EvmeVio.GUI.Controls.TeamMember
{
  partial class SelectExternalCalendarControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _evmeVioListBoxCalendarList;
    private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
    private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectExternalCalendarControl));
      this._evmeVioListBoxCalendarList = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
      this._buttonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
      this._buttonOk = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
      this.SuspendLayout();
      // 
      // _evmeVioListBoxCalendarList
      // 
      this._evmeVioListBoxCalendarList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this._evmeVioListBoxCalendarList.FocusOnMouseOver = false;
      this._evmeVioListBoxCalendarList.FormattingEnabled = true;
      this._evmeVioListBoxCalendarList.Location = new System.Drawing.Point(0, 0);
      this._evmeVioListBoxCalendarList.Name = "_evmeVioListBoxCalendarList";
      this._evmeVioListBoxCalendarList.ShowHiddenItems = false;
      this._evmeVioListBoxCalendarList.Size = new System.Drawing.Size(397, 239);
      this._evmeVioListBoxCalendarList.TabIndex = 0;
      this._evmeVioListBoxCalendarList.SelectedIndexChanged += new System.EventHandler(this._evmeVioListBoxCalendarList_SelectedIndexChanged);
      // 
      // _buttonCancel
      // 
      this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._buttonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.EvmeVioSecondary;
      this._buttonCancel.CenterText = false;
      this._buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._buttonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
      this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
      this._buttonCancel.ImageId = "icon_cancel";
      this._buttonCancel.IsSelected = false;
      this._buttonCancel.Location = new System.Drawing.Point(154, 10);
      this._buttonCancel.Name = "_buttonCancel";
      this._buttonCancel.ProcessGlobalKeyEvents = true;
      this._buttonCancel.Size = new System.Drawing.Size(120, 40);
      this._buttonCancel.TabIndex = 28;
      this._buttonCancel.Text = "Abbrechen";
      this._buttonCancel.UseVisualStyleBackColor = true;
      // 
      // _buttonOk
      // 
      this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._buttonOk.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.EvmeVioPrimary;
      this._buttonOk.CenterText = false;
      this._buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._buttonOk.GlobalShortCut = System.Windows.Forms.Keys.None;
      this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
      this._buttonOk.ImageId = "icon_okay";
      this._buttonOk.IsSelected = false;
      this._buttonOk.Location = new System.Drawing.Point(284, 9);
      this._buttonOk.Name = "_buttonOk";
      this._buttonOk.ProcessGlobalKeyEvents = true;
      this._buttonOk.Size = new System.Drawing.Size(90, 40);
      this._buttonOk.TabIndex = 27;
      this._buttonOk.Text = "Ok";
      this._buttonOk.UseVisualStyleBackColor = true;
      // 
      // SelectExternalCalendarControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this._evmeVioListBoxCalendarList);
      this.MaximumSize = new System.Drawing.Size(400, 240);
      this.MinimumSize = new System.Drawing.Size(400, 240);
      this.Name = "SelectExternalCalendarControl";
      this.Size = new System.Drawing.Size(398, 238);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
