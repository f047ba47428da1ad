using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
    using GUI.Style.Controls;
    using GUI.Style.Controls.ActionBar;
    using GUI.Style.Controls.ListBox;
    using GUI.Style.Controls.Toolbar;

    partial class WorkShiftCategoryConfigurationControl
    {
        private System.ComponentModel.IContainer components;
        private Panel panelContent;
        private VerticalControlSpace verticalControlSpace2;
        private EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVioToolBar evmeVioToolBar1;
        private EvmeVioActionBar _actionBar;
        private EvmeVioToolbarButton _buttonDelete;
        private Panel _scrollPanel;
        private Panel _controlPanel;
        private EvmeVioToolBar _evmeVioToolBarAllowedAppointments;
        private EvmeVioActionBar _actionBarAllowedAppointments;
        private EvmeVioToolbarButton _evmeVioToolbarButtonRemoveAllowedAppointment;
        private EvmeVioListBox _evmeVioListBoxAllowedAppointments;
        private HeadlineLabel _headlineAllowedAppointments;
        private YesNoConfigurationControl _yesNoConfigurationCanHaveAppointments;
        private EvmeVioRadioButtonPanel _radioButtonPanelCanHaveAppointments;
        private TextConfigurationControl _textConfigurationControlTitle;
        private MaskedTextConfigurationControl _maskedTextConfigurationDefaultDuration;
        private ColorConfigurationControl _colorConfiguration;
        private VerticalControlSpace _spacer;
        private WebBrowser _help;
        private EvmeVioListBox _evmeVioListBox;
        private EvmeVioToolBar panelDisabled;
        private Label label1;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkShiftCategoryConfigurationControl));
            this.panelContent = new Panel();
            this.verticalControlSpace2 = new VerticalControlSpace();
            this._evmeVioToolPanel = new EvmeVioToolBar();
            this.evmeVioToolBar1 = new EvmeVioToolBar();
            this._actionBar = new EvmeVioActionBar();
            this._buttonDelete = new EvmeVioToolbarButton();
            this._scrollPanel = new Panel();
            this._controlPanel = new Panel();
            this._evmeVioToolBarAllowedAppointments = new EvmeVioToolBar();
            this._actionBarAllowedAppointments = new EvmeVioActionBar();
            this._evmeVioToolbarButtonRemoveAllowedAppointment = new EvmeVioToolbarButton();
            this._evmeVioListBoxAllowedAppointments = new EvmeVioListBox();
            this._headlineAllowedAppointments = new HeadlineLabel();
            this._spacer = new VerticalControlSpace();
            this._help = new WebBrowser();
            this._evmeVioListBox = new EvmeVioListBox();
            this.panelDisabled = new EvmeVioToolBar();
            this.label1 = new Label();
            this._yesNoConfigurationCanHaveAppointments = new YesNoConfigurationControl();
            this._radioButtonPanelCanHaveAppointments = new EvmeVioRadioButtonPanel(this.components);
            this._textConfigurationControlTitle = new TextConfigurationControl();
            this._maskedTextConfigurationDefaultDuration = new MaskedTextConfigurationControl();
            this._colorConfiguration = new ColorConfigurationControl();
            this.panelContent.SuspendLayout();
            this._evmeVioToolPanel.SuspendLayout();
            this.evmeVioToolBar1.SuspendLayout();
            this._scrollPanel.SuspendLayout();
            this._controlPanel.SuspendLayout();
            this._evmeVioToolBarAllowedAppointments.SuspendLayout();
            this.panelDisabled.SuspendLayout();
            this._yesNoConfigurationCanHaveAppointments.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelContent.Controls.Add(this.verticalControlSpace2);
            this.panelContent.Controls.Add(this._evmeVioToolPanel);
            this.panelContent.Controls.Add(this._scrollPanel);
            this.panelContent.Controls.Add(this._spacer);
            this.panelContent.Controls.Add(this._help);
            this.panelContent.Controls.Add(this._evmeVioListBox);
            this.panelContent.Location = new Point(0, 33);
            this.panelContent.Margin = new Padding(0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new Size(1050, 810);
            this.panelContent.TabIndex = 61;
            // 
            // verticalControlSpace2
            // 
            this.verticalControlSpace2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.verticalControlSpace2.Location = new Point(253, 0);
            this.verticalControlSpace2.Name = "verticalControlSpace2";
            this.verticalControlSpace2.Size = new Size(10, 811);
            this.verticalControlSpace2.SpacerMode = SpacerMode.Both;
            this.verticalControlSpace2.TabIndex = 62;
            this.verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // _evmeVioToolPanel
            // 
            this._evmeVioToolPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._evmeVioToolPanel.Controls.Add(this.evmeVioToolBar1);
            this._evmeVioToolPanel.DrawBackground = true;
            this._evmeVioToolPanel.DrawBottomLine = false;
            this._evmeVioToolPanel.Location = new Point(0, -1);
            this._evmeVioToolPanel.Margin = new Padding(0);
            this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
            this._evmeVioToolPanel.Size = new Size(1050, 60);
            this._evmeVioToolPanel.TabIndex = 61;
            // 
            // evmeVioToolBar1
            // 
            this.evmeVioToolBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.evmeVioToolBar1.Controls.Add(this._actionBar);
            this.evmeVioToolBar1.Controls.Add(this._buttonDelete);
            this.evmeVioToolBar1.DrawBackground = true;
            this.evmeVioToolBar1.DrawBottomLine = true;
            this.evmeVioToolBar1.Location = new Point(0, 1);
            this.evmeVioToolBar1.Name = "evmeVioToolBar1";
            this.evmeVioToolBar1.Size = new Size(1050, 59);
            this.evmeVioToolBar1.TabIndex = 50;
            // 
            // _actionBar
            // 
            this._actionBar.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.IconOnly;
            this._actionBar.Location = new Point(210, 0);
            this._actionBar.Name = "_actionBar";
            this._actionBar.Size = new Size(40, 39);
            this._actionBar.TabIndex = 60;
            // 
            // _buttonDelete
            // 
            this._buttonDelete.ButtonStyle = EvmeVioButtonStyle.Default;
            this._buttonDelete.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._buttonDelete.ForeColor = Color.White;
            this._buttonDelete.GlobalShortCut = Keys.None;
            this._buttonDelete.Image = ((Image)(resources.GetObject("_buttonDelete.Image")));
            this._buttonDelete.ImageId = "icon_delete";
            this._buttonDelete.IsSelected = false;
            this._buttonDelete.Location = new Point(320, 0);
            this._buttonDelete.Name = "_buttonDelete";
            this._buttonDelete.ProcessGlobalKeyEvents = true;
            this._buttonDelete.Size = new Size(110, 40);
            this._buttonDelete.TabIndex = 4;
            this._buttonDelete.Text = "Löschen";
            this._buttonDelete.UseVisualStyleBackColor = true;
            this._buttonDelete.Click += new System.EventHandler(this.ButtonDeleteClick);
            // 
            // _scrollPanel
            // 
            this._scrollPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this._scrollPanel.AutoScroll = true;
            this._scrollPanel.BackColor = Color.White;
            this._scrollPanel.Controls.Add(this._controlPanel);
            this._scrollPanel.Location = new Point(263, 60);
            this._scrollPanel.Margin = new Padding(0);
            this._scrollPanel.Name = "_scrollPanel";
            this._scrollPanel.Size = new Size(450, 793);
            this._scrollPanel.TabIndex = 66;
            // 
            // _controlPanel
            // 
            this._controlPanel.AutoSize = true;
            this._controlPanel.Controls.Add(this._evmeVioToolBarAllowedAppointments);
            this._controlPanel.Controls.Add(this._evmeVioListBoxAllowedAppointments);
            this._controlPanel.Controls.Add(this._headlineAllowedAppointments);
            this._controlPanel.Controls.Add(this._yesNoConfigurationCanHaveAppointments);
            this._controlPanel.Controls.Add(this._textConfigurationControlTitle);
            this._controlPanel.Controls.Add(this._maskedTextConfigurationDefaultDuration);
            this._controlPanel.Controls.Add(this._colorConfiguration);
            this._controlPanel.Dock = DockStyle.Top;
            this._controlPanel.Location = new Point(0, 0);
            this._controlPanel.Name = "_controlPanel";
            this._controlPanel.Size = new Size(450, 744);
            this._controlPanel.TabIndex = 7;
            // 
            // _evmeVioToolBarAllowedAppointments
            // 
            this._evmeVioToolBarAllowedAppointments.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._evmeVioToolBarAllowedAppointments.Controls.Add(this._actionBarAllowedAppointments);
            this._evmeVioToolBarAllowedAppointments.Controls.Add(this._evmeVioToolbarButtonRemoveAllowedAppointment);
            this._evmeVioToolBarAllowedAppointments.DrawBackground = false;
            this._evmeVioToolBarAllowedAppointments.DrawBottomLine = true;
            this._evmeVioToolBarAllowedAppointments.Location = new Point(0, 300);
            this._evmeVioToolBarAllowedAppointments.Name = "_evmeVioToolBarAllowedAppointments";
            this._evmeVioToolBarAllowedAppointments.Size = new Size(450, 60);
            this._evmeVioToolBarAllowedAppointments.TabIndex = 63;
            this._evmeVioToolBarAllowedAppointments.Visible = false;
            // 
            // _actionBarAllowedAppointments
            // 
            this._actionBarAllowedAppointments.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._actionBarAllowedAppointments.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.IconOnly;
            this._actionBarAllowedAppointments.Enabled = false;
            this._actionBarAllowedAppointments.Location = new Point(410, 0);
            this._actionBarAllowedAppointments.Name = "_actionBarAllowedAppointments";
            this._actionBarAllowedAppointments.Size = new Size(40, 40);
            this._actionBarAllowedAppointments.TabIndex = 61;
            // 
            // _evmeVioToolbarButtonRemoveAllowedAppointment
            // 
            this._evmeVioToolbarButtonRemoveAllowedAppointment.ButtonStyle = EvmeVioButtonStyle.Default;
            this._evmeVioToolbarButtonRemoveAllowedAppointment.Enabled = false;
            this._evmeVioToolbarButtonRemoveAllowedAppointment.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._evmeVioToolbarButtonRemoveAllowedAppointment.ForeColor = Color.White;
            this._evmeVioToolbarButtonRemoveAllowedAppointment.GlobalShortCut = Keys.None;
            this._evmeVioToolbarButtonRemoveAllowedAppointment.Image = ((Image)(resources.GetObject("_evmeVioToolbarButtonRemoveAllowedAppointment.Image")));
            this._evmeVioToolbarButtonRemoveAllowedAppointment.ImageId = "icon_delete";
            this._evmeVioToolbarButtonRemoveAllowedAppointment.IsSelected = false;
            this._evmeVioToolbarButtonRemoveAllowedAppointment.Location = new Point(60, 0);
            this._evmeVioToolbarButtonRemoveAllowedAppointment.Name = "_evmeVioToolbarButtonRemoveAllowedAppointment";
            this._evmeVioToolbarButtonRemoveAllowedAppointment.ProcessGlobalKeyEvents = true;
            this._evmeVioToolbarButtonRemoveAllowedAppointment.Size = new Size(110, 40);
            this._evmeVioToolbarButtonRemoveAllowedAppointment.TabIndex = 61;
            this._evmeVioToolbarButtonRemoveAllowedAppointment.Text = "Entfernen";
            this._evmeVioToolbarButtonRemoveAllowedAppointment.UseVisualStyleBackColor = true;
            this._evmeVioToolbarButtonRemoveAllowedAppointment.Click += new System.EventHandler(this.EvmeVioToolbarButtonRemoveAllowedAppointmentClick);
            // 
            // _evmeVioListBoxAllowedAppointments
            // 
            this._evmeVioListBoxAllowedAppointments.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._evmeVioListBoxAllowedAppointments.BorderStyle = BorderStyle.None;
            this._evmeVioListBoxAllowedAppointments.DrawMode = DrawMode.OwnerDrawVariable;
            this._evmeVioListBoxAllowedAppointments.Enabled = false;
            this._evmeVioListBoxAllowedAppointments.FocusOnMouseOver = false;
            this._evmeVioListBoxAllowedAppointments.FormattingEnabled = true;
            this._evmeVioListBoxAllowedAppointments.Location = new Point(0, 360);
            this._evmeVioListBoxAllowedAppointments.Name = "_evmeVioListBoxAllowedAppointments";
            this._evmeVioListBoxAllowedAppointments.Size = new Size(450, 381);
            this._evmeVioListBoxAllowedAppointments.TabIndex = 62;
            this._evmeVioListBoxAllowedAppointments.Visible = false;
            this._evmeVioListBoxAllowedAppointments.SelectedIndexChanged += new System.EventHandler(this.EvmeVioListBoxAllowedAppointmentsSelectedIndexChanged);
            // 
            // _headlineAllowedAppointments
            // 
            this._headlineAllowedAppointments.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._headlineAllowedAppointments.Location = new Point(0, 280);
            this._headlineAllowedAppointments.Name = "_headlineAllowedAppointments";
            this._headlineAllowedAppointments.Size = new Size(450, 20);
            this._headlineAllowedAppointments.TabIndex = 8;
            this._headlineAllowedAppointments.Text = "Erlaubte Termintypen";
            this._headlineAllowedAppointments.Visible = false;
            // 
            // _spacer
            // 
            this._spacer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this._spacer.Location = new Point(713, 3);
            this._spacer.Name = "_spacer";
            this._spacer.Size = new Size(10, 808);
            this._spacer.SpacerMode = SpacerMode.Both;
            this._spacer.TabIndex = 65;
            // 
            // _help
            // 
            this._help.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._help.Location = new Point(723, 60);
            this._help.Margin = new Padding(0);
            this._help.MinimumSize = new Size(20, 20);
            this._help.Name = "_help";
            this._help.Size = new Size(324, 750);
            this._help.TabIndex = 64;
            // 
            // _evmeVioListBox
            // 
            this._evmeVioListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this._evmeVioListBox.BorderStyle = BorderStyle.None;
            this._evmeVioListBox.DrawMode = DrawMode.OwnerDrawVariable;
            this._evmeVioListBox.FocusOnMouseOver = false;
            this._evmeVioListBox.FormattingEnabled = true;
            this._evmeVioListBox.IntegralHeight = false;
            this._evmeVioListBox.Location = new Point(3, 60);
            this._evmeVioListBox.Margin = new Padding(0);
            this._evmeVioListBox.Name = "_evmeVioListBox";
            this._evmeVioListBox.Size = new Size(250, 747);
            this._evmeVioListBox.TabIndex = 63;
            this._evmeVioListBox.SelectedIndexChanged += new System.EventHandler(this.EvmeVioListBoxSelectedIndexChanged);
            // 
            // panelDisabled
            // 
            this.panelDisabled.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelDisabled.Controls.Add(this.label1);
            this.panelDisabled.DrawBackground = true;
            this.panelDisabled.DrawBottomLine = false;
            this.panelDisabled.Location = new Point(0, 0);
            this.panelDisabled.Name = "panelDisabled";
            this.panelDisabled.Size = new Size(1050, 33);
            this.panelDisabled.TabIndex = 67;
            this.panelDisabled.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BackColor = SystemColors.Info;
            this.label1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(0, 0);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(1050, 33);
            this.label1.TabIndex = 1;
            this.label1.Text = "Dieses Feature ist nur in den Standardversionen verfügbar";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _yesNoConfigurationCanHaveAppointments
            // 
            this._yesNoConfigurationCanHaveAppointments.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._yesNoConfigurationCanHaveAppointments.BackColor = Color.White;
            this._yesNoConfigurationCanHaveAppointments.Controls.Add(this._radioButtonPanelCanHaveAppointments);
            this._yesNoConfigurationCanHaveAppointments.Enabled = false;
            this._yesNoConfigurationCanHaveAppointments.Font = new Font("Tahoma", 8.25F);
            this._yesNoConfigurationCanHaveAppointments.ForeColor = Color.FromArgb(27, 27, 27);
            this._yesNoConfigurationCanHaveAppointments.Label = "Termine hinzufügen";
            this._yesNoConfigurationCanHaveAppointments.Location = new Point(0, 210);
            this._yesNoConfigurationCanHaveAppointments.Name = "_yesNoConfigurationCanHaveAppointments";
            this._yesNoConfigurationCanHaveAppointments.Size = new Size(450, 70);
            this._yesNoConfigurationCanHaveAppointments.TabIndex = 8;
            this._yesNoConfigurationCanHaveAppointments.Value = false;
            this._yesNoConfigurationCanHaveAppointments.ValueChanged += new System.EventHandler(this.YesNoConfigurationCanHaveAppointmentsValueChanged);
            // 
            // _radioButtonPanelCanHaveAppointments
            // 
            this._radioButtonPanelCanHaveAppointments.Anchor = AnchorStyles.Right;
            this._radioButtonPanelCanHaveAppointments.Buttons = null;
            this._radioButtonPanelCanHaveAppointments.Location = new Point(320, 10);
            this._radioButtonPanelCanHaveAppointments.Name = "_radioButtonPanelCanHaveAppointments";
            this._radioButtonPanelCanHaveAppointments.RadioButtonStyle = EvmeVioRadioButtonStyle.Toggle;
            this._radioButtonPanelCanHaveAppointments.SelectedIndex = -1;
            this._radioButtonPanelCanHaveAppointments.Size = new Size(110, 50);
            this._radioButtonPanelCanHaveAppointments.TabIndex = 2;
            // 
            // _textConfigurationControlTitle
            // 
            this._textConfigurationControlTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._textConfigurationControlTitle.BackColor = Color.White;
            this._textConfigurationControlTitle.Enabled = false;
            this._textConfigurationControlTitle.ErrorText = "";
            this._textConfigurationControlTitle.Font = new Font("Tahoma", 8.25F);
            this._textConfigurationControlTitle.ForeColor = Color.FromArgb(27, 27, 27);
            this._textConfigurationControlTitle.IsReadOnly = false;
            this._textConfigurationControlTitle.IsUppercaseOnly = false;
            this._textConfigurationControlTitle.Label = "Titel";
            this._textConfigurationControlTitle.Location = new Point(0, 0);
            this._textConfigurationControlTitle.Name = "_textConfigurationControlTitle";
            this._textConfigurationControlTitle.ShowError = false;
            this._textConfigurationControlTitle.Size = new Size(450, 70);
            this._textConfigurationControlTitle.TabIndex = 0;
            this._textConfigurationControlTitle.Value = "";
            this._textConfigurationControlTitle.ValueChanged += this.TextConfigurationControlTitleValueChanged;
            // 
            // _maskedTextConfigurationDefaultDuration
            // 
            this._maskedTextConfigurationDefaultDuration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._maskedTextConfigurationDefaultDuration.BackColor = Color.White;
            this._maskedTextConfigurationDefaultDuration.Enabled = false;
            this._maskedTextConfigurationDefaultDuration.Font = new Font("Tahoma", 8.25F);
            this._maskedTextConfigurationDefaultDuration.ForeColor = Color.FromArgb(27, 27, 27);
            this._maskedTextConfigurationDefaultDuration.Label = "Standard Dauer";
            this._maskedTextConfigurationDefaultDuration.Location = new Point(0, 70);
            this._maskedTextConfigurationDefaultDuration.Mask = "##:##";
            this._maskedTextConfigurationDefaultDuration.Name = "_maskedTextConfigurationDefaultDuration";
            this._maskedTextConfigurationDefaultDuration.Size = new Size(450, 70);
            this._maskedTextConfigurationDefaultDuration.TabIndex = 2;
            this._maskedTextConfigurationDefaultDuration.Value = "  :";
            // 
            // _colorConfiguration
            // 
            this._colorConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._colorConfiguration.BackColor = Color.White;
            this._colorConfiguration.Enabled = false;
            this._colorConfiguration.Font = new Font("Tahoma", 8.25F);
            this._colorConfiguration.ForeColor = Color.FromArgb(27, 27, 27);
            this._colorConfiguration.Label = "Farbe";
            this._colorConfiguration.Location = new Point(0, 140);
            this._colorConfiguration.Name = "_colorConfiguration";
            this._colorConfiguration.SelectedColor = Color.Firebrick;
            this._colorConfiguration.Size = new Size(450, 70);
            this._colorConfiguration.TabIndex = 3;
            this._colorConfiguration.SelectedColorChanged += new System.EventHandler(this.ColorConfigurationSelectedColorChanged);
            // 
            // WorkShiftCategoryConfigurationControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panelDisabled);
            this.Controls.Add(this.panelContent);
            this.Name = "WorkShiftCategoryConfigurationControl";
            this.Size = new Size(1050, 845);
            this.panelContent.ResumeLayout(false);
            this._evmeVioToolPanel.ResumeLayout(false);
            this.evmeVioToolBar1.ResumeLayout(false);
            this._scrollPanel.ResumeLayout(false);
            this._scrollPanel.PerformLayout();
            this._controlPanel.ResumeLayout(false);
            this._evmeVioToolBarAllowedAppointments.ResumeLayout(false);
            this.panelDisabled.ResumeLayout(false);
            this._yesNoConfigurationCanHaveAppointments.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
