/*
 * Lets a user pick a team member, an appointment category and an .ics file, with an optional date
 * filter and title-to-participant conversion, and hands these to ICalImportService as an
 * ImportInfo. Every input routes its change event to CheckImportData, which enables the import
 * button only when both IDs resolve and a file exists at the path. SetImportButtonColor repaints
 * the button wherever Enabled is set. Clicking import disables the button, shows a progress popup
 * that stays open until the service's completion callback closes it, and raises
 * AppointmentChanged. Cancel only forwards to the Close delegate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Calendar.iCal;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Application;

namespace EvmeVio.GUI.Controls.CalendarControls.CalendarImport
{
    public class AppointmentImportControl : UserControl
    {
        #region Sichtbare Felder
        private IContainer components;
        private DateTimePicker _dateTimePickerFilterDate;
        private Label _labelCompleteFilterDateSentence;
        private CheckBox _checkBoxFilterByDate;
        private Button _buttonImport;
        private Button _buttonCancel;
        private Button _buttonSearchFile;
        private Label _labelImportFromFile;
        private OskTextBox _oskTextBoxPath;
        private Label _labelImportCategory;
        private ComboBox _comboBoxCategories;
        private Label _labelTeamMember;
        private ComboBox _comboBoxTeamMember;
        private Label labelHeadline;
        private CheckBox _checkBoxConvertTitleToParticipant;
        #endregion

        /// <summary>
        /// Public delegate field rather than an event; the owner assigns it to be told when the
        /// user cancels, and cancelling does nothing while it is null.
        /// </summary>
        public EventHandler Close;

        /// <summary>
        /// Created on each import click and closed in ImportFinished; the field is how the
        /// completion callback reaches the popup that the click opened.
        /// </summary>
        private Popup _progressPopup;

        /// <summary>
        /// Raised from ButtonImport_Click right after the import is handed to the service, not from
        /// ImportFinished.
        /// </summary>
        public event EventHandler AppointmentChanged;

        #region Initialisierung
        public AppointmentImportControl()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Runs after InitializeComponent, so the change handlers are already wired. Setting the
        /// checkbox and the combo selections here calls CheckImportData, which keeps the import
        /// button disabled because File.Exists is false for the still empty path box.
        /// </summary>
        private void Init()
        {
            BackColor = EvmeVioStyle.Background;
            ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            Text = Localization.Application.AppointmentImportWindow_Title;

            // Anzuzeigende Texte:
            _dateTimePickerFilterDate.Value = DateTime.Now.Date.AddDays(-10); // Liegt 10 Tage in der Vergangenheit, damit ein paar frühere Termine auch dabei sind.
            _checkBoxFilterByDate.Checked = true;
            _checkBoxFilterByDate.Text = Localization.Application.AppointmentImportWindow_FilterByDate;
            _checkBoxConvertTitleToParticipant.Text = Localization.Application.AppointmentImportWindow_ConvertTitleToParticipant;
            _labelCompleteFilterDateSentence.Text = Localization.Application.AppointmentImportWindow_FilterByDateCompleteSentence;
            _labelTeamMember.Text = Localization.Application.AppointmentImportWindow_TeamMember;
            _labelImportCategory.Text = Localization.Application.AppointmentImportWindow_ImportCategory;
            _labelImportFromFile.Text = Localization.Application.AppointmentImportWindow_ImportFromFile;

            _buttonSearchFile.Text = Localization.Application.AppointmentImportWindow_SearchFile;
            _buttonCancel.Text = Localization.Application.AppointmentImportWindow_ButtonCancel;
            _buttonImport.Text = Localization.Application.AppointmentImportWindow_ButtonImport;

            _buttonImport.Enabled = false; // Am Anfang nicht aktiv, da nichts eingegeben ist.
            SetImportButtonColor();

            // Alle Teammitglieder
            FillComboBoxTeamMember();

            // Nur die Terminkategorien für sichtbare Terminarten
            FillComboBoxAppointmentCategories();

        }

        /// <summary>
        /// Lists every configured category with its Category object attached. If there are none, it
        /// adds a "none" item carrying null, so GetCategoryId returns null and the import button
        /// stays disabled.
        /// </summary>
        private void FillComboBoxAppointmentCategories()
        {
            _comboBoxCategories.Items.Clear();

            foreach (Category category in AppointmentTypeConfiguration.StaticInstance.Categories)
            {
                SimpleTextListItem item = new SimpleTextListItem(category.Title, category);
                _comboBoxCategories.Items.Add(item);
            }

            // Hat keine Kategorie gefunden. Ersatzkategorie fertig machen.
            if (_comboBoxCategories.Items.Count <= 0)
            {
                var noCategoryFoundItem = new SimpleTextListItem(Localization.Common.None, null);
                _comboBoxCategories.Items.Add(noCategoryFoundItem);
                _comboBoxCategories.SelectedIndex = 0;
                _buttonImport.Enabled = false;
                SetImportButtonColor();
            }
            else // Hat Kategorien gefunden. Das erste Element auswählen
            {
                _comboBoxCategories.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Enabled gives a green fill with background-coloured text; disabled gives the default
        /// text colour on the background colour.
        /// </summary>
        private void SetImportButtonColor()
        {
            if (_buttonImport.Enabled)
            {
                _buttonImport.BackColor = EvmeVioStyle.Green;
                _buttonImport.ForeColor = EvmeVioStyle.Background;
            }
            else
            {
                _buttonImport.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _buttonImport.BackColor = EvmeVioStyle.Background;
            }
        }

        /// <summary>
        /// Selects the entry whose TeamMemberId equals the current member's. With no match or an
        /// empty current ID nothing is selected, so GetTeammemberId returns null and import stays
        /// disabled until the user picks someone.
        /// </summary>
        private void FillComboBoxTeamMember()
        {
            _comboBoxTeamMember.Items.Clear();
            ITeamMember[] teammembers = EvmeVioApplication.Instance.UserManager.GetTeamMembers(false);
            string currentId = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false).TeamMemberId;

            foreach (ITeamMember teammember in teammembers)
            {
                SimpleTextListItem item = new SimpleTextListItem(teammember.DisplayName, teammember);
                _comboBoxTeamMember.Items.Add(item);

                if (!String.IsNullOrEmpty(currentId) && teammember.TeamMemberId == currentId)
                {
                    _comboBoxTeamMember.SelectedItem = item;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Ties the enabled state of the date picker and its trailing label to the filter checkbox.
        /// </summary>
        private void CheckBoxFilterByDate_CheckedChanged(object sender, EventArgs e)
        {
            _dateTimePickerFilterDate.Enabled = _checkBoxFilterByDate.Checked;
            _labelCompleteFilterDateSentence.Enabled = _checkBoxFilterByDate.Checked;
        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            Close?.Invoke(sender, e);
        }

        private void ButtonImport_Click(object sender, EventArgs e)
        {
            // Disabled first so the button cannot be clicked again while the progress popup is up.
            _buttonImport.Enabled = false;
            SetImportButtonColor();

            // Prüfen, ob Import-Infos ausgelesen werden können
            ICalImportService.ImportInfo importInfo = GetImportInfo();

            var importProgress = new CalendarImportProgress(importInfo.FileName);
            _progressPopup = new Popup(importProgress);
            // With AutoClose off the popup stays open until ImportFinished closes it.
            _progressPopup.AutoClose = false;
            _progressPopup.Show(_labelImportCategory);

            if (importInfo != null)
            {
                // The service reports progress through importProgress.ReceiveStatus and calls
                // ImportFinished when done; AppointmentChanged is raised as soon as this call
                // returns.
                ICalImportService.Instance.ImportAppointments(importInfo, importProgress.ReceiveStatus, ImportFinished);
                AppointmentChanged?.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Closes the popup opened by the last import click and repaints the import button from its
        /// current Enabled state, which ButtonImport_Click set to false.
        /// </summary>
        private void ImportFinished(object sender, RunWorkerCompletedEventArgs e)
        {
            _progressPopup.Close();
            SetImportButtonColor();
        }

        /// <summary>
        /// Returns null when either combo lacks a usable selection. The path, the filter flag and
        /// the date are passed as they stand without checking, so CheckImportData tests File.Exists
        /// itself.
        /// </summary>
        private ICalImportService.ImportInfo GetImportInfo()
        {
            string teammemberId = GetTeammemberId();
            string categoryId = GetCategoryId();

            if ((teammemberId == null) || (categoryId == null))
            {
                return null;
            }

            return new ICalImportService.ImportInfo(_oskTextBoxPath.Text, teammemberId, categoryId, _checkBoxConvertTitleToParticipant.Checked, _checkBoxFilterByDate.Checked, _dateTimePickerFilterDate.Value);
        }

        /// <summary>
        /// The cast holds because the combo is filled only with SimpleTextListItem entries; the
        /// "none" fallback carries null and yields no ID.
        /// </summary>
        private string GetCategoryId()
        {
            // Ausgewählte ID
            if ((_comboBoxCategories.Items.Count >= 1) && (_comboBoxCategories.SelectedItem != null))
            {
                SimpleTextListItem categoryItem = (SimpleTextListItem)_comboBoxCategories.SelectedItem;
                if (categoryItem != null)
                {
                    Category category = categoryItem.GetObject<Category>();
                    if (category != null)
                    {
                        return category.Id;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Every item added by FillComboBoxTeamMember wraps an ITeamMember, so a selected item
        /// yields that member's TeamMemberId.
        /// </summary>
        private string GetTeammemberId()
        {
            // Ausgewählte ID
            if ((_comboBoxTeamMember.Items.Count >= 1) && (_comboBoxTeamMember.SelectedItem != null))
            {
                SimpleTextListItem teammemberItem = (SimpleTextListItem)_comboBoxTeamMember.SelectedItem;
                if (teammemberItem != null)
                {
                    return teammemberItem.GetObject<ITeamMember>().TeamMemberId;
                }
            }

            return null;
        }

        /// <summary>
        /// Enables import only when both IDs resolve and a file exists at the typed path. For
        /// example, a selected member and category with the path of a deleted file keep the button
        /// disabled.
        /// </summary>
        private void CheckImportData(object sender, EventArgs e)
        {
            if (GetImportInfo() == null || !File.Exists(_oskTextBoxPath.Text))
            {
                _buttonImport.Enabled = false;              
            }
            else
            {
                _buttonImport.Enabled = true;               
            }
            SetImportButtonColor();
        }

        /// <summary>
        /// The dialog accepts only one existing .ics file. Writing its name into the path box fires
        /// TextChanged, so CheckImportData re-evaluates the button without an explicit call.
        /// </summary>
        private void _buttonSearchFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.DefaultExt = ".ics";
            dialog.Filter = "iCal-Dateien|*.ics";
            dialog.Multiselect = false;
            dialog.RestoreDirectory = true;
            dialog.Title = Localization.Application.AppointmentImportWindow_OpenFileTitle;
            dialog.ValidateNames = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _oskTextBoxPath.Text = dialog.FileName;
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer components are disposed only when disposing is true; base.Dispose then releases
        /// the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires events: every input routes its change event to
        /// CheckImportData, and each button routes to its own click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this._dateTimePickerFilterDate = new DateTimePicker();
            this._labelCompleteFilterDateSentence = new Label();
            this._checkBoxFilterByDate = new CheckBox();
            this._buttonImport = new Button();
            this._buttonCancel = new Button();
            this._buttonSearchFile = new Button();
            this._labelImportFromFile = new Label();
            this._labelImportCategory = new Label();
            this._comboBoxCategories = new ComboBox();
            this._labelTeamMember = new Label();
            this._comboBoxTeamMember = new ComboBox();
            this.labelHeadline = new Label();
            this._checkBoxConvertTitleToParticipant = new CheckBox();
            this._oskTextBoxPath = new OskTextBox();
            this.SuspendLayout();
            // 
            // _dateTimePickerFilterDate
            // 
            this._dateTimePickerFilterDate.Location = new Point(316, 140);
            this._dateTimePickerFilterDate.Name = "_dateTimePickerFilterDate";
            this._dateTimePickerFilterDate.Size = new Size(200, 20);
            this._dateTimePickerFilterDate.TabIndex = 66;
            this._dateTimePickerFilterDate.ValueChanged += new EventHandler(this.CheckImportData);
            // 
            // _labelCompleteFilterDateSentence
            // 
            this._labelCompleteFilterDateSentence.Location = new Point(522, 142);
            this._labelCompleteFilterDateSentence.Name = "_labelCompleteFilterDateSentence";
            this._labelCompleteFilterDateSentence.Size = new Size(178, 18);
            this._labelCompleteFilterDateSentence.TabIndex = 65;
            this._labelCompleteFilterDateSentence.Text = "importieren.";
            // 
            // _checkBoxFilterByDate
            // 
            this._checkBoxFilterByDate.Location = new Point(187, 141);
            this._checkBoxFilterByDate.Name = "_checkBoxFilterByDate";
            this._checkBoxFilterByDate.Size = new Size(123, 19);
            this._checkBoxFilterByDate.TabIndex = 64;
            this._checkBoxFilterByDate.Text = "Nur Termine ab ";
            this._checkBoxFilterByDate.UseVisualStyleBackColor = true;
            this._checkBoxFilterByDate.CheckedChanged += new EventHandler(this.CheckImportData);
            this._checkBoxFilterByDate.TextChanged += new EventHandler(this.CheckImportData);
            // 
            // _buttonImport
            // 
            this._buttonImport.BackColor = Color.White;
            this._buttonImport.FlatStyle = FlatStyle.Flat;
            this._buttonImport.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._buttonImport.Location = new Point(569, 201);
            this._buttonImport.Name = "_buttonImport";
            this._buttonImport.Size = new Size(131, 31);
            this._buttonImport.TabIndex = 63;
            this._buttonImport.Text = "Importieren";
            this._buttonImport.UseVisualStyleBackColor = false;
            this._buttonImport.Click += new EventHandler(this.ButtonImport_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.BackColor = Color.White;
            this._buttonCancel.FlatStyle = FlatStyle.Flat;
            this._buttonCancel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._buttonCancel.Location = new Point(432, 201);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new Size(131, 31);
            this._buttonCancel.TabIndex = 62;
            this._buttonCancel.Text = "Abbrechen";
            this._buttonCancel.UseVisualStyleBackColor = false;
            this._buttonCancel.Click += new EventHandler(this._buttonCancel_Click);
            // 
            // _buttonSearchFile
            // 
            this._buttonSearchFile.BackColor = Color.White;
            this._buttonSearchFile.FlatStyle = FlatStyle.Flat;
            this._buttonSearchFile.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._buttonSearchFile.Location = new Point(569, 96);
            this._buttonSearchFile.Name = "_buttonSearchFile";
            this._buttonSearchFile.Size = new Size(131, 31);
            this._buttonSearchFile.TabIndex = 61;
            this._buttonSearchFile.Text = "Durchsuchen...";
            this._buttonSearchFile.UseVisualStyleBackColor = false;
            this._buttonSearchFile.Click += new EventHandler(this._buttonSearchFile_Click);
            // 
            // _labelImportFromFile
            // 
            this._labelImportFromFile.Location = new Point(3, 103);
            this._labelImportFromFile.Name = "_labelImportFromFile";
            this._labelImportFromFile.Size = new Size(178, 18);
            this._labelImportFromFile.TabIndex = 60;
            this._labelImportFromFile.Text = "Import-Datei:";
            this._labelImportFromFile.TextAlign = ContentAlignment.TopRight;
            // 
            // _labelImportCategory
            // 
            this._labelImportCategory.Location = new Point(3, 70);
            this._labelImportCategory.Name = "_labelImportCategory";
            this._labelImportCategory.Size = new Size(178, 18);
            this._labelImportCategory.TabIndex = 58;
            this._labelImportCategory.Text = "Termine werden importiert als:";
            this._labelImportCategory.TextAlign = ContentAlignment.TopRight;
            // 
            // _comboBoxCategories
            // 
            this._comboBoxCategories.FormattingEnabled = true;
            this._comboBoxCategories.Location = new Point(187, 67);
            this._comboBoxCategories.Name = "_comboBoxCategories";
            this._comboBoxCategories.Size = new Size(179, 21);
            this._comboBoxCategories.TabIndex = 57;
            this._comboBoxCategories.SelectedIndexChanged += new EventHandler(this.CheckImportData);
            // 
            // _labelTeamMember
            // 
            this._labelTeamMember.Location = new Point(3, 38);
            this._labelTeamMember.Name = "_labelTeamMember";
            this._labelTeamMember.Size = new Size(178, 18);
            this._labelTeamMember.TabIndex = 56;
            this._labelTeamMember.Text = "Teammitglied:";
            this._labelTeamMember.TextAlign = ContentAlignment.TopRight;
            // 
            // _comboBoxTeamMember
            // 
            this._comboBoxTeamMember.FormattingEnabled = true;
            this._comboBoxTeamMember.Location = new Point(187, 35);
            this._comboBoxTeamMember.Name = "_comboBoxTeamMember";
            this._comboBoxTeamMember.Size = new Size(179, 21);
            this._comboBoxTeamMember.TabIndex = 55;
            this._comboBoxTeamMember.SelectedIndexChanged += new EventHandler(this.CheckImportData);
            // 
            // labelHeadline
            // 
            this.labelHeadline.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelHeadline.Location = new Point(3, 3);
            this.labelHeadline.Name = "labelHeadline";
            this.labelHeadline.Size = new Size(702, 21);
            this.labelHeadline.TabIndex = 67;
            this.labelHeadline.Text = "Termine aus iCal-Datei (.ics) importieren";
            // 
            // _checkBoxConvertTitleToParticipant
            // 
            this._checkBoxConvertTitleToParticipant.Location = new Point(187, 170);
            this._checkBoxConvertTitleToParticipant.Name = "_checkBoxConvertTitleToParticipant";
            this._checkBoxConvertTitleToParticipant.Size = new Size(513, 19);
            this._checkBoxConvertTitleToParticipant.TabIndex = 68;
            this._checkBoxConvertTitleToParticipant.Text = "Teilnehmername aus Titel ermitteln";
            this._checkBoxConvertTitleToParticipant.UseVisualStyleBackColor = true;
            this._checkBoxConvertTitleToParticipant.CheckedChanged += new EventHandler(this.CheckImportData);
            // 
            // _oskTextBoxPath
            // 
            this._oskTextBoxPath.Location = new Point(187, 100);
            this._oskTextBoxPath.Name = "_oskTextBoxPath";
            this._oskTextBoxPath.Size = new Size(376, 20);
            this._oskTextBoxPath.TabIndex = 59;
            this._oskTextBoxPath.TextChanged += new EventHandler(this.CheckImportData);
            // 
            // AppointmentImportControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this._checkBoxConvertTitleToParticipant);
            this.Controls.Add(this.labelHeadline);
            this.Controls.Add(this._dateTimePickerFilterDate);
            this.Controls.Add(this._labelCompleteFilterDateSentence);
            this.Controls.Add(this._checkBoxFilterByDate);
            this.Controls.Add(this._buttonImport);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonSearchFile);
            this.Controls.Add(this._labelImportFromFile);
            this.Controls.Add(this._oskTextBoxPath);
            this.Controls.Add(this._labelImportCategory);
            this.Controls.Add(this._comboBoxCategories);
            this.Controls.Add(this._labelTeamMember);
            this.Controls.Add(this._comboBoxTeamMember);
            this.Name = "AppointmentImportControl";
            this.Size = new Size(708, 240);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
