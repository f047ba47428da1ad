/*
 * Lets the user edit a printing configuration. The constructor localizes the captions, and when
 * the application is running it also styles the controls and fills the layout, footer, progress
 * and font lists. SetConfiguration parses the XML, or falls back to a default
 * PrintingUserConfiguration, keeps working copies of both disclaimers and pushes every value into
 * the controls. GetConfiguration reads the controls back into that same object and serializes it,
 * so SetConfiguration must run first. CheckedChanged handlers keep dependent options enabled only
 * while their parent option is checked, and choosing a layout selects its default font, which in
 * turn loads a PNG preview.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Printing;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Properties;
using Globalization = EvmeVio.Application.Globalization;

#endregion

namespace EvmeVio.GUI.Controls.Printing
{
  /// <summary>
  /// The _printing config control.
  /// </summary>
  public partial class PrintingConfigControl : UserConfigurationControl
  {
    /// <summary>
    /// The _disclaimer.
    /// </summary>
    private PrintingDisclaimerConfiguration _anamnesisDisclaimer;

    /// <summary>
    /// The _config.
    /// </summary>
    private PrintingUserConfiguration _config;

    /// <summary>
    /// The _disclaimer druck.
    /// </summary>
    private PrintingDisclaimerConfiguration _customerDisclaimer;

    /// <summary>
    /// Initializes a new instance of the <see cref="PrintingConfigControl"/> class.
    /// </summary>
    public PrintingConfigControl()
    {
      // Must run first: Initialize assigns captions and list items to controls that only exist
      // once InitializeComponent has created them.
      InitializeComponent();

      // Fills the combo boxes; FillConfig only selects an index when the list is long enough, so
      // with empty lists the saved choices would be silently skipped.
      Initialize();
    }

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    private void Initialize()
    {
      // Localized captions replace the designer's fixed texts; this part also runs in design mode.
      _groupLayout.Text = Localization.Application.UserConfig_PrintingLayout;
      _groupCustomerPrint.Text = Localization.Application.UserConfig_PrintingHandout;
      _cbMuscleDetails.Text = Localization.Application.UserConfig_PrintingMuscleDetails;
      _cbPrintDataBlock.Text = Localization.Application.UserConfig_PrintingDataBlock;
      _cbPrintTitlePage.Text = Localization.Application.UserConfig_PrintTitlePage;
      groupTitlePage.Text = Localization.Application.UserConfig_TitlePage;
      _buttonEditCustomerDisclaimer.Text =
        Localization.Application.UserConfig_PrintingEditCustomerDisclaimer;
      _cbDisclaimer.Text =
        Localization.Application.UserConfig_PrintingPrintCustomerDisclaimer;
      _cbPrintFigure.Text = Localization.Application.UserConfig_PrintingPrintBodyview;
      _cbPrintCustomerDocs.Text =
        Localization.Application.UserConfig_PrintingPrintCustomerDocumentation;
      _groupAnamnesis.Text = Localization.Application.UserConfig_PrintingAnamnesis;
      _buttonEditAnamneseDisclaimer.Text =
        Localization.Application.UserConfig_PrintingEditAnamnesisDisclaimer;
      _cbAnamneseDisclaimer.Text =
        Localization.Application.UserConfig_PrintingPrintAnamnesisDisclaimer;
      _cbPrintAnamnesis.Text = Localization.Application.UserConfig_PrintingPrintAnamnesis;
      _groupCompact.Text = Localization.Application.UserConfig_PrintingSummary;
      _cbPrintCompact.Text = Localization.Application.UserConfig_PrintingPrintSummary;
      _groupFooter.Text = Localization.Application.UserConfig_PrintingFooter;
      contentGroupBoxProgress.Text = Localization.Application.UserConfig_PrintingHistory;
      _buttonEditChartParams.Text = Localization.Application.UserConfig_PrintingProgressChartConfig;
      _checkBoxPrintChart.Text = Localization.Application.UserConfig_PrintingRecheckProgressChart;

      // An entry's position is the value that gets stored: GetConfig casts SelectedIndex to
      // PrintProgressSetting and FillConfig uses that setting as an index, so reordering these
      // three entries changes what is saved and restored.
      _comboBoxProgress.Items.Clear();

      _comboBoxProgress.Items.AddRange(new object[]
        {
          Localization.Application.UserConfig_PrintingHistoryItemNone,
          Localization.Application.UserConfig_PrintingHistoryItemShort,
          Localization.Application.UserConfig_PrintingHistoryItemDetailed
        });


      _labelFont.Text = Localization.Application.UserConfig_PrintingFont;

      // Everything below reads templates and font lists from EvmeVioApplication.Instance, so in
      // the designer or without a running application the control keeps only its captions.
      if (DesignMode || EvmeVioApplication.Instance == null)
      {
        return;
      }

      // Batches the many property changes; the matching ResumeLayout(true) at the end lays
      // everything out once.
      SuspendLayout();

      // Chained assignment gives the control and all six group boxes the same background color
      // value.
      BackColor =
        _groupCustomerPrint.BackColor =
        _groupLayout.BackColor =
        _groupFooter.BackColor =
        _groupCompact.BackColor =
        _groupAnamnesis.BackColor =
        groupTitlePage.BackColor = GUITools.GetColor(EvmeVioColors.Background);

      _groupLayout.ForeColor =
        _groupCustomerPrint.ForeColor =
        groupTitlePage.ForeColor =
        _groupCompact.ForeColor =
        _groupFooter.ForeColor =
        _groupAnamnesis.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);

      _buttonEditCustomerDisclaimer.ForeColor =
        _buttonEditAnamneseDisclaimer.ForeColor =
        _cbPrintTitlePage.ForeColor =
      _cbPrintDataBlock.ForeColor =
        _cbMuscleDetails.ForeColor =
        _cbDisclaimer.ForeColor =
        _cbAnamneseDisclaimer.ForeColor =
        _cbPrintFigure.ForeColor = _comboBoxProgress.ForeColor =
        _cbPrintCustomerDocs.ForeColor =
        _cbPrintCompact.ForeColor =
        _checkBoxPrintChart.ForeColor =
        _buttonEditChartParams.ForeColor =
        _cbPrintAnamnesis.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);




      // The PrintTemplate objects themselves become the items, so GetConfig and FillConfig can
      // read and compare their Id directly.
      PrintTemplate[] templates =
        EvmeVioApplication.Instance.Printing.GetAvailablePrintTemplats();

      _comboLayout.Items.AddRange(templates);

      // The stored FooterText is the position in this list, and entry n uses key "footer.n" for n
      // from 0 to 23, so the 24 entries must stay in this order.
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.0"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.1"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.2"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.3"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.4"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.5"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.6"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.7"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.8"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.9"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.10"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.11"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.12"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.13"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.14"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.15"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.16"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.17"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.18"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.19"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.20"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.21"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.22"));
      _comboFooter.Items.Add(
        Globalization.GlobalizationManager.Instance.GetString(
          typeof(IPrintManager), "footer.23"));

      // Runs after the templates are added; CreateFonts selects the first font, which raises
      // _comboFonts_SelectedIndexChanged and loads its preview.
      CreateFonts();

      ResumeLayout(true);
    }

    /// <summary>
    /// Merges the fonts from the common printing configuration, the internal fonts and the user
    /// fonts, skipping any source that is null, and lists only their names. A name found in more
    /// than one source appears more than once.
    /// </summary>
    private void CreateFonts()
    {
      var fontList = new List<FontFamilyDefinition>();

      var fonts = EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.Fonts;

      if (fonts != null)
      {
        fontList.AddRange(fonts);
      }

      var internalFonts = FontConfiguration.GetInternalFonts();

      if (internalFonts?.Fonts != null)
      {
        fontList.AddRange(internalFonts.Fonts);
      }

      var userFonts = FontConfiguration.GetUserFonts();

      if (userFonts?.Fonts != null)
      {
        fontList.AddRange(userFonts.Fonts);
      }

      // Ordinal comparison sorts by character code, so every uppercase initial comes before every
      // lowercase one; for example "Zeta" is listed before "arial".
      fontList.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.Ordinal));

      // Items are plain strings, so later assignments of a font name to SelectedItem match by
      // string equality.
      _comboFonts.Items.AddRange(fontList.Select(f => f.Name).ToArray());

      if (_comboFonts.Items.Count > 0)
      {
        // Selecting index 0 raises SelectedIndexChanged and shows the preview of the first font;
        // with no fonts nothing is selected.
        _comboFonts.SelectedIndex = 0;
      }


    }

    /// <summary>
    /// Handles the CheckedChanged event of the _cbPrintCustomerDocs control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void CbPrintCustomerDocsCheckedChanged(object sender, EventArgs e)
    {
      // The five dependent controls follow the "create customer documentation" checkbox.
      _cbPrintDataBlock.Enabled =
        _cbPrintFigure.Enabled =
        _comboLayout.Enabled = _cbDisclaimer.Enabled = _cbMuscleDetails.Enabled = _cbPrintCustomerDocs.Checked;

      // The editor button needs the disclaimer checkbox both enabled and checked; for example,
      // unchecking customer documentation disables the button even while the disclaimer stays
      // checked.
      _buttonEditCustomerDisclaimer.Enabled =
        _cbDisclaimer.Enabled && _cbDisclaimer.Checked;
    }

    /// <summary>
    /// Sets the configuration.
    /// </summary>
    /// <param name="xml">The XML.</param>
    public override void SetConfiguration(string xml)
    {
      // A null argument keeps any existing _config; a default object is created only when there is
      // none yet or FromXml returned null.
      if (xml != null)
      {
        _config =
          PrintingUserConfiguration.FromXml(xml);
      }

      if (_config == null)
      {
        _config = new PrintingUserConfiguration();
      }

      // The disclaimer dialogs edit these working fields; only GetConfig stores them back into
      // _config.
      _customerDisclaimer = (PrintingDisclaimerConfiguration)_config.CustomerDisclaimer.Clone();
      _anamnesisDisclaimer = (PrintingDisclaimerConfiguration)_config.AnamnesisDisclaimer.Clone();

      // Setting Checked on the checkboxes raises their CheckedChanged handlers whenever the value
      // changes, which updates the enabled states.
      FillConfig();

      base.SetConfiguration(xml);
    }

    /// <summary>
    /// Gets the configuration.
    /// </summary>
    public override string GetConfiguration()
    {
      // Off the UI thread, the call reruns through InvokeSafe and the lambda writes its result
      // into retVal, which is returned.
      if (InvokeRequired)
      {
        string retVal = string.Empty;

        this.InvokeSafe(() => retVal = GetConfiguration());

        return retVal;
      }


      // Requires a prior SetConfiguration call, because GetConfig writes into _config without a
      // null check.
      GetConfig();

      return _config.ToXml();
    }

    /// <summary>
    /// Gets the config.
    /// </summary>
    private void GetConfig()
    {
      _config.PrintAnamnesis = _cbPrintAnamnesis.Checked;
      _config.PrintDefault = _cbPrintCustomerDocs.Checked;
      _config.PrintFigureGrafic = _cbPrintFigure.Checked;
      _config.PrintMuscleDetails = _cbMuscleDetails.Checked;
      _config.PrintDataBlock = _cbPrintDataBlock.Checked;
      _config.PrintTitlePage = _cbPrintTitlePage.Checked;
      _config.PrintSummary = _cbPrintCompact.Checked;
      // With no entry selected, SelectedIndex is -1 and is cast to the enum unchanged.
      _config.ProgressSettings = (PrintProgressSetting)_comboBoxProgress.SelectedIndex;
      _config.PrintDefaultDisclaimer = _cbDisclaimer.Checked;
      _config.PrintAnamnesisDisclaimer = _cbAnamneseDisclaimer.Checked;
      _config.AnamnesisDisclaimer = _anamnesisDisclaimer;
      _config.CustomerDisclaimer = _customerDisclaimer;
      // Stores the footer's position in the list, or -1 when none is selected.
      _config.FooterText = _comboFooter.SelectedIndex;
      // Null when no font is selected, since the null-conditional operator skips ToString.
      _config.DefaultFont = _comboFonts.SelectedItem?.ToString();
      _config.PrintChartInRechecks = _checkBoxPrintChart.Checked;

      // Without a selected layout, the application's default template id is stored instead.
      if (_comboLayout.SelectedIndex > -1)
      {
        _config.Template = ((PrintTemplate)_comboLayout.SelectedItem).Id;
      }
      else
      {
        _config.Template =
          EvmeVioApplication.Instance.Configuration.CommonConfig.
            PrintingConfig.DefaultTemplate;
      }
    }

    /// <summary>
    /// Fills the config.
    /// </summary>
    private void FillConfig()
    {
      _cbPrintFigure.Checked = _config.PrintFigureGrafic;
      _cbPrintAnamnesis.Checked = _config.PrintAnamnesis;
      _cbPrintCompact.Checked = _config.PrintSummary;
      _cbPrintCustomerDocs.Checked = _config.PrintDefault;
      _cbMuscleDetails.Checked = _config.PrintMuscleDetails;

      _cbPrintDataBlock.Checked = _config.PrintDataBlock;
      _cbPrintTitlePage.Checked = _config.PrintTitlePage;

      // Only a valid index is applied; for example, with three entries a stored setting of 3
      // leaves the current selection unchanged, while -1 clears it.
      if (_comboBoxProgress.Items.Count > (int)_config.ProgressSettings)
      {
        _comboBoxProgress.SelectedIndex = (int)_config.ProgressSettings;
      }

      _cbAnamneseDisclaimer.Checked = _config.PrintAnamnesisDisclaimer;
      _cbDisclaimer.Checked = _config.PrintDefaultDisclaimer;

      // The same guard applies to the footer: with 24 entries, any FooterText of 24 or more is
      // ignored.
      if (_comboFooter.Items.Count > _config.FooterText)
      {
        _comboFooter.SelectedIndex = _config.FooterText;
      }
      _checkBoxPrintChart.Checked = _config.PrintChartInRechecks;

      // Selects the first template whose Id matches. Changing the selection raises
      // _comboLayout_SelectedIndexChanged, which replaces the font with that template's default.
      foreach (
        var selected in
          _comboLayout.Items.Cast<PrintTemplate>().Where(
            template => _config.Template == template.Id))
      {
        _comboLayout.SelectedItem = selected;
        break;
      }

      // Runs after the layout selection so that the saved font overrides the template's default
      // font.
      if (_config.DefaultFont != null)
      {
        _comboFonts.SelectedItem = _config.DefaultFont;
      }

      // When no template matched, the application's default template is selected instead. That
      // selection changes the font again, so the saved font is applied once more.
      if (_comboLayout.SelectedIndex < 0)
      {
        foreach (
          var selected in
            _comboLayout.Items.Cast<PrintTemplate>().Where(
              template =>
              EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.
                DefaultTemplate == template.Id))
        {
          _comboLayout.SelectedItem = selected;
          break;
        }

        if (_config.DefaultFont != null)
        {
          _comboFonts.SelectedItem = _config.DefaultFont;
        }
      }
    }

    /// <summary>
    /// Handles the CheckedChanged event of the _cbPrintAnamnesis control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void CbPrintAnamnesisCheckedChanged(object sender, EventArgs e)
    {
      // Checking "create anamnesis documentation" enables its disclaimer checkbox; the edit button
      // also needs that checkbox checked.
      _cbAnamneseDisclaimer.Enabled = _cbPrintAnamnesis.Checked;
      _buttonEditAnamneseDisclaimer.Enabled =
        _cbAnamneseDisclaimer.Enabled && _cbAnamneseDisclaimer.Checked;
    }

    /// <summary>
    /// Handles the CheckedChanged event of the _cbDisclaimer control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void CbDisclaimerCheckedChanged(object sender, EventArgs e)
    {
      // Unlike the customer-documents handler, this one ignores whether _cbDisclaimer itself is
      // enabled.
      _buttonEditCustomerDisclaimer.Enabled = _cbDisclaimer.Checked;
    }

    /// <summary>
    /// Handles the CheckedChanged event of the _cbAnamneseDisclaimer control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void CbAnamneseDisclaimerCheckedChanged(object sender, EventArgs e)
    {
      // The anamnesis edit button follows its disclaimer checkbox directly.
      _buttonEditAnamneseDisclaimer.Enabled = _cbAnamneseDisclaimer.Checked;
    }

    /// <summary>
    /// Handles the Click event of the _buttonEditCustomerDisclaimer control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void ButtonEditCustomerDisclaimerClick(object sender,
                                                   EventArgs e)
    {
      // The editor gets the current working disclaimer, and only when the dialog returns OK is its
      // Data assigned back; on cancel the field stays as it was.
      var ctl = new DisclaimerEditor
        {
          Dock = DockStyle.Top,
          Data = _customerDisclaimer
        };

      if (
        EvmeVioUI.Instance.ShowDialog(
          ctl,
          Localization.Application.UserConfig_PrintingEditDisclaimer,
          600,
          500,
          true,
          true) == DialogResult.OK)
      {
        _customerDisclaimer = ctl.Data;
      }
    }

    /// <summary>
    /// Handles the Click event of the _buttonEditAnamneseDisclaimer control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void ButtonEditAnamneseDisclaimerClick(object sender,
                                                   EventArgs e)
    {
      // Works like the customer disclaimer editor, but for the anamnesis disclaimer field.
      var ctl = new DisclaimerEditor
        {
          Dock = DockStyle.Top,
          Data = _anamnesisDisclaimer
        };

      if (
        EvmeVioUI.Instance.ShowDialog(
          ctl,
          Localization.Application.UserConfig_PrintingEditDisclaimer,
          600,
          500,
          true,
          true) == DialogResult.OK)
      {
        _anamnesisDisclaimer = ctl.Data;
      }
    }

    /// <summary>
    /// Switching layouts changes the font list to the template's DefaultFont, which also updates
    /// the preview.
    /// </summary>
    private void _comboLayout_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_comboLayout.SelectedItem == null)
      {
        return;
      }

      _comboFonts.SelectedItem =
        ((PrintTemplate)_comboLayout.SelectedItem).DefaultFont;
    }

    /// <summary>
    /// Handles the SelectedIndexChanged event of the _comboFonts control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void _comboFonts_SelectedIndexChanged(object sender, EventArgs e)
    {
      // With no font selected, the preview is cleared.
      if (_comboFonts.SelectedItem == null)
      {
        _preview.Image = null;

        return;
      }

      string itemName = _comboFonts.SelectedItem.ToString();

      // The relative folder path with its "$APPLICATION_PATH" prefix is passed through
      // ApplicationHelperTools.ProcessPath, and then "<font name>.png" is appended; for example,
      // the font "Arial" looks for "Arial.png" in the processed Printing/Fonts folder.
      string fontPath = System.IO.Path.Combine(ApplicationHelperTools.ProcessPath(System.IO.Path.Combine("$APPLICATION_PATH", "Printing" + System.IO.Path.DirectorySeparatorChar + "Fonts")), itemName + ".png");

      // A font without a preview image shows an empty preview instead of causing an exception.
      if (!System.IO.File.Exists(fontPath))
      {
        _preview.Image = null;

        return;
      }

      // Image.FromFile keeps the file open for as long as the image is in use.
      _preview.Image = System.Drawing.Image.FromFile(fontPath);


    }

    /// <summary>
    /// Handles the CheckedChanged event of the _checkBoxPrintChart control.
    /// </summary>
    private void _checkBoxPrintChart_CheckedChanged(object sender, EventArgs e)
    {
      // The chart configuration button is usable only while chart printing in re-checks is
      // checked.
      _buttonEditChartParams.Enabled = _checkBoxPrintChart.Checked;
    }


    /// <summary>
    /// Handles the Click event of the _buttonEditChartParams control.
    /// </summary>
    private void _buttonEditChartParams_Click(object sender, EventArgs e)
    {
      // Looks up the module service registered under this name and invokes it without arguments;
      // if no service is found, the null-conditional call does nothing.
      ModuleBroker.Instance.GetModuleService("CreateChartsConfiguration")?.DynamicInvoke();
    }
  }
}
