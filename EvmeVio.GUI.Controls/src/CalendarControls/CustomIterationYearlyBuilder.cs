/*
 * Edits a yearly recurrence rule in one of two modes: a fixed day number in a chosen month, or an
 * ordinal weekday such as "first Monday" in a chosen month. The constructor builds the three
 * lookup lists and binds them to the combo boxes. SetIterationTemplate wraps the incoming template
 * and pushes its values into the controls, and UpdateIterationTemplate later writes the controls
 * back into that same wrapper. The two radio buttons decide which group of inputs is enabled and
 * which group UpdateIterationTemplate reads.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.CalendarSync;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Controls.CalendarControls
{
  /// <summary>
  /// Управляющий элемент для создания шаблона повторения "Ежегодно" в календаре
  /// </summary>
  public class CustomIterationYearlyBuilder : CustomIterationBuilderControl<YearlyIterationTemplate>
  {
    #region Variables

    private IContainer components;
    private ComboBox _comboBoxYearlyMonth;
    private Label label8;
    private ComboBox _comboBoxYearlyDay;
    private ComboBox _comboBoxYearlyIterationType;
    private RadioButton _radioButtonYearlyDayIteration;
    private ComboBox _comboBoxYearlyDayIterationMonth;
    private NumericUpDown _numericUpDownYearlyDayIteration;
    private RadioButton _radioButtonYearlyMonthlyIteration;
    private Label label9;
    private Label label10;
    private NumericUpDown _numericUpDownYearlyIteration;

    /// <summary>
    /// Starts empty and is replaced by the Fill methods. SetControls searches these lists by value
    /// to find the entry to select.
    /// </summary>
    private List<ListDisplayItem<int>> _yearlyMonthItems = new List<ListDisplayItem<int>>();
    private List<ListDisplayItem<IterationSequence>> _yearlyIterationTypeItems = new List<ListDisplayItem<IterationSequence>>();
    private List<ListDisplayItem<WorkDay>> _yearlyWorkdaysItems = new List<ListDisplayItem<WorkDay>>();

    #endregion

    #region Constructors

    /// <summary>
    /// Создает новый объект <see cref="CustomIterationYearlyBuilder"/>.
    /// </summary>
    public CustomIterationYearlyBuilder()
    {
      // InitializeComponent must run first because the Fill methods set DataSource on combo boxes
      // that it creates. None of the three Fill calls depends on another.
      InitializeComponent();
      FillComboBoxYearlyDay();
      FillComboBoxYearlyIterationType();
      FillYearlyMonthComboBoxes();
    }

    #endregion

    /// <see cref="ICustomIterationBuilder.SetIterationTemplate(CustomIterationTemplate)"/>
    public override void SetIterationTemplate(CustomIterationTemplate iterationTemplate)
    {
      // The wrapper is stored in IterationTemplateWrapper, which UpdateIterationTemplate later
      // writes into, so this call has to come before any update.
      IterationTemplateWrapper = new YearlyIterationTemplate(iterationTemplate);
      SetControls(IterationTemplateWrapper);
    }

    /// <see cref="CustomIterationBuilderControl{T}.SetControls(IterationTemplateWrapper)"/>
    public override void SetControls(IterationTemplateWrapper iterationTemplate)
    {
      // `as` yields null for any other wrapper type, so those wrappers fall through to the base
      // implementation.
      var yearlyIterationTemplate = iterationTemplate as YearlyIterationTemplate;
      if (yearlyIterationTemplate != null)
      {
        SetControls(yearlyIterationTemplate);
        return;
      }
      base.SetControls(iterationTemplate);
    }

    /// <summary>
    /// Установка элементов по ежегодному шаблону
    /// </summary>
    protected void SetControls(YearlyIterationTemplate iterationTemplate)
    {
      // For a template of another type, the controls keep their current values.
      if (iterationTemplate.IterationType != IterationType.Yearly)
        return;

      // The designer sets no Minimum or Maximum, so the NumericUpDown defaults of 0 to 100 apply,
      // and a value outside that range makes the setter throw.
      _numericUpDownYearlyIteration.Value = iterationTemplate.Interruption;
      if (!iterationTemplate.UseSequence)
      {
        _radioButtonYearlyMonthlyIteration.Checked = true;
        // Only the first day is shown. An empty Days list yields 0.
        _numericUpDownYearlyDayIteration.Value = iterationTemplate.Days.FirstOrDefault();
        // Matches the month number against the list's values. For example, Month 3 selects the
        // third entry.
        _comboBoxYearlyDayIterationMonth.SelectedItem = _yearlyMonthItems.FirstOrDefault(i => i.Item == iterationTemplate.Month);
      }
      else
      {
        _radioButtonYearlyDayIteration.Checked = true;
        _comboBoxYearlyIterationType.SelectedItem = _yearlyIterationTypeItems.FirstOrDefault(i => i.Item == iterationTemplate.IterationSequence);
        _comboBoxYearlyDay.SelectedItem = _yearlyWorkdaysItems.FirstOrDefault(i => i.Item == iterationTemplate.WorkDays);
        _comboBoxYearlyMonth.SelectedItem = _yearlyMonthItems.FirstOrDefault(i => i.Item == iterationTemplate.Month);
      }
    }

    /// <summary>
    /// Заполнение шаблона значениями из контролов
    /// </summary>
    protected override void UpdateIterationTemplate()
    {
      // Общее
      IterationTemplateWrapper.IterationType = IterationType.Yearly;
      // The NumericUpDown keeps its default of zero decimal places, so the cast to int loses
      // nothing.
      IterationTemplateWrapper.Interruption = (int)_numericUpDownYearlyIteration.Value;

      // This check and the next one are separate. Radio buttons in one container exclude each
      // other, so at most one branch runs. If neither is checked, only the type and interval are
      // written.
      if (_radioButtonYearlyMonthlyIteration.Checked)
      {
        // Определенный день месяца
        IterationTemplateWrapper.UseSequence = false;
        // Clearing first leaves exactly one day in the list.
        IterationTemplateWrapper.Days.Clear();
        IterationTemplateWrapper.Days.Add((int)_numericUpDownYearlyDayIteration.Value);
        // SelectedItem holds a ListDisplayItem because the combo box is bound to a list of them,
        // so the cast needs an item to be selected.
        IterationTemplateWrapper.Month = ((ListDisplayItem<int>)_comboBoxYearlyDayIterationMonth.SelectedItem).Item;
      }

      if (_radioButtonYearlyDayIteration.Checked)
      {
        // Определенный день недели месяца
        IterationTemplateWrapper.UseSequence = true;
        // In this mode UseSequence is true and the day number list is left as it was. Only the
        // ordinal, the weekday and the month are written.
        IterationTemplateWrapper.IterationSequence = ((ListDisplayItem<IterationSequence>)_comboBoxYearlyIterationType.SelectedItem).Item;
        IterationTemplateWrapper.WorkDays = ((ListDisplayItem<WorkDay>)_comboBoxYearlyDay.SelectedItem).Item;
        IterationTemplateWrapper.Month = ((ListDisplayItem<int>)_comboBoxYearlyMonth.SelectedItem).Item;
      }
    }

    #region Eventhandlers

    /// <summary>
    /// Keeps only the fixed-day inputs usable while their mode is selected. The designer starts
    /// with this button checked and the other group disabled.
    /// </summary>
    private void RadioButtonYearlyMonthlyIterationCheckedChanged(object sender, EventArgs e)
    {
      _numericUpDownYearlyDayIteration.Enabled = _radioButtonYearlyMonthlyIteration.Checked;
      _comboBoxYearlyDayIterationMonth.Enabled = _radioButtonYearlyMonthlyIteration.Checked;
    }

    /// <summary>
    /// Mirrors the handler above for the ordinal-weekday inputs.
    /// </summary>
    private void RadioButtonYearlyDayIterationCheckedChanged(object sender, EventArgs e)
    {
      _comboBoxYearlyIterationType.Enabled = _radioButtonYearlyDayIteration.Checked;
      _comboBoxYearlyDay.Enabled = _radioButtonYearlyDayIteration.Checked;
      _comboBoxYearlyMonth.Enabled = _radioButtonYearlyDayIteration.Checked;
    }

    #endregion

    #region ComboBox creation

    private void FillComboBoxYearlyIterationType()
    {
      _yearlyIterationTypeItems = new List<ListDisplayItem<IterationSequence>>
      {
        new ListDisplayItem<IterationSequence>(Localization.Common.Every, IterationSequence.Every),
        new ListDisplayItem<IterationSequence>(Localization.Common.EveryFirst, IterationSequence.First),
        new ListDisplayItem<IterationSequence>(Localization.Common.EverySecond, IterationSequence.Second),
        new ListDisplayItem<IterationSequence>(Localization.Common.EveryThird, IterationSequence.Third),
        new ListDisplayItem<IterationSequence>(Localization.Common.EveryFourth, IterationSequence.Fourth),
        new ListDisplayItem<IterationSequence>(Localization.Common.EveryFifth, IterationSequence.Fifth),
        new ListDisplayItem<IterationSequence>(Localization.Common.EveryLast, IterationSequence.Last)
      };
      // The designer sets DisplayMember to "DisplayText", so the bound list supplies the text that
      // is shown.
      _comboBoxYearlyIterationType.DataSource = _yearlyIterationTypeItems;
      // Index 0 makes the "every" entry the default.
      _comboBoxYearlyIterationType.SelectedIndex = 0;
    }

    private void FillYearlyMonthComboBoxes()
    {
      // Entry i of MonthNames becomes month number i + 1, so index 0 maps to 1 and index 11 maps
      // to 12. Only the first twelve names are used.
      _yearlyMonthItems = new List<ListDisplayItem<int>>
      {
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[0], 1),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[1], 2),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[2], 3),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[3], 4),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[4], 5),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[5], 6),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[6], 7),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[7], 8),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[8], 9),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[9], 10),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[10], 11),
        new ListDisplayItem<int>(LocalizationProperties.CurrentCulture.DateTimeFormat.MonthNames[11], 12)
      };
      // The same list instance is bound to both month combo boxes.
      _comboBoxYearlyDayIterationMonth.DataSource = _yearlyMonthItems;
      _comboBoxYearlyMonth.DataSource = _yearlyMonthItems;
      _comboBoxYearlyDayIterationMonth.SelectedIndex = 0;
      // Both month selectors start at the first month, value 1.
      _comboBoxYearlyMonth.SelectedIndex = 0;
    }

    private void FillComboBoxYearlyDay()
    {
      _yearlyWorkdaysItems = new List<ListDisplayItem<WorkDay>>
      {
        new ListDisplayItem<WorkDay>(Localization.Common.Weekdays_Monday, WorkDay.Monday),
        new ListDisplayItem<WorkDay>(Localization.Common.Weekdays_Tuesday, WorkDay.Tuesday),
        new ListDisplayItem<WorkDay>(Localization.Common.Weekdays_Wednesday, WorkDay.Wednesday),
        new ListDisplayItem<WorkDay>(Localization.Common.Weekdays_Thursday, WorkDay.Thursday),
        new ListDisplayItem<WorkDay>(Localization.Common.Weekdays_Friday, WorkDay.Friday),
        new ListDisplayItem<WorkDay>(Localization.Common.Weekdays_Saturday, WorkDay.Saturday),
        new ListDisplayItem<WorkDay>(Localization.Common.Weekdays_Sunday, WorkDay.Sunday)
      };
      // Entries run from Monday to Sunday, and SetControls matches them against the template's
      // WorkDays value.
      _comboBoxYearlyDay.DataSource = _yearlyWorkdaysItems;
      _comboBoxYearlyDay.SelectedIndex = 0;
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// The designer container is disposed only when disposing is true. The base call then releases
    /// the child controls.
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
    /// Creates the controls, their positions and their tab order, and wires the CheckedChanged
    /// handlers. The static item lists added here are replaced when the constructor binds each
    /// combo box to its DataSource. BeginInit and EndInit bracket the NumericUpDown setup.
    /// </summary>
    private void InitializeComponent()
    {
      this._comboBoxYearlyMonth = new System.Windows.Forms.ComboBox();
      this.label8 = new System.Windows.Forms.Label();
      this._comboBoxYearlyDay = new System.Windows.Forms.ComboBox();
      this._comboBoxYearlyIterationType = new System.Windows.Forms.ComboBox();
      this._radioButtonYearlyDayIteration = new System.Windows.Forms.RadioButton();
      this._comboBoxYearlyDayIterationMonth = new System.Windows.Forms.ComboBox();
      this._numericUpDownYearlyDayIteration = new System.Windows.Forms.NumericUpDown();
      this._radioButtonYearlyMonthlyIteration = new System.Windows.Forms.RadioButton();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this._numericUpDownYearlyIteration = new System.Windows.Forms.NumericUpDown();
      ((System.ComponentModel.ISupportInitialize)(this._numericUpDownYearlyDayIteration)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._numericUpDownYearlyIteration)).BeginInit();
      this.SuspendLayout();
      // 
      // _comboBoxYearlyMonth
      // 
      this._comboBoxYearlyMonth.DisplayMember = "DisplayText";
      this._comboBoxYearlyMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._comboBoxYearlyMonth.Enabled = false;
      this._comboBoxYearlyMonth.FormattingEnabled = true;
      this._comboBoxYearlyMonth.Items.AddRange(new object[] {
            "Januar",
            "Februar",
            "März",
            "April",
            "Mai",
            "Juni",
            "Juli",
            "August",
            "September",
            "Oktober",
            "November",
            "Dezember"});
      this._comboBoxYearlyMonth.Location = new System.Drawing.Point(70, 100);
      this._comboBoxYearlyMonth.Name = "_comboBoxYearlyMonth";
      this._comboBoxYearlyMonth.Size = new System.Drawing.Size(250, 21);
      this._comboBoxYearlyMonth.TabIndex = 23;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(10, 100);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(17, 13);
      this.label8.TabIndex = 22;
      this.label8.Text = "im";
      // 
      // _comboBoxYearlyDay
      // 
      this._comboBoxYearlyDay.DisplayMember = "DisplayText";
      this._comboBoxYearlyDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._comboBoxYearlyDay.Enabled = false;
      this._comboBoxYearlyDay.FormattingEnabled = true;
      this._comboBoxYearlyDay.Items.AddRange(new object[] {
            "Montag",
            "Dienstag",
            "Mittwoch",
            "Donnerstag",
            "Freitag",
            "Samstag",
            "Sonntag"});
      this._comboBoxYearlyDay.Location = new System.Drawing.Point(200, 70);
      this._comboBoxYearlyDay.Name = "_comboBoxYearlyDay";
      this._comboBoxYearlyDay.Size = new System.Drawing.Size(121, 21);
      this._comboBoxYearlyDay.TabIndex = 21;
      // 
      // _comboBoxYearlyIterationType
      // 
      this._comboBoxYearlyIterationType.DisplayMember = "DisplayText";
      this._comboBoxYearlyIterationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._comboBoxYearlyIterationType.Enabled = false;
      this._comboBoxYearlyIterationType.FormattingEnabled = true;
      this._comboBoxYearlyIterationType.Items.AddRange(new object[] {
            "Jeden",
            "Am ersten",
            "Am zweiten",
            "Am dritten",
            "Am vierten",
            "Am fünften",
            "Am letzten"});
      this._comboBoxYearlyIterationType.Location = new System.Drawing.Point(70, 70);
      this._comboBoxYearlyIterationType.Name = "_comboBoxYearlyIterationType";
      this._comboBoxYearlyIterationType.Size = new System.Drawing.Size(121, 21);
      this._comboBoxYearlyIterationType.TabIndex = 20;
      // 
      // _radioButtonYearlyDayIteration
      // 
      this._radioButtonYearlyDayIteration.AutoSize = true;
      this._radioButtonYearlyDayIteration.Location = new System.Drawing.Point(10, 70);
      this._radioButtonYearlyDayIteration.Name = "_radioButtonYearlyDayIteration";
      this._radioButtonYearlyDayIteration.Size = new System.Drawing.Size(14, 13);
      this._radioButtonYearlyDayIteration.TabIndex = 19;
      this._radioButtonYearlyDayIteration.TabStop = true;
      this._radioButtonYearlyDayIteration.UseVisualStyleBackColor = true;
      this._radioButtonYearlyDayIteration.CheckedChanged += new System.EventHandler(this.RadioButtonYearlyDayIterationCheckedChanged);
      // 
      // _comboBoxYearlyDayIterationMonth
      // 
      this._comboBoxYearlyDayIterationMonth.DisplayMember = "DisplayText";
      this._comboBoxYearlyDayIterationMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._comboBoxYearlyDayIterationMonth.FormattingEnabled = true;
      this._comboBoxYearlyDayIterationMonth.Items.AddRange(new object[] {
            "Januar",
            "Februar",
            "März",
            "April",
            "Mai",
            "Juni",
            "Juli",
            "August",
            "September",
            "Oktober",
            "November",
            "Dezember"});
      this._comboBoxYearlyDayIterationMonth.Location = new System.Drawing.Point(130, 40);
      this._comboBoxYearlyDayIterationMonth.Name = "_comboBoxYearlyDayIterationMonth";
      this._comboBoxYearlyDayIterationMonth.Size = new System.Drawing.Size(121, 21);
      this._comboBoxYearlyDayIterationMonth.TabIndex = 18;
      // 
      // _numericUpDownYearlyDayIteration
      // 
      this._numericUpDownYearlyDayIteration.Location = new System.Drawing.Point(70, 40);
      this._numericUpDownYearlyDayIteration.Name = "_numericUpDownYearlyDayIteration";
      this._numericUpDownYearlyDayIteration.Size = new System.Drawing.Size(50, 20);
      this._numericUpDownYearlyDayIteration.TabIndex = 17;
      this._numericUpDownYearlyDayIteration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // _radioButtonYearlyMonthlyIteration
      // 
      this._radioButtonYearlyMonthlyIteration.AutoSize = true;
      this._radioButtonYearlyMonthlyIteration.Checked = true;
      this._radioButtonYearlyMonthlyIteration.Location = new System.Drawing.Point(10, 40);
      this._radioButtonYearlyMonthlyIteration.Name = "_radioButtonYearlyMonthlyIteration";
      this._radioButtonYearlyMonthlyIteration.Size = new System.Drawing.Size(54, 17);
      this._radioButtonYearlyMonthlyIteration.TabIndex = 16;
      this._radioButtonYearlyMonthlyIteration.TabStop = true;
      this._radioButtonYearlyMonthlyIteration.Text = "Jeden";
      this._radioButtonYearlyMonthlyIteration.UseVisualStyleBackColor = true;
      this._radioButtonYearlyMonthlyIteration.CheckedChanged += new System.EventHandler(this.RadioButtonYearlyMonthlyIterationCheckedChanged);
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(10, 10);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(50, 20);
      this.label9.TabIndex = 15;
      this.label9.Text = "Jedes";
      this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point(130, 10);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(100, 20);
      this.label10.TabIndex = 14;
      this.label10.Text = "Jahr";
      this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _numericUpDownYearlyIteration
      // 
      this._numericUpDownYearlyIteration.Location = new System.Drawing.Point(70, 10);
      this._numericUpDownYearlyIteration.Name = "_numericUpDownYearlyIteration";
      this._numericUpDownYearlyIteration.Size = new System.Drawing.Size(50, 20);
      this._numericUpDownYearlyIteration.TabIndex = 13;
      this._numericUpDownYearlyIteration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // CustomIterationYearlyBuilder
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._comboBoxYearlyMonth);
      this.Controls.Add(this.label8);
      this.Controls.Add(this._comboBoxYearlyDay);
      this.Controls.Add(this._comboBoxYearlyIterationType);
      this.Controls.Add(this._radioButtonYearlyDayIteration);
      this.Controls.Add(this._comboBoxYearlyDayIterationMonth);
      this.Controls.Add(this._numericUpDownYearlyDayIteration);
      this.Controls.Add(this._radioButtonYearlyMonthlyIteration);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.label10);
      this.Controls.Add(this._numericUpDownYearlyIteration);
      this.Name = "CustomIterationYearlyBuilder";
      this.Size = new System.Drawing.Size(500, 130);
      ((System.ComponentModel.ISupportInitialize)(this._numericUpDownYearlyDayIteration)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._numericUpDownYearlyIteration)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
