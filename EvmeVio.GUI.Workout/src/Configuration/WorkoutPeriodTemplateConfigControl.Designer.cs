using EvmeVio.Localization;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
 
namespace EvmeVio.GUI.Workout.Configuration
{
	partial class WorkoutPeriodTemplateConfigControl
    {
		#region Windows Forms Designer generated code
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private WaitAnimation _waitAnimationList;
        private EvmeVioToolBar evmeVioToolBar1;
		private VerticalControlSpace verticalControlSpace2;
		private EvmeVioListBox _listBoxTemplates;
        private EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVioToolbarButton _buttonDelete;
        private System.Windows.Forms.HelpProvider helpProvider1;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvmeVio.GUI.Workout.Configuration.WorkoutPeriodTemplateConfigControl));
		    this._waitAnimationList = new EvmeVio.GUI.Controls.Common.WaitAnimation();
		    this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
		    this.verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
		    this._listBoxTemplates = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
		    this._evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
		    this._buttonDelete = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
		    this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this._labelTemplateName = new System.Windows.Forms.Label();
            this._labelTemplateDescription = new System.Windows.Forms.Label();
            this._pictureBoxIcon = new System.Windows.Forms.PictureBox();
		    this._contentPanel = new System.Windows.Forms.Panel();
            this.yNPeriodRenamingControl = new EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl();
            this._evmeVioToolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxIcon)).BeginInit();
            this._contentPanel.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // _waitAnimationList
		    // 
		    this._waitAnimationList.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		                | System.Windows.Forms.AnchorStyles.Left) 
		                | System.Windows.Forms.AnchorStyles.Right)));
		    this._waitAnimationList.Bordered = false;
		    this._waitAnimationList.IsSmallAnimation = false;
		    this._waitAnimationList.Location = new System.Drawing.Point(10, 140);
		    this._waitAnimationList.Name = "_waitAnimationList";
		    this._waitAnimationList.Size = new System.Drawing.Size(440, 700);
		    this._waitAnimationList.TabIndex = 62;
		    this._waitAnimationList.Text = "Bitte warten...";
		    this._waitAnimationList.Visible = false;
		    // 
		    // evmeVioToolBar1
		    // 
		    this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		    this.evmeVioToolBar1.DrawBackground = true;
		    this.evmeVioToolBar1.DrawBottomLine = true;
		    this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
		    this.evmeVioToolBar1.Name = "evmeVioToolBar1";
		    this.evmeVioToolBar1.Size = new System.Drawing.Size(450, 60);
		    this.evmeVioToolBar1.TabIndex = 60;
		    // 
		    // verticalControlSpace2
		    // 
		    this.verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		                | System.Windows.Forms.AnchorStyles.Left)));
		    this.verticalControlSpace2.Location = new System.Drawing.Point(450, 0);
		    this.verticalControlSpace2.Name = "verticalControlSpace2";
		    this.verticalControlSpace2.Size = new System.Drawing.Size(10, 800);
		    this.verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Both;
		    this.verticalControlSpace2.TabIndex = 61;
		    this.verticalControlSpace2.Text = "verticalControlSpace2";
		    // 
		    // _listBoxTemplates
		    // 
		    this._listBoxTemplates.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		                | System.Windows.Forms.AnchorStyles.Left)));
		    this._listBoxTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
		    this._listBoxTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
		    this._listBoxTemplates.FocusOnMouseOver = false;
		    this._listBoxTemplates.IntegralHeight = false;
		    this._listBoxTemplates.Location = new System.Drawing.Point(0, 130);
		    this._listBoxTemplates.Name = "_listBoxTemplates";
		    this._listBoxTemplates.Size = new System.Drawing.Size(450, 664);
		    this._listBoxTemplates.TabIndex = 59;
		    this._listBoxTemplates.SelectedIndexChanged += new System.EventHandler(this.ListBoxTemplatesSelectedIndexChanged);
		    // 
		    // _evmeVioToolPanel
		    // 
		    this._evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		    this._evmeVioToolPanel.Controls.Add(this.evmeVioToolBar1);
		    this._evmeVioToolPanel.Controls.Add(this._buttonDelete);
		    this._evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
		    this._evmeVioToolPanel.DrawBackground = true;
		    this._evmeVioToolPanel.DrawBottomLine = false;
		    this._evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
		    this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
		    this._evmeVioToolPanel.Size = new System.Drawing.Size(1050, 60);
		    this._evmeVioToolPanel.TabIndex = 63;
		    // 
		    // _buttonDelete
		    // 
		    this._buttonDelete.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		    this._buttonDelete.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.NormalButton;
		    this._buttonDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		    this._buttonDelete.ForeColor = System.Drawing.Color.White;
		    this._buttonDelete.GlobalShortCut = System.Windows.Forms.Keys.None;
		    this._buttonDelete.Image = ((System.Drawing.Image) (resources.GetObject("_buttonDelete.Image")));
		    this._buttonDelete.ImageId = "icon_delete";
		    this._buttonDelete.IsSelected = false;
		    this._buttonDelete.Location = new System.Drawing.Point(470, 0);
		    this._buttonDelete.Name = "_buttonDelete";
		    this._buttonDelete.ProcessGlobalKeyEvents = true;
		    this._buttonDelete.Size = new System.Drawing.Size(130, 40);
		    this._buttonDelete.TabIndex = 6;
		    this._buttonDelete.Text = "Löschen";
		    this._buttonDelete.UseVisualStyleBackColor = true;
		    this._buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
            // 
            // _labelTemplateName
            // 
            this._labelTemplateName.Font = new System.Drawing.Font("Tahoma", 14f);
            this._labelTemplateName.Location = new System.Drawing.Point(490, 90);
            this._labelTemplateName.Name = "_labelTemplateName";
            this._labelTemplateName.Size = new System.Drawing.Size(390, 30);
            this._labelTemplateName.TabIndex = 64;
            this._labelTemplateName.Text = "Template";
            this._labelTemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelTemplateDescription
            // 
            this._labelTemplateDescription.Font = new System.Drawing.Font("Tahoma", 10f);
            this._labelTemplateDescription.Location = new System.Drawing.Point(530, 130);
            this._labelTemplateDescription.Name = "_labelTemplateDescription";
            this._labelTemplateDescription.Size = new System.Drawing.Size(380, 20);
            this._labelTemplateDescription.TabIndex = 65;
            this._labelTemplateDescription.Text = "Beschreibung";
            // 
            // _pictureBoxIcon
            // 
            this._pictureBoxIcon.Location = new System.Drawing.Point(500, 130);
            this._pictureBoxIcon.Name = "_pictureBoxIcon";
            this._pictureBoxIcon.Size = new System.Drawing.Size(20, 20);
            this._pictureBoxIcon.TabIndex = 66;
            this._pictureBoxIcon.TabStop = false;
            // 
            // _contentPanel
            // 
            this._contentPanel.Controls.Add(this.yNPeriodRenamingControl);
            this._contentPanel.Location = new System.Drawing.Point(0, 63);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(450, 70);
            this._contentPanel.TabIndex = 67;
            // 
            // yNPeriodRenamingControl
            // 
            this.yNPeriodRenamingControl.BackColor = System.Drawing.Color.White;
            this.yNPeriodRenamingControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.yNPeriodRenamingControl.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (27)))), ((int) (((byte) (27)))), ((int) (((byte) (27)))));
            this.yNPeriodRenamingControl.Label = "label1";
            this.yNPeriodRenamingControl.Location = new System.Drawing.Point(0, 0);
            this.yNPeriodRenamingControl.Name = "yNPeriodRenamingControl";
            this.yNPeriodRenamingControl.Size = new System.Drawing.Size(450, 70);
            this.yNPeriodRenamingControl.TabIndex = 0;
            this.yNPeriodRenamingControl.Value = false;
            // 
            // WorkoutPeriodTemplateConfigControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._contentPanel);
            this.Controls.Add(this._pictureBoxIcon);
            this.Controls.Add(this._labelTemplateDescription);
            this.Controls.Add(this._labelTemplateName);
            this.Controls.Add(this.verticalControlSpace2);
            this.Controls.Add(this._evmeVioToolPanel);
            this.Controls.Add(this._waitAnimationList);
            this.Controls.Add(this._listBoxTemplates);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "WorkoutPeriodTemplateConfigControl";
            this.Size = new System.Drawing.Size(1050, 800);
            this.Load += new System.EventHandler(this.WorkoutTemplateEditViewLoad);
            this._evmeVioToolPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxIcon)).EndInit();
            this._contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}



		#endregion

        private System.Windows.Forms.Label _labelTemplateName;
        private System.Windows.Forms.Label _labelTemplateDescription;
        private System.Windows.Forms.PictureBox _pictureBoxIcon;
        private System.Windows.Forms.Panel _contentPanel;
        private Controls.Configuration.YesNoConfigurationControl yNPeriodRenamingControl;
	}
}
