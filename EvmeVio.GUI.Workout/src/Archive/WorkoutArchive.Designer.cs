using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Workout.Archive
{
  partial class WorkoutArchive
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkoutArchive));
          this._archiveList = new EvmeVioListBox();
          this._archiveLoader = new System.ComponentModel.BackgroundWorker();
          this._currentWorkout = new System.Windows.Forms.WebBrowser();
          this._borderPanel = new System.Windows.Forms.Panel();
          this._docPanel = new System.Windows.Forms.Panel();
          this._spacer = new VerticalControlSpace();
          this._header = new HeadlineLabel();
          this._buttonCancel = new EvmeVioToolbarButton();
          this._buttonOk = new EvmeVioToolbarButton();
          this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
          this._borderPanel.SuspendLayout();
          this._docPanel.SuspendLayout();
		  this._bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
          // _archiveList
          // 
          this._archiveList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
          this._archiveList.BorderStyle = System.Windows.Forms.BorderStyle.None;
          this._archiveList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
          this._archiveList.FormattingEnabled = true;
          this._archiveList.IntegralHeight = false;
          this._archiveList.Location = new System.Drawing.Point(0, 20);
          this._archiveList.Name = "_archiveList";
          this._archiveList.Size = new System.Drawing.Size(270, 580);
          this._archiveList.TabIndex = 0;
          this._archiveList.SelectedIndexChanged += new System.EventHandler(this.ArchiveListSelectedIndexChanged);
          // 
          // _archiveLoader
          // 
          this._archiveLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ArchiveLoaderDoWork);
          this._archiveLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ArchiveLoaderRunWorkerCompleted);
          // 
          // _currentWorkout
          // 
          this._currentWorkout.AllowWebBrowserDrop = false;
          this._currentWorkout.Dock = System.Windows.Forms.DockStyle.Fill;
          this._currentWorkout.IsWebBrowserContextMenuEnabled = false;
          this._currentWorkout.Location = new System.Drawing.Point(0, 0);
          this._currentWorkout.MinimumSize = new System.Drawing.Size(20, 20);
          this._currentWorkout.Name = "_currentWorkout";
          this._currentWorkout.ScriptErrorsSuppressed = true;
          this._currentWorkout.Size = new System.Drawing.Size(720, 600);
          this._currentWorkout.TabIndex = 1;
          this._currentWorkout.WebBrowserShortcutsEnabled = false;
          // 
          // _borderPanel
          // 
          this._borderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
          this._borderPanel.Controls.Add(this._currentWorkout);
          this._borderPanel.Location = new System.Drawing.Point(280, 0);
          this._borderPanel.Name = "_borderPanel";
          this._borderPanel.Size = new System.Drawing.Size(720, 600);
          this._borderPanel.TabIndex = 3;
          // 
          // _docPanel
          // 
          this._docPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
          this._docPanel.Controls.Add(this._spacer);
          this._docPanel.Controls.Add(this._header);
          this._docPanel.Controls.Add(this._borderPanel);
          this._docPanel.Controls.Add(this._archiveList);
          this._docPanel.Location = new System.Drawing.Point(0, 0);
          this._docPanel.Name = "_docPanel";
          this._docPanel.Size = new System.Drawing.Size(1000, 600);
          this._docPanel.TabIndex = 2;
          // 
          // _spacer
          // 
          this._spacer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
          this._spacer.Location = new System.Drawing.Point(270, 0);
          this._spacer.Name = "_spacer";
          this._spacer.Size = new System.Drawing.Size(10, 600);
          this._spacer.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.NoLine;
          this._spacer.TabIndex = 5;
          // 
          // _header
          // 
          this._header.Location = new System.Drawing.Point(0, 0);
          this._header.Name = "_header";
          this._header.Size = new System.Drawing.Size(270, 20);
          this._header.TabIndex = 4;
          this._header.Text = "Trainingspläne:";
          // 
          // _buttonCancel
          // 
          this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this._buttonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Group;
          this._buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("_buttonCancel.Image")));
          this._buttonCancel.ImageId = "icon_cancel";
          this._buttonCancel.IsSelected = false;
          this._buttonCancel.Location = new System.Drawing.Point(420, 10);
          this._buttonCancel.Name = "_buttonCancel";
          this._buttonCancel.Size = new System.Drawing.Size(130, 30);
          this._buttonCancel.TabIndex = 2;
          this._buttonCancel.Text = "Abbrechen";
          this._buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
          this._buttonCancel.UseVisualStyleBackColor = true;
          this._buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
          // 
          // _buttonOk
          // 
          this._buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this._buttonOk.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Group;
          this._buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("_buttonOk.Image")));
          this._buttonOk.ImageId = "icon_okay";
          this._buttonOk.IsSelected = false;
          this._buttonOk.Location = new System.Drawing.Point(560, 10);
          this._buttonOk.Name = "_buttonOk";
          this._buttonOk.Size = new System.Drawing.Size(415, 30);
          this._buttonOk.TabIndex = 3;
          this._buttonOk.Text = "Neuen Trainingsplan aus gewähltem Trainingsplan erstellen";
          this._buttonOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
          this._buttonOk.UseVisualStyleBackColor = true;
          this._buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
          // 
          // _bottomPanel
          // 
		  this._bottomPanel.Controls.Add(this._buttonOk);
          this._bottomPanel.Controls.Add(this._buttonCancel);
          this._bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		  this._bottomPanel.Location = new System.Drawing.Point(0, 600);
          this._bottomPanel.Name = "_bottomPanel";
          this._bottomPanel.Size = new System.Drawing.Size(1000, 50);
          this._bottomPanel.TabIndex = 28;
          // 
          // WorkoutArchive
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		  this.Controls.Add(this._bottomPanel);
          this.Controls.Add(this._docPanel);
          this.Font = new System.Drawing.Font("Tahoma", 8.25F);
          this.Name = "WorkoutArchive";
          this.Size = new System.Drawing.Size(1000, 650);
          this._borderPanel.ResumeLayout(false);
          this._docPanel.ResumeLayout(false);
          this._bottomPanel.ResumeLayout(false);
          this.ResumeLayout(false);

    }

    #endregion

    private EvmeVioListBox _archiveList;
    private System.ComponentModel.BackgroundWorker _archiveLoader;
    private System.Windows.Forms.WebBrowser _currentWorkout;
    private System.Windows.Forms.Panel _borderPanel;
    private System.Windows.Forms.Panel _docPanel;
    private EvmeVioToolbarButton _buttonCancel;
    private EvmeVioToolbarButton _buttonOk;
    private VerticalControlSpace _spacer;
    private HeadlineLabel _header;
    private BottomPanel _bottomPanel;
  }
}
