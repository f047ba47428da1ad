using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.Toolbar;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public partial class NewAppointmentSearchForm
    {
        private WeekPickerExtended _weekPickerEnd;
        private WeekPickerExtended _weekPickerStart;
        private Label _labelTo;
        private Label _labelFrom;
        private Panel _topPanel;
        private Label _labelRequestedTime;
        private Label _labelRequestedTimeLabel;
        private Label _labelWaitForLoading;
        private Label _labelEmptyListOrSelectedDate;
        private WaitAnimation _waitAnimationItemsLoading;
        private ComboBox _comboBoxLocation;
        private Label _labelLocation;

        private EvmeVioListBox _evmeVioListBoxCategories;
        private EvmeVioListBox _evmeVioListBoxTeamMember;
        private EvmeVioListBox _evmeVioListBoxWeekday;
        private EvmeVioListBox _evmeVioListBoxTimeOfDay;
        private EvmeVioListBox _evmeVioListBoxAppointments;

        private System.Windows.Forms.Label labelHintStrictMode;
        
        #region Designer
        private System.ComponentModel.IContainer components = null;

        private EvmeVioToolBar _evmeVioToolPanel;
        private VerticalControlSpace verticalControlSpace1;
        private VerticalControlSpace verticalControlSpace2;
        private VerticalControlSpace verticalControlSpace3;
        private VerticalControlSpace verticalControlSpace4;
        private VerticalControlSpace verticalControlSpace5;
        private VerticalControlSpace verticalControlSpace6;
        private System.Windows.Forms.Button buttonBookSelectedDates;
        
        private System.Windows.Forms.Label labelNoOfSelected;

        private EvmeVioListBox _evmeVioListBoxDates;
        private EvmeVioListBox _evmeVioListBox_SelectedAppointments;

        private void InitializeComponent()
        {
            _labelEmptyListOrSelectedDate = new Label();
            _labelWaitForLoading = new Label();
            labelNoOfSelected = new System.Windows.Forms.Label();
            _evmeVioListBox_SelectedAppointments = new EvmeVioListBox();
            verticalControlSpace6 = new VerticalControlSpace();
            verticalControlSpace5 = new VerticalControlSpace();
            _evmeVioListBoxDates = new EvmeVioListBox();
            verticalControlSpace4 = new VerticalControlSpace();
            verticalControlSpace3 = new VerticalControlSpace();
            verticalControlSpace2 = new VerticalControlSpace();
            verticalControlSpace1 = new VerticalControlSpace();
            _evmeVioToolPanel = new EvmeVioToolBar();
            labelHintStrictMode = new System.Windows.Forms.Label();
            _labelLocation = new System.Windows.Forms.Label();
            _comboBoxLocation = new System.Windows.Forms.ComboBox();
            _labelRequestedTime = new System.Windows.Forms.Label();
            _labelRequestedTimeLabel = new System.Windows.Forms.Label();
            _topPanel = new System.Windows.Forms.Panel();
            _labelTo = new System.Windows.Forms.Label();
            _labelFrom = new System.Windows.Forms.Label();
            _weekPickerStart = new WeekPickerExtended();
            _weekPickerEnd = new WeekPickerExtended();
            _evmeVioListBoxAppointments = new EvmeVioListBox();
            _evmeVioListBoxTimeOfDay = new EvmeVioListBox();
            _evmeVioListBoxWeekday = new EvmeVioListBox();
            _evmeVioListBoxTeamMember = new EvmeVioListBox();
            _evmeVioListBoxCategories = new EvmeVioListBox();
            buttonBookSelectedDates = new System.Windows.Forms.Button();
            _waitAnimationItemsLoading = new WaitAnimation();
            _evmeVioToolPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _labelEmptyListOrSelectedDate
            // 
            _labelEmptyListOrSelectedDate.BackColor = System.Drawing.Color.White;
            _labelEmptyListOrSelectedDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            _labelEmptyListOrSelectedDate.Location = new System.Drawing.Point(740, 100);
            _labelEmptyListOrSelectedDate.Name = "_labelEmptyListOrSelectedDate";
            _labelEmptyListOrSelectedDate.Size = new System.Drawing.Size(204, 43);
            _labelEmptyListOrSelectedDate.TabIndex = 36;
            _labelEmptyListOrSelectedDate.Text = "Keine Termine gefunden";
            _labelEmptyListOrSelectedDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelWaitForLoading
            // 
            _labelWaitForLoading.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            _labelWaitForLoading.Location = new System.Drawing.Point(3, 100);
            _labelWaitForLoading.Name = "_labelWaitForLoading";
            _labelWaitForLoading.Size = new System.Drawing.Size(1023, 500);
            _labelWaitForLoading.TabIndex = 42;
            _labelWaitForLoading.Text = "Termindaten werden geladen...";
            _labelWaitForLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNoOfSelected
            // 
            labelNoOfSelected.BackColor = System.Drawing.Color.White;
            labelNoOfSelected.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            labelNoOfSelected.Location = new System.Drawing.Point(955, 102);
            labelNoOfSelected.Name = "labelNoOfSelected";
            labelNoOfSelected.Size = new System.Drawing.Size(216, 40);
            labelNoOfSelected.TabIndex = 47;
            labelNoOfSelected.Text = "{0} Termine ausgewählt";
            labelNoOfSelected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _evmeVioListBox_SelectedAppointments
            // 
            _evmeVioListBox_SelectedAppointments.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            _evmeVioListBox_SelectedAppointments.BorderStyle = BorderStyle.None;
            _evmeVioListBox_SelectedAppointments.DrawMode = DrawMode.OwnerDrawVariable;
            _evmeVioListBox_SelectedAppointments.FocusOnMouseOver = false;
            _evmeVioListBox_SelectedAppointments.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            _evmeVioListBox_SelectedAppointments.FormattingEnabled = true;
            _evmeVioListBox_SelectedAppointments.IntegralHeight = false;
            _evmeVioListBox_SelectedAppointments.ItemHeight = 255;
            _evmeVioListBox_SelectedAppointments.Location = new System.Drawing.Point(955, 146);
            _evmeVioListBox_SelectedAppointments.Name = "_evmeVioListBox_SelectedAppointments";
            _evmeVioListBox_SelectedAppointments.ShowHiddenItems = false;
            _evmeVioListBox_SelectedAppointments.Size = new System.Drawing.Size(216, 404);
            _evmeVioListBox_SelectedAppointments.TabIndex = 46;
            _evmeVioListBox_SelectedAppointments.ItemCheckStateChanged += _evmeVioListBox_SelectedAppointments_ItemCheckStateChanged;
            _evmeVioListBox_SelectedAppointments.Click += EvmeVioListBox_SelectedAppointments_Click;
            // 
            // verticalControlSpace6
            // 
            verticalControlSpace6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            verticalControlSpace6.Location = new System.Drawing.Point(945, 101);
            verticalControlSpace6.Name = "verticalControlSpace6";
            verticalControlSpace6.Size = new System.Drawing.Size(10, 500);
            verticalControlSpace6.SpacerMode = GUI.Style.Controls.SpacerMode.Small;
            verticalControlSpace6.TabIndex = 45;
            verticalControlSpace6.Text = "verticalControlSpace6";
            // 
            // verticalControlSpace5
            // 
            verticalControlSpace5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            verticalControlSpace5.Location = new System.Drawing.Point(733, 101);
            verticalControlSpace5.Name = "verticalControlSpace5";
            verticalControlSpace5.Size = new System.Drawing.Size(10, 500);
            verticalControlSpace5.SpacerMode = GUI.Style.Controls.SpacerMode.Small;
            verticalControlSpace5.TabIndex = 44;
            verticalControlSpace5.Text = "verticalControlSpace5";
            // 
            // _evmeVioListBoxDates
            // 
            _evmeVioListBoxDates.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            _evmeVioListBoxDates.BorderStyle = BorderStyle.None;
            _evmeVioListBoxDates.DrawMode = DrawMode.OwnerDrawVariable;
            _evmeVioListBoxDates.FocusOnMouseOver = false;
            _evmeVioListBoxDates.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            _evmeVioListBoxDates.FormattingEnabled = true;
            _evmeVioListBoxDates.IntegralHeight = false;
            _evmeVioListBoxDates.ItemHeight = 255;
            _evmeVioListBoxDates.Location = new System.Drawing.Point(605, 101);
            _evmeVioListBoxDates.Name = "_evmeVioListBoxDates";
            _evmeVioListBoxDates.ShowHiddenItems = false;
            _evmeVioListBoxDates.Size = new System.Drawing.Size(127, 500);
            _evmeVioListBoxDates.TabIndex = 43;
            _evmeVioListBoxDates.SelectedIndexChanged += EvmeVioListBoxDates_SelectedIndexChanged;
            // 
            // verticalControlSpace4
            // 
            verticalControlSpace4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            verticalControlSpace4.Location = new System.Drawing.Point(595, 100);
            verticalControlSpace4.Name = "verticalControlSpace4";
            verticalControlSpace4.Size = new System.Drawing.Size(10, 500);
            verticalControlSpace4.SpacerMode = GUI.Style.Controls.SpacerMode.Small;
            verticalControlSpace4.TabIndex = 41;
            verticalControlSpace4.Text = "verticalControlSpace4";
            // 
            // verticalControlSpace3
            // 
            verticalControlSpace3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            verticalControlSpace3.Location = new System.Drawing.Point(440, 100);
            verticalControlSpace3.Name = "verticalControlSpace3";
            verticalControlSpace3.Size = new System.Drawing.Size(10, 500);
            verticalControlSpace3.SpacerMode = GUI.Style.Controls.SpacerMode.Small;
            verticalControlSpace3.TabIndex = 40;
            verticalControlSpace3.Text = "verticalControlSpace3";
            // 
            // verticalControlSpace2
            // 
            verticalControlSpace2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            verticalControlSpace2.Location = new System.Drawing.Point(370, 100);
            verticalControlSpace2.Name = "verticalControlSpace2";
            verticalControlSpace2.Size = new System.Drawing.Size(10, 500);
            verticalControlSpace2.SpacerMode = GUI.Style.Controls.SpacerMode.Small;
            verticalControlSpace2.TabIndex = 39;
            verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // verticalControlSpace1
            // 
            verticalControlSpace1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            verticalControlSpace1.Location = new System.Drawing.Point(190, 100);
            verticalControlSpace1.Name = "verticalControlSpace1";
            verticalControlSpace1.Size = new System.Drawing.Size(10, 500);
            verticalControlSpace1.SpacerMode = GUI.Style.Controls.SpacerMode.Small;
            verticalControlSpace1.TabIndex = 38;
            verticalControlSpace1.Text = "verticalControlSpace1";
            // 
            // _evmeVioToolPanel
            // 
            _evmeVioToolPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            _evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _evmeVioToolPanel.Controls.Add(labelHintStrictMode);
            _evmeVioToolPanel.Controls.Add(_labelLocation);
            _evmeVioToolPanel.Controls.Add(_comboBoxLocation);
            _evmeVioToolPanel.Controls.Add(_labelRequestedTime);
            _evmeVioToolPanel.Controls.Add(_labelRequestedTimeLabel);
            _evmeVioToolPanel.Controls.Add(_topPanel);
            _evmeVioToolPanel.Controls.Add(_labelTo);
            _evmeVioToolPanel.Controls.Add(_labelFrom);
            _evmeVioToolPanel.Controls.Add(_weekPickerStart);
            _evmeVioToolPanel.Controls.Add(_weekPickerEnd);
            _evmeVioToolPanel.DrawBackground = true;
            _evmeVioToolPanel.DrawBottomLine = true;
            _evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            _evmeVioToolPanel.Name = "_evmeVioToolPanel";
            _evmeVioToolPanel.Size = new System.Drawing.Size(1172, 100);
            _evmeVioToolPanel.TabIndex = 37;
            // 
            // labelHintStrictMode
            // 
            labelHintStrictMode.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            labelHintStrictMode.Location = new System.Drawing.Point(450, 13);
            labelHintStrictMode.Name = "labelHintStrictMode";
            labelHintStrictMode.Size = new System.Drawing.Size(716, 40);
            labelHintStrictMode.TabIndex = 53;
            labelHintStrictMode.Text = "Hinweis: Im Kalendermodus vorgeplant werden nur bereits angelegte, buchbare Termine gesucht!";
            labelHintStrictMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _labelLocation
            // 
            _labelLocation.AutoSize = true;
            _labelLocation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            _labelLocation.Location = new System.Drawing.Point(586, 61);
            _labelLocation.Name = "_labelLocation";
            _labelLocation.Size = new System.Drawing.Size(63, 18);
            _labelLocation.TabIndex = 52;
            _labelLocation.Text = "Standort";
            // 
            // _comboBoxLocation
            // 
            _comboBoxLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBoxLocation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            _comboBoxLocation.FormattingEnabled = true;
            _comboBoxLocation.Location = new System.Drawing.Point(655, 58);
            _comboBoxLocation.Name = "_comboBoxLocation";
            _comboBoxLocation.Size = new System.Drawing.Size(318, 26);
            _comboBoxLocation.TabIndex = 51;
            _comboBoxLocation.SelectedIndexChanged += ComboBoxLocation_SelectedIndexChanged;
            // 
            // _labelRequestedTime
            // 
            _labelRequestedTime.BackColor = System.Drawing.Color.Transparent;
            _labelRequestedTime.Font = new System.Drawing.Font("Tahoma", 12F);
            _labelRequestedTime.Location = new System.Drawing.Point(840, 20);
            _labelRequestedTime.Name = "_labelRequestedTime";
            _labelRequestedTime.Size = new System.Drawing.Size(150, 33);
            _labelRequestedTime.TabIndex = 50;
            _labelRequestedTime.Text = "[00:00]";
            _labelRequestedTime.Visible = false;
            // 
            // _labelRequestedTimeLabel
            // 
            _labelRequestedTimeLabel.BackColor = System.Drawing.Color.Transparent;
            _labelRequestedTimeLabel.Font = new System.Drawing.Font("Tahoma", 12F);
            _labelRequestedTimeLabel.Location = new System.Drawing.Point(650, 20);
            _labelRequestedTimeLabel.Name = "_labelRequestedTimeLabel";
            _labelRequestedTimeLabel.Size = new System.Drawing.Size(190, 33);
            _labelRequestedTimeLabel.TabIndex = 49;
            _labelRequestedTimeLabel.Text = "Gewünschte Uhrzeit:";
            _labelRequestedTimeLabel.Visible = false;
            // 
            // _topPanel
            // 
            _topPanel.Dock = DockStyle.Top;
            _topPanel.Location = new System.Drawing.Point(0, 0);
            _topPanel.Name = "_topPanel";
            _topPanel.Size = new System.Drawing.Size(1172, 10);
            _topPanel.TabIndex = 48;
            // 
            // _labelTo
            // 
            _labelTo.AutoSize = true;
            _labelTo.BackColor = System.Drawing.Color.Transparent;
            _labelTo.Font = new System.Drawing.Font("Tahoma", 18F);
            _labelTo.Location = new System.Drawing.Point(260, 30);
            _labelTo.Name = "_labelTo";
            _labelTo.Size = new System.Drawing.Size(42, 29);
            _labelTo.TabIndex = 44;
            _labelTo.Text = "bis";
            // 
            // _labelFrom
            // 
            _labelFrom.AutoSize = true;
            _labelFrom.BackColor = System.Drawing.Color.Transparent;
            _labelFrom.Font = new System.Drawing.Font("Tahoma", 18F);
            _labelFrom.Location = new System.Drawing.Point(50, 30);
            _labelFrom.Name = "_labelFrom";
            _labelFrom.Size = new System.Drawing.Size(51, 29);
            _labelFrom.TabIndex = 43;
            _labelFrom.Text = "von";
            // 
            // _weekPickerStart
            // 
            _weekPickerStart.DayFont = new System.Drawing.Font("Tahoma", 35F, System.Drawing.FontStyle.Bold);
            _weekPickerStart.IsExtended = false;
            _weekPickerStart.Label = "von:";
            _weekPickerStart.Location = new System.Drawing.Point(110, 20);
            _weekPickerStart.MinimumAllowedDate = new System.DateTime(0L);
            _weekPickerStart.MonthFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            _weekPickerStart.Name = "_weekPickerStart";
            _weekPickerStart.SelectedDate = new System.DateTime(2013, 9, 23, 0, 0, 0, 0);
            _weekPickerStart.ShowEndDate = false;
            _weekPickerStart.Size = new System.Drawing.Size(120, 70);
            _weekPickerStart.TabIndex = 42;
            _weekPickerStart.TopFont = new System.Drawing.Font("Tahoma", 7F);
            _weekPickerStart.YearFont = new System.Drawing.Font("Tahoma", 10F);
            _weekPickerStart.DateChanged += WeekPickerStartValueChanged;
            // 
            // _weekPickerEnd
            // 
            _weekPickerEnd.DayFont = new System.Drawing.Font("Tahoma", 35F, System.Drawing.FontStyle.Bold);
            _weekPickerEnd.IsExtended = false;
            _weekPickerEnd.Label = "von:";
            _weekPickerEnd.Location = new System.Drawing.Point(310, 20);
            _weekPickerEnd.MinimumAllowedDate = new System.DateTime(0L);
            _weekPickerEnd.MonthFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            _weekPickerEnd.Name = "_weekPickerEnd";
            _weekPickerEnd.SelectedDate = new System.DateTime(2013, 9, 23, 0, 0, 0, 0);
            _weekPickerEnd.ShowEndDate = true;
            _weekPickerEnd.Size = new System.Drawing.Size(120, 70);
            _weekPickerEnd.TabIndex = 0;
            _weekPickerEnd.TopFont = new System.Drawing.Font("Tahoma", 7F);
            _weekPickerEnd.YearFont = new System.Drawing.Font("Tahoma", 10F);
            _weekPickerEnd.DateChanged += WeekPickerEndValueChanged;
            // 
            // _evmeVioListBoxAppointments
            // 
            _evmeVioListBoxAppointments.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            _evmeVioListBoxAppointments.BorderStyle = BorderStyle.None;
            _evmeVioListBoxAppointments.DrawMode = DrawMode.OwnerDrawVariable;
            _evmeVioListBoxAppointments.FocusOnMouseOver = false;
            _evmeVioListBoxAppointments.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            _evmeVioListBoxAppointments.FormattingEnabled = true;
            _evmeVioListBoxAppointments.IntegralHeight = false;
            _evmeVioListBoxAppointments.ItemHeight = 255;
            _evmeVioListBoxAppointments.Location = new System.Drawing.Point(740, 146);
            _evmeVioListBoxAppointments.Name = "_evmeVioListBoxAppointments";
            _evmeVioListBoxAppointments.ShowHiddenItems = false;
            _evmeVioListBoxAppointments.Size = new System.Drawing.Size(204, 457);
            _evmeVioListBoxAppointments.TabIndex = 24;
            _evmeVioListBoxAppointments.SelectedIndexChanged += _evmeVioListBoxAppointments_SelectedIndexChanged;
            // 
            // _evmeVioListBoxTimeOfDay
            // 
            _evmeVioListBoxTimeOfDay.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            _evmeVioListBoxTimeOfDay.BorderStyle = BorderStyle.None;
            _evmeVioListBoxTimeOfDay.DrawMode = DrawMode.OwnerDrawVariable;
            _evmeVioListBoxTimeOfDay.FocusOnMouseOver = false;
            _evmeVioListBoxTimeOfDay.FormattingEnabled = true;
            _evmeVioListBoxTimeOfDay.IntegralHeight = false;
            _evmeVioListBoxTimeOfDay.ItemHeight = 32;
            _evmeVioListBoxTimeOfDay.Location = new System.Drawing.Point(450, 100);
            _evmeVioListBoxTimeOfDay.Name = "_evmeVioListBoxTimeOfDay";
            _evmeVioListBoxTimeOfDay.ShowHiddenItems = false;
            _evmeVioListBoxTimeOfDay.Size = new System.Drawing.Size(145, 500);
            _evmeVioListBoxTimeOfDay.TabIndex = 23;
            _evmeVioListBoxTimeOfDay.SelectedIndexChanged += EvmeVioListBoxTimeOfDaySelectedIndexChanged;
            // 
            // _evmeVioListBoxWeekday
            // 
            _evmeVioListBoxWeekday.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            _evmeVioListBoxWeekday.BorderStyle = BorderStyle.None;
            _evmeVioListBoxWeekday.DrawMode = DrawMode.OwnerDrawVariable;
            _evmeVioListBoxWeekday.FocusOnMouseOver = false;
            _evmeVioListBoxWeekday.FormattingEnabled = true;
            _evmeVioListBoxWeekday.IntegralHeight = false;
            _evmeVioListBoxWeekday.ItemHeight = 32;
            _evmeVioListBoxWeekday.Location = new System.Drawing.Point(380, 100);
            _evmeVioListBoxWeekday.Name = "_evmeVioListBoxWeekday";
            _evmeVioListBoxWeekday.SelectionMode = SelectionMode.MultiExtended;
            _evmeVioListBoxWeekday.ShowHiddenItems = false;
            _evmeVioListBoxWeekday.Size = new System.Drawing.Size(60, 500);
            _evmeVioListBoxWeekday.TabIndex = 22;
            _evmeVioListBoxWeekday.SelectedIndexChanged += EvmeVioListBoxWeekday_SelectedIndexChanged;
            // 
            // _evmeVioListBoxTeamMember
            // 
            _evmeVioListBoxTeamMember.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            _evmeVioListBoxTeamMember.BorderStyle = BorderStyle.None;
            _evmeVioListBoxTeamMember.DrawMode = DrawMode.OwnerDrawVariable;
            _evmeVioListBoxTeamMember.FocusOnMouseOver = false;
            _evmeVioListBoxTeamMember.FormattingEnabled = true;
            _evmeVioListBoxTeamMember.IntegralHeight = false;
            _evmeVioListBoxTeamMember.ItemHeight = 32;
            _evmeVioListBoxTeamMember.Location = new System.Drawing.Point(200, 100);
            _evmeVioListBoxTeamMember.Name = "_evmeVioListBoxTeamMember";
            _evmeVioListBoxTeamMember.ShowHiddenItems = false;
            _evmeVioListBoxTeamMember.Size = new System.Drawing.Size(170, 500);
            _evmeVioListBoxTeamMember.TabIndex = 21;
            _evmeVioListBoxTeamMember.SelectedIndexChanged += EvmeVioListBoxTeamMember_SelectedIndexChanged;
            // 
            // _evmeVioListBoxCategories
            // 
            _evmeVioListBoxCategories.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            _evmeVioListBoxCategories.BorderStyle = BorderStyle.None;
            _evmeVioListBoxCategories.DrawMode = DrawMode.OwnerDrawVariable;
            _evmeVioListBoxCategories.FocusOnMouseOver = false;
            _evmeVioListBoxCategories.FormattingEnabled = true;
            _evmeVioListBoxCategories.IntegralHeight = false;
            _evmeVioListBoxCategories.ItemHeight = 32;
            _evmeVioListBoxCategories.Location = new System.Drawing.Point(0, 100);
            _evmeVioListBoxCategories.Name = "_evmeVioListBoxCategories";
            _evmeVioListBoxCategories.ShowHiddenItems = false;
            _evmeVioListBoxCategories.Size = new System.Drawing.Size(190, 500);
            _evmeVioListBoxCategories.TabIndex = 20;
            _evmeVioListBoxCategories.SelectedIndexChanged += EvmeVioListBoxCategoriesSelectedIndexChanged;
            // 
            // buttonBookSelectedDates
            // 
            buttonBookSelectedDates.BackColor = System.Drawing.Color.White;
            buttonBookSelectedDates.FlatStyle = FlatStyle.Flat;
            buttonBookSelectedDates.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            buttonBookSelectedDates.Location = new System.Drawing.Point(958, 556);
            buttonBookSelectedDates.Name = "buttonBookSelectedDates";
            buttonBookSelectedDates.Size = new System.Drawing.Size(208, 41);
            buttonBookSelectedDates.TabIndex = 48;
            buttonBookSelectedDates.Text = "Termine buchen";
            buttonBookSelectedDates.UseVisualStyleBackColor = false;
            buttonBookSelectedDates.Click += buttonBookSelectedDates_Click;
            // 
            // _waitAnimationItemsLoading
            // 
            _waitAnimationItemsLoading.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left)));
            _waitAnimationItemsLoading.Bordered = false;
            _waitAnimationItemsLoading.IsSmallAnimation = false;
            _waitAnimationItemsLoading.Location = new System.Drawing.Point(744, 146);
            _waitAnimationItemsLoading.Name = "_waitAnimationItemsLoading";
            _waitAnimationItemsLoading.Size = new System.Drawing.Size(199, 451);
            _waitAnimationItemsLoading.TabIndex = 35;
            _waitAnimationItemsLoading.Text = "Bitte warten...";
            _waitAnimationItemsLoading.Visible = false;
            // 
            // NewAppointmentSearchForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(buttonBookSelectedDates);
            Controls.Add(_waitAnimationItemsLoading);
            Controls.Add(labelNoOfSelected);
            Controls.Add(_evmeVioListBox_SelectedAppointments);
            Controls.Add(verticalControlSpace6);
            Controls.Add(verticalControlSpace5);
            Controls.Add(_evmeVioListBoxDates);
            Controls.Add(verticalControlSpace4);
            Controls.Add(verticalControlSpace3);
            Controls.Add(verticalControlSpace2);
            Controls.Add(verticalControlSpace1);
            Controls.Add(_evmeVioToolPanel);
            Controls.Add(_labelEmptyListOrSelectedDate);
            Controls.Add(_evmeVioListBoxAppointments);
            Controls.Add(_evmeVioListBoxTimeOfDay);
            Controls.Add(_evmeVioListBoxWeekday);
            Controls.Add(_evmeVioListBoxTeamMember);
            Controls.Add(_evmeVioListBoxCategories);
            Controls.Add(_labelWaitForLoading);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Name = "NewAppointmentSearchForm";
            Size = new System.Drawing.Size(1170, 600);
            _evmeVioToolPanel.ResumeLayout(false);
            _evmeVioToolPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
