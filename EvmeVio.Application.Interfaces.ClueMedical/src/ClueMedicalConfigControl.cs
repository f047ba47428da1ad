/*
 * Settings page for the ClueMedical interface that imports a signature file and keeps the result
 * as user configuration. SetConfiguration loads the stored XML into two fields, the signature path
 * and the active flag, and GetConfiguration writes them back out. The import button copies a
 * chosen file into the signature directory named by the interface's internal configuration, then
 * updates both fields. The button caption follows the path and switches to the update text once a
 * path is known.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.ClueMedical.Properties;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.Application.Interfaces.ClueMedical
{
  public class ClueMedicalConfigControl : UserConfigurationControl
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(ClueMedicalConfigControl));
    private IContainer components;
    private Button _buttonImport;
    private OpenFileDialog _openFileDlg;
    private InformationBrowserView _infoBrowser;
    private FilledGroupBox _groupSignature;
    /// <summary>
    /// Comes from SetConfiguration, or becomes true after a successful import; GetConfiguration
    /// writes it back unchanged.
    /// </summary>
    private bool _isActive;
    private EvmeVioToolBar _evmeVioToolPanel;
    /// <summary>
    /// Full path of the copied signature file, not the file the user picked; null or empty means
    /// nothing has been imported yet.
    /// </summary>
    private string _sigPath;

    public ClueMedicalConfigControl()
    {
      InitializeComponent();
      Initialize();
    }

    protected override void OnLoad(EventArgs e)
    {
      _infoBrowser.ShowUrl("interface_ClueMedical.htm");
      base.OnLoad(e);
    }

    private void Initialize()
    {
      // In the designer, or when no application instance exists, styling and captions are skipped
      // and the designer defaults stay.
      if (DesignMode || EvmeVioApplication.Instance == null)
      {
        return;
      }

      SuspendLayout();
      BackColor = GUITools.GetColor(EvmeVioColors.Background);
      ResumeLayout(true);
      SetButtonText();
    }

    private void SetButtonText()
    {
      _groupSignature.Text = Localization.Application.UserConfig_ClueMedicalSignatureFileLabel;
      // A null or empty path picks the plain import caption and any other path the update caption;
      // this runs after every change of the path so the caption stays in step.
      _buttonImport.Text = GlobalizationManager.Instance.GetString(typeof(ClueMedicalConfigControl),
                                                                   string.IsNullOrEmpty(_sigPath)
                                                                     ? "buttonImport"
                                                                     : "buttonImportUpdate");
    }

    public override string GetConfiguration()
    {
      ClueMedicalUserConfiguration c = new ClueMedicalUserConfiguration();
      c.IsActive = _isActive;
      c.SignaturePath = _sigPath;
      return c.ToXmlString();
    }

    public override void SetConfiguration(string xml)
    {
      if (string.IsNullOrEmpty(xml))
      {
        return;
      }

      ClueMedicalUserConfiguration c = ClueMedicalUserConfiguration.FromString(xml);
      _sigPath = c.SignaturePath;
      _isActive = c.IsActive;
      SetButtonText();
    }

    private void ButtonImportClick(object sender, EventArgs e)
    {
      // Preselects the current copy so the dialog opens on it.
      if (!string.IsNullOrEmpty(_sigPath))
      {
        _openFileDlg.FileName = _sigPath;
      }

      if (_openFileDlg.ShowDialog(this) != DialogResult.OK)
      {
        return;
      }

      string fileName = _openFileDlg.FileName;
      if (File.Exists(fileName))
      {
        UploadFile(fileName);
      }
    }

    private void UploadFile(string fileName)
    {
      // The target directory comes from the interface's internal configuration, not from this
      // page; if that directory does not exist, the import stops without a message.
      ClueMedicalInterface cui = (ClueMedicalInterface)EvmeVioApplication.Instance.Interfaces.TryGetInterface(ClueMedicalInterface.InterfaceId);
      string datapath = ApplicationHelperTools.ProcessPath(cui.Configuration.SignaturePath);
      if (!Directory.Exists(datapath))
      {
        return;
      }

      string backupFile = Path.GetFileName(fileName);
      if (backupFile == null)
      {
        return;
      }

      // Example: picking C:\in\sig.txt with signature directory D gives D\sig.txt, and an existing
      // file of that name is overwritten.
      string backupPath = Path.Combine(datapath, backupFile);

      try
      {
        File.Copy(fileName, backupPath, true);
        // The fields change only after the copy succeeded, so a failed copy leaves the previous
        // path and flag in place.
        _sigPath = backupPath;
        _isActive = true;
        SetButtonText();
        EvmeVioUI.Instance.ShowConfirm(this, GlobalizationManager.Instance.GetString(typeof(ClueMedicalConfigControl), "importSuccessText", backupFile));
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
        EvmeVioUI.Instance.ShowWarning(this, GlobalizationManager.Instance.GetString(typeof(ClueMedicalConfigControl), "importErrorText"), GlobalizationManager.Instance.GetString(typeof(ClueMedicalConfigControl), "importErrorDescription", ex.Message), true);
      }
    }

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
      _buttonImport = new Button();
      _openFileDlg = new OpenFileDialog();
      _infoBrowser = new InformationBrowserView();
      _groupSignature = new FilledGroupBox();
      _evmeVioToolPanel = new EvmeVioToolBar();
      _groupSignature.SuspendLayout();
      SuspendLayout();
      _buttonImport.Anchor = AnchorStyles.Top;
      _buttonImport.Location = new Point(89, 54);
      _buttonImport.Name = "_buttonImport";
      _buttonImport.RightToLeft = RightToLeft.No;
      _buttonImport.Size = new Size(193, 61);
      _buttonImport.TabIndex = 10;
      _buttonImport.Text = "Importieren";
      _buttonImport.UseVisualStyleBackColor = true;
      _buttonImport.Click += ButtonImportClick;
      _openFileDlg.FileName = "*.txt";
      _openFileDlg.Filter = "Text-Dateien|*.txt";
      _infoBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      _infoBrowser.DocumentText = "";
      _infoBrowser.Location = new Point(403, 50);
      _infoBrowser.Name = "_infoBrowser";
      _infoBrowser.Padding = new Padding(30);
      _infoBrowser.Size = new Size(607, 390);
      _infoBrowser.TabIndex = 12;
      _groupSignature.Collapsible = false;
      _groupSignature.Controls.Add(_buttonImport);
      _groupSignature.FillWidth = -1;
      _groupSignature.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      _groupSignature.GroupBackColor = Color.White;
      _groupSignature.GroupBackColorLight = Color.White;
      _groupSignature.GroupBorderColor = Color.FromArgb(169, 179, 189);
      _groupSignature.IsCollapsed = false;
      _groupSignature.Location = new Point(16, 80);
      _groupSignature.Name = "_groupSignature";
      _groupSignature.NotCollapsedHeight = 0;
      _groupSignature.Size = new Size(361, 152);
      _groupSignature.TabIndex = 11;
      _groupSignature.TabStop = false;
      _groupSignature.Text = "CLUE MEDICAL SPORT SIGNATUR DATEI";
      _evmeVioToolPanel.AutoScaleDimensions = new SizeF(96F, 96F);
      _evmeVioToolPanel.Dock = DockStyle.Top;
      _evmeVioToolPanel.DrawBackground = true;
      _evmeVioToolPanel.DrawBottomLine = false;
      _evmeVioToolPanel.Font = new Font("Microsoft Sans Serif", 8.25F);
      _evmeVioToolPanel.Location = new Point(0, 0);
      _evmeVioToolPanel.Name = "_evmeVioToolPanel";
      _evmeVioToolPanel.Size = new Size(1010, 60);
      _evmeVioToolPanel.TabIndex = 44;
      AutoScaleDimensions = new SizeF(96F, 96F);
      AutoScaleMode = AutoScaleMode.Dpi;
      BackColor = Color.White;
      Controls.Add(_infoBrowser);
      Controls.Add(_evmeVioToolPanel);
      Controls.Add(_groupSignature);
      Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      Name = "ClueMedicalConfigControl";
      Size = new Size(1010, 440);
      _groupSignature.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
