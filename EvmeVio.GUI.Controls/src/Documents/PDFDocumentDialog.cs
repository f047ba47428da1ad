/*
 * Lets the user pick or receive a PDF, opens it read-only with PdfSharp, and shows its file name,
 * size in kilobytes and page count beside editable display-name, description and print-type
 * fields. Most constructors only record a source (a path or raw bytes), and OnLoad later decides
 * which source to open; the DocumentInformation constructor instead opens the stored data at once
 * and disables loading. A path is read on a BackgroundWorker behind a waiting overlay, and the
 * completed handler fills the fields through SetDocumentData on the UI thread, while raw bytes are
 * opened directly. The Document property is shared by every load path and by the preview, which
 * saves it to memory, hands the bytes to DocumentManager and points an embedded browser at the
 * local HTTP service.
 */
using EvmeVio.Application;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Localization;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Documents
{
	public class PDFDocumentDialog : UserControl
	{
		/// <summary>
		/// Path taken from the worker argument. SetDocumentData prefers its file name over
		/// _documentName, and it stays empty until a path has been loaded.
		/// </summary>
		private string _currentSelectedFile = string.Empty;

		private readonly string _defaultFilename;

		/// <summary>
		/// Set only by the DocumentInformation constructor, and OnLoad then loads nothing.
		/// </summary>
		private readonly bool updateMode;

		private EvmeVio.Application.DocumentManagement.DocumentType _defaultType;

		/// <summary>
		/// Fallback display name, used when bytes are given without a path.
		/// </summary>
		private string _documentName = string.Empty;

		/// <summary>
		/// Raw PDF bytes from a constructor. OnLoad opens them only when no default file name was
		/// given.
		/// </summary>
		private readonly byte[] _filedata;

		/// <summary>
		/// Overlay created for each path load and removed again in the completed handler.
		/// </summary>
		private ActionPreparingForm _waitingForm;

		private IContainer components;

		private ContentGroupBox _groupFile;

		private ContentGroupBox _groupMetaData;

		private Label _labelFile;

		private Button _buttonLoad;

		private Label label2;

		private Label label1;

		private OskTextBox _tbPages;

		private OskTextBox _tbFileSize;

		private OskTextBox _tbFilename;

		private OskTextBox _tbDescription;

		private OskTextBox _tbDisplayName;

		private Label _labelDescription;

		private Label _labelDisplayName;

		private Panel _panelPrint;

		private RadioButton _rbPrintCustomer;

		private RadioButton _rbPrintComplete;

		private RadioButton _rbPrintAnamanesis;

		private Label _labelPrint;

		private OpenFileDialog _openDLG;

		private BackgroundWorker _loadPDFDocument;

		private Button _buttonPreview;

		/// <summary>
		/// Holds the last successfully opened PDF, or null before any load and after
		/// LoadPDF(string) has cleared it.
		/// </summary>
		public PdfDocument Document
		{
			get;
			private set;
		}

		public string DocumentName
		{
			get
			{
				// Reads the display-name box, so it returns what the user typed or the PDF title
				// that SetDocumentData placed there.
				return this._tbDisplayName.Text;
			}
			set
			{
				this._tbDisplayName.Text = value;
			}
		}

		public string FileName
		{
			get
			{
				return this._tbFilename.Text;
			}
			set
			{
				this._tbFilename.Text = value;
			}
		}

		public string Description
		{
			get
			{
				return this._tbDescription.Text;
			}
			set
			{
				this._tbDescription.Text = value;
			}
		}

		/// <summary>
		/// The radio button names do not match the enum values they map to: Anamanesis maps to
		/// OnlyCustomer and Customer maps to OnlyTrainer. Keep the getter and setter in step when
		/// changing either.
		/// </summary>
		public DocumentPrintType PrintType
		{
			// With _rbPrintCustomer checked the result is JustMe. If neither of the first two
			// buttons is checked, Complete is returned.
			get
			{
				if (this._rbPrintAnamanesis.Checked)
				{
					return DocumentPrintType.OnlyCustomer;
				}
				if (this._rbPrintCustomer.Checked)
				{
					return DocumentPrintType.JustMe;
				}
				return DocumentPrintType.Complete;
			}
			set
			{
				switch (value)
				{
					case DocumentPrintType.Complete:
						{
							this._rbPrintComplete.Checked = true;
							return;
						}
					case DocumentPrintType.OnlyCustomer:
						{
							this._rbPrintAnamanesis.Checked = true;
							return;
						}
					case DocumentPrintType.JustMe:
						{
							this._rbPrintCustomer.Checked = true;
							return;
						}
					// Any other value leaves the current selection unchanged, and Complete is
					// checked by default in the designer.
					default:
						{
							return;
						}
				}
			}
		}

		public PDFDocumentDialog()
		{
			this.InitializeComponent();
			this.Init();
		}

		/// <summary>
		/// These constructors only store their arguments. Opening waits until OnLoad, so Document
		/// stays null until the control has loaded.
		/// </summary>
		public PDFDocumentDialog(string filename, EvmeVio.Application.DocumentManagement.DocumentType docType)
		{
			this.InitializeComponent();
			this.Init();
			this._defaultFilename = filename;
			this._defaultType = docType;
		}

		public PDFDocumentDialog(byte[] filedata, EvmeVio.Application.DocumentManagement.DocumentType documentType)
		{
			this.InitializeComponent();
			this.Init();
			this._filedata = filedata;
			this._defaultType = documentType;
		}

		public PDFDocumentDialog(byte[] filedata, string documentName, EvmeVio.Application.DocumentManagement.DocumentType documentType)
		{
			this.InitializeComponent();
			this.Init();
			this._filedata = filedata;
			this._defaultType = documentType;
			this._documentName = documentName;
		}

		/// <summary>
		/// Update mode: the fields are filled from the stored record, and loading another file is
		/// disabled.
		/// </summary>
		public PDFDocumentDialog(EvmeVio.Application.DocumentManagement.DocumentInformation docInfo)
		{
			this.InitializeComponent();
			this.Init();
			this.updateMode = true;
			this.DocumentName = docInfo.DisplayName;
			this.Description = docInfo.Description;
			this.FileName = docInfo.Filename;
			this.PrintType = docInfo.DocPrintType;
			// The stream is disposed right after the size and page count are read, and the
			// document was opened in read-only mode.
			using (MemoryStream memoryStreams = new MemoryStream(docInfo.Data))
			{
				this.Document = PdfReader.Open(memoryStreams, PdfDocumentOpenMode.ReadOnly);
				// Integer division, so sizes below 1024 bytes show as "0 Kb"; for example 5000
				// bytes shows as "4 Kb".
				this._tbFileSize.Text = string.Concat((this.Document.FileSize / 1024), " Kb");
				this._tbPages.Text = this.Document.PageCount.ToString();
			}
			// The document is already open, so preview is allowed at once and choosing a different
			// file is not.
			this._buttonLoad.Enabled = false;
			this._buttonPreview.Enabled = true;
		}

		private void _buttonPreview_Click(object sender, EventArgs e)
		{
			using (MemoryStream memoryStreams = new MemoryStream())
			{
				// Document must be set here. The button is only enabled after a document has been
				// opened.
				this.Document.Save(memoryStreams);
				// DocumentManager keeps the bytes under the display name and file name. The
				// browser below then requests them from the local HTTP service's preview path.
				DocumentManager.Instance.SetTempDocument(this.DocumentName, this.FileName, memoryStreams.ToArray());
				// Navigation, drag-and-drop and the context menu are turned off, so the browser
				// can only show the preview.
				WebBrowser webBrowser = new WebBrowser()
				{
					AllowNavigation = false,
					AllowWebBrowserDrop = false,
					IsWebBrowserContextMenuEnabled = false
				};
				// The browser is placed in an 800 by 600 form before it navigates.
				EvmeVioUI.Instance.ShowForm(this, webBrowser, this.DocumentName, 800, 600);
				// The URL is built from the port of the application's HTTP service on the loopback
				// address.
				webBrowser.Navigate(string.Concat("http://127.0.0.1:", EvmeVioApplication.Instance.HttpService.Port, "/getPreviewPDF:"));
			}
		}

		/// <summary>
		/// Runs on a worker thread. On failure Document stays null, because LoadPDF(string) cleared
		/// it beforehand, so SetDocumentData in the completed handler leaves the fields unchanged.
		/// </summary>
		private void _loadPDFDocument_DoWork(object sender, DoWorkEventArgs e)
		{
			// SetDocumentData uses this path in preference to _documentName to derive the
			// displayed file name.
			this._currentSelectedFile = e.Argument.ToString();
			try
			{
				this.Document = PdfReader.Open(this._currentSelectedFile, PdfDocumentOpenMode.ReadOnly);
			}
			catch (Exception exception)
			{
				// The warning detail joins the short message with the full exception text.
				EvmeVioUI.Instance.ShowWarning(EvmeVio.Localization.Application.PDFDocumentDialog_PDFUnreadableMessage, string.Concat(exception.Message, "\r\n", (exception != null ? exception.ToString() : null)), false);
			}
		}

		private void _loadPDFDocument_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		/// <summary>
		/// Runs back on the UI thread, so touching controls here is allowed. The waiting overlay is
		/// removed and loading is enabled again whether or not the read succeeded.
		/// </summary>
		private void _loadPDFDocument_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Safe after a failed read, because SetDocumentData does nothing while Document is
			// null.
			this.SetDocumentData();
			this.Controls.Remove(this._waitingForm);
			this._buttonLoad.Enabled = true;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.LoadPDF();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// When no application instance exists, the designer's default German texts are kept.
		/// </summary>
		private void Init()
		{
			if (EvmeVioApplication.Instance == null)
			{
				return;
			}
			this._openDLG.Filter = EvmeVio.Localization.Application.PDFDocumentDialog_FilterString;
			this._openDLG.Title = EvmeVio.Localization.Application.PDFDocumentDialog_FilterDescription;
			this._groupMetaData.Text = EvmeVio.Localization.Application.PDFDocumentDialog_GroupMeta;
			this._rbPrintCustomer.Text = EvmeVio.Localization.Application.PDFDocumentDialog_RBCustomer;
			this._rbPrintComplete.Text = EvmeVio.Localization.Application.PDFDocumentDialog_RBBoth;
			this._rbPrintAnamanesis.Text = EvmeVio.Localization.Application.PDFDocumentDialog_RBTrainer;
			this._labelPrint.Text = EvmeVio.Localization.Application.PDFDocumentDialog_Print;
			this._labelDescription.Text = EvmeVio.Localization.Application.PDFDocumentDialog_PDFDescription;
			this._labelDisplayName.Text = EvmeVio.Localization.Application.PDFDocumentDialog_PDFName;
			this._groupFile.Text = EvmeVio.Localization.Application.PDFDocumentDialog_GBPDF;
			this._buttonPreview.Text = EvmeVio.Localization.Application.PDFDocumentDialog_GetPreview;
			this.label2.Text = EvmeVio.Localization.Application.PDFDocumentDialog_PDFPages;
			this.label1.Text = EvmeVio.Localization.Application.PDFDocumentDialog_PDFSize;
			this._buttonLoad.Text = EvmeVio.Localization.Application.PDFDocumentDialog_SelectPDF;
			this._labelFile.Text = EvmeVio.Localization.Application.PDFDocumentDialog_PDFFileName;
		}

		/// <summary>
		/// Builds two groups. The file group on top holds the load and preview buttons and the
		/// read-only name, size and page boxes. The metadata group below holds the display name, a
		/// multiline description and three print radio buttons. Preview starts disabled and
		/// Complete starts checked. The worker's DoWork, RunWorkerCompleted and ProgressChanged
		/// handlers are also wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this._openDLG = new OpenFileDialog();
			this._loadPDFDocument = new BackgroundWorker();
			this._groupMetaData = new ContentGroupBox();
			this._panelPrint = new Panel();
			this._rbPrintCustomer = new RadioButton();
			this._rbPrintComplete = new RadioButton();
			this._rbPrintAnamanesis = new RadioButton();
			this._labelPrint = new Label();
			this._tbDescription = new OskTextBox();
			this._tbDisplayName = new OskTextBox();
			this._labelDescription = new Label();
			this._labelDisplayName = new Label();
			this._groupFile = new ContentGroupBox();
			this._buttonPreview = new Button();
			this._tbPages = new OskTextBox();
			this._tbFileSize = new OskTextBox();
			this._tbFilename = new OskTextBox();
			this.label2 = new Label();
			this.label1 = new Label();
			this._buttonLoad = new Button();
			this._labelFile = new Label();
			this._groupMetaData.SuspendLayout();
			this._panelPrint.SuspendLayout();
			this._groupFile.SuspendLayout();
			base.SuspendLayout();
			this._openDLG.Filter = "PDF-Dateien|*.pdf";
			this._openDLG.Title = "Bitte wählen Sie eine PDF-Datei";
			this._loadPDFDocument.DoWork += new DoWorkEventHandler(this._loadPDFDocument_DoWork);
			this._loadPDFDocument.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._loadPDFDocument_RunWorkerCompleted);
			this._loadPDFDocument.ProgressChanged += new ProgressChangedEventHandler(this._loadPDFDocument_ProgressChanged);
			this._groupMetaData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._groupMetaData.Clickable = true;
			this._groupMetaData.Controls.Add(this._panelPrint);
			this._groupMetaData.Controls.Add(this._labelPrint);
			this._groupMetaData.Controls.Add(this._tbDescription);
			this._groupMetaData.Controls.Add(this._tbDisplayName);
			this._groupMetaData.Controls.Add(this._labelDescription);
			this._groupMetaData.Controls.Add(this._labelDisplayName);
			this._groupMetaData.HeadlineFont = new Font("Tahoma", 8.25f);
			this._groupMetaData.Location = new Point(20, 131);
			this._groupMetaData.Name = "_groupMetaData";
			this._groupMetaData.Size = new Size(690, 230);
			this._groupMetaData.TabIndex = 1;
			this._groupMetaData.TabStop = false;
			this._groupMetaData.Text = "Informationen";
			this._panelPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._panelPrint.Controls.Add(this._rbPrintCustomer);
			this._panelPrint.Controls.Add(this._rbPrintComplete);
			this._panelPrint.Controls.Add(this._rbPrintAnamanesis);
			this._panelPrint.Location = new Point(170, 192);
			this._panelPrint.Name = "_panelPrint";
			this._panelPrint.Size = new Size(502, 25);
			this._panelPrint.TabIndex = 8;
			this._rbPrintCustomer.AutoSize = true;
			this._rbPrintCustomer.Location = new Point(275, 6);
			this._rbPrintCustomer.Name = "_rbPrintCustomer";
			this._rbPrintCustomer.Size = new Size(91, 17);
			this._rbPrintCustomer.TabIndex = 3;
			this._rbPrintCustomer.Text = "Nur für Kunde";
			this._rbPrintCustomer.UseVisualStyleBackColor = true;
			this._rbPrintComplete.AutoSize = true;
			this._rbPrintComplete.Checked = true;
			this._rbPrintComplete.Location = new Point(3, 6);
			this._rbPrintComplete.Name = "_rbPrintComplete";
			this._rbPrintComplete.Size = new Size(66, 17);
			this._rbPrintComplete.TabIndex = 2;
			this._rbPrintComplete.TabStop = true;
			this._rbPrintComplete.Text = "Komplett";
			this._rbPrintComplete.UseVisualStyleBackColor = true;
			this._rbPrintAnamanesis.AutoSize = true;
			this._rbPrintAnamanesis.Location = new Point(104, 6);
			this._rbPrintAnamanesis.Name = "_rbPrintAnamanesis";
			this._rbPrintAnamanesis.Size = new Size(143, 17);
			this._rbPrintAnamanesis.TabIndex = 1;
			this._rbPrintAnamanesis.Text = "Nur für meine Unterlagen";
			this._rbPrintAnamanesis.UseVisualStyleBackColor = true;
			this._labelPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this._labelPrint.Location = new Point(37, 195);
			this._labelPrint.Name = "_labelPrint";
			this._labelPrint.Size = new Size(114, 23);
			this._labelPrint.TabIndex = 7;
			this._labelPrint.Text = "Druck:";
			this._labelPrint.TextAlign = ContentAlignment.MiddleRight;
			this._tbDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._tbDescription.Location = new Point(169, 60);
			this._tbDescription.Multiline = true;
			this._tbDescription.Name = "_tbDescription";
			this._tbDescription.ScrollBars = ScrollBars.Vertical;
			this._tbDescription.Size = new Size(504, 112);
			this._tbDescription.TabIndex = 6;
			this._tbDisplayName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._tbDisplayName.Location = new Point(169, 27);
			this._tbDisplayName.Name = "_tbDisplayName";
			this._tbDisplayName.Size = new Size(504, 20);
			this._tbDisplayName.TabIndex = 5;
			this._labelDescription.Location = new Point(37, 58);
			this._labelDescription.Name = "_labelDescription";
			this._labelDescription.Size = new Size(114, 23);
			this._labelDescription.TabIndex = 2;
			this._labelDescription.Text = "Beschreibung:";
			this._labelDescription.TextAlign = ContentAlignment.MiddleRight;
			this._labelDisplayName.Location = new Point(6, 25);
			this._labelDisplayName.Name = "_labelDisplayName";
			this._labelDisplayName.Size = new Size(145, 23);
			this._labelDisplayName.TabIndex = 1;
			this._labelDisplayName.Text = "Angezeigter Name:";
			this._labelDisplayName.TextAlign = ContentAlignment.MiddleRight;
			this._groupFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._groupFile.Clickable = true;
			this._groupFile.Controls.Add(this._buttonPreview);
			this._groupFile.Controls.Add(this._tbPages);
			this._groupFile.Controls.Add(this._tbFileSize);
			this._groupFile.Controls.Add(this._tbFilename);
			this._groupFile.Controls.Add(this.label2);
			this._groupFile.Controls.Add(this.label1);
			this._groupFile.Controls.Add(this._buttonLoad);
			this._groupFile.Controls.Add(this._labelFile);
			this._groupFile.HeadlineFont = new Font("Tahoma", 8.25f);
			this._groupFile.Location = new Point(20, 19);
			this._groupFile.Name = "_groupFile";
			this._groupFile.Size = new Size(690, 100);
			this._groupFile.TabIndex = 0;
			this._groupFile.TabStop = false;
			this._groupFile.Text = "PDF-Datei";
			this._buttonPreview.Enabled = false;
			this._buttonPreview.Image = Resources.zoom;
			this._buttonPreview.Location = new Point(434, 44);
			this._buttonPreview.Name = "_buttonPreview";
			this._buttonPreview.Size = new Size(139, 40);
			this._buttonPreview.TabIndex = 7;
			this._buttonPreview.Text = "PDF ansehen...";
			this._buttonPreview.TextImageRelation = TextImageRelation.ImageBeforeText;
			this._buttonPreview.UseVisualStyleBackColor = true;
			this._buttonPreview.Click += new EventHandler(this._buttonPreview_Click);
			this._tbPages.Location = new Point(325, 64);
			this._tbPages.Name = "_tbPages";
			this._tbPages.ReadOnly = true;
			this._tbPages.Size = new Size(92, 20);
			this._tbPages.TabIndex = 6;
			this._tbFileSize.Location = new Point(325, 41);
			this._tbFileSize.Name = "_tbFileSize";
			this._tbFileSize.ReadOnly = true;
			this._tbFileSize.Size = new Size(92, 20);
			this._tbFileSize.TabIndex = 5;
			this._tbFilename.Location = new Point(325, 18);
			this._tbFilename.Name = "_tbFilename";
			this._tbFilename.ReadOnly = true;
			this._tbFilename.Size = new Size(248, 20);
			this._tbFilename.TabIndex = 4;
			this.label2.Location = new Point(195, 62);
			this.label2.Name = "label2";
			this.label2.Size = new Size(114, 23);
			this.label2.TabIndex = 3;
			this.label2.Text = "Seiten:";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			this.label1.Location = new Point(195, 39);
			this.label1.Name = "label1";
			this.label1.Size = new Size(114, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Größe:";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			this._buttonLoad.Image = Resources.page_white_acrobat;
			this._buttonLoad.Location = new Point(40, 33);
			this._buttonLoad.Name = "_buttonLoad";
			this._buttonLoad.Size = new Size(149, 38);
			this._buttonLoad.TabIndex = 1;
			this._buttonLoad.Text = "PDF-Datei auswählen...";
			this._buttonLoad.TextImageRelation = TextImageRelation.ImageBeforeText;
			this._buttonLoad.UseVisualStyleBackColor = true;
			this._buttonLoad.Click += new EventHandler(this.button1_Click);
			this._labelFile.Location = new Point(195, 16);
			this._labelFile.Name = "_labelFile";
			this._labelFile.Size = new Size(114, 23);
			this._labelFile.TabIndex = 0;
			this._labelFile.Text = "Dateiname:";
			this._labelFile.TextAlign = ContentAlignment.MiddleRight;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this._groupMetaData);
			base.Controls.Add(this._groupFile);
			base.Name = "PDFDocumentDialog";
			base.Size = new Size(731, 375);
			this._groupMetaData.ResumeLayout(false);
			this._groupMetaData.PerformLayout();
			this._panelPrint.ResumeLayout(false);
			this._panelPrint.PerformLayout();
			this._groupFile.ResumeLayout(false);
			this._groupFile.PerformLayout();
			base.ResumeLayout(false);
		}

		private void LoadPDF()
		{
			// If the user cancels, nothing is loaded and the current document and fields remain as
			// they are.
			if (this._openDLG.ShowDialog(this) == DialogResult.OK)
			{
				this.LoadPDF(this._openDLG.FileName);
			}
		}

		/// <summary>
		/// Opens synchronously on the calling thread, with no waiting overlay. Read errors are
		/// shown as a warning rather than thrown.
		/// </summary>
		private void LoadPDF(byte[] data)
		{
			try
			{
				using (MemoryStream memoryStreams = new MemoryStream(data))
				{
					this.Document = PdfReader.Open(memoryStreams, PdfDocumentOpenMode.ReadOnly);
				}
				// Runs on this path without a worker, so the fields are filled at once. Unless a
				// path was loaded earlier, _currentSelectedFile is empty here, and the name comes
				// from _documentName or "unbenannt".
				this.SetDocumentData();
			}
			catch (Exception exception)
			{
				EvmeVioUI.Instance.ShowWarning(EvmeVio.Localization.Application.PDFDocumentDialog_PDFUnreadableMessage, string.Concat(exception.Message, "\r\n", (exception != null ? exception.ToString() : null)), false);
			}
		}

		/// <summary>
		/// Any previous document is closed before the background read starts, so a failed read
		/// leaves no document and the preview cannot show stale content.
		/// </summary>
		private void LoadPDF(string filename)
		{
			if (this.Document != null)
			{
				// The old document is closed and disposed before its reference is dropped.
				this.Document.Close();
				this.Document.Dispose();
				this.Document = null;
			}
			this._waitingForm = new ActionPreparingForm(EvmeVio.Localization.Application.PDFDocumentDialog_LoadPDFMessage, EvmeVio.Localization.Application.PDFDocumentDialog_LoadPDFBody)
			{
				Dock = DockStyle.Fill
			};
			// The overlay is docked to fill the control and brought to the front, covering the
			// fields while the read runs.
			this.Controls.Add(this._waitingForm);
			this._waitingForm.BringToFront();
			this._buttonLoad.Enabled = false;
			// Preview stays off until SetDocumentData finds a new document.
			this._buttonPreview.Enabled = false;
			// The load button stays disabled until the worker completes, which prevents a second
			// RunWorkerAsync while the worker is busy.
			this._loadPDFDocument.RunWorkerAsync(filename);
		}

		/// <summary>
		/// Source priority: a file name given to the constructor, then raw data, otherwise the user
		/// is asked to pick a file. In update mode the document was already opened in the
		/// constructor, so nothing is loaded here.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (!this.updateMode)
			{
				if (this._defaultFilename != null)
				{
					this.LoadPDF(this._defaultFilename);
					return;
				}
				if (this._filedata != null)
				{
					this.LoadPDF(this._filedata);
					return;
				}
				// With neither source given, the file dialog opens as soon as the control loads.
				this.LoadPDF();
			}
		}

		/// <summary>
		/// Does nothing when no document was opened. The name falls back from the chosen file name
		/// to the given document name, and finally to "unbenannt".
		/// </summary>
		private void SetDocumentData()
		{
			if (this.Document != null)
			{
				string displayName = "unbenannt";
				if (!string.IsNullOrEmpty(this._currentSelectedFile))
				{
					// FileInfo.Name keeps only the last path segment, so docs\plan.pdf gives
					// plan.pdf.
					displayName = (new FileInfo(this._currentSelectedFile)).Name;
				}
				else if (!string.IsNullOrEmpty(this._documentName))
				{
					displayName = this._documentName;
				}
				// Both boxes get the same name first. The display-name box may then be replaced by
				// the PDF title below.
				this._tbFilename.Text = (this._tbDisplayName.Text = displayName);
				// Integer division by 1024, so 2,500,000 bytes gives 2441 Kb.
				this._tbFileSize.Text = string.Concat((this.Document.FileSize / 1024), " Kb");
				// A PDF title longer than two characters replaces the file-derived display name.
				// Shorter titles are ignored.
				if (this.Document.Info.Title != null && this.Document.Info.Title.Length > 2)
				{
					this._tbDisplayName.Text = this.Document.Info.Title;
				}
				else
				{
					this._tbDisplayName.Text = displayName;
				}
				this._tbPages.Text = this.Document.PageCount.ToString();
				// Preview becomes available only once a document has been opened.
				this._buttonPreview.Enabled = true;
			}
		}
	}
}
