/*
 * Keeps an in-memory list of document records for the current customer, shows the ones not flagged
 * deleted in an owner-drawn list box, and lets the user add, edit, view, delete and tick documents
 * for printing. Every add path (PDF dialog, image file, raw bytes, stream) ends by writing a
 * DocumentInformation into currentDocuments, re-sorting it and rebuilding the list box items from
 * it. List items wrap the same DocumentInformation objects as the list, so edits, deletes and
 * print toggles made through an item change the record that GetDocuments later hands out. Deleted
 * records stay in the list, flagged, rather than being removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using EvmeVio.Application.Broker;

namespace EvmeVio.GUI.Controls.Documents
{
    public partial class DocumentList : UserControl
    {
        #region Private Member variables
        /// <summary>
        /// Holds every record, including those flagged deleted; the list box shows only the
        /// undeleted ones, so its indices need not match indices in this list.
        /// </summary>
        private List<DocumentInformation> currentDocuments = new List<DocumentInformation>();
        #endregion Private Member variables

        #region Constructor
        public DocumentList()
        {
            InitializeComponent();
            Initialize();
        }
        #endregion Constructor

        #region Initialize
        private void Initialize()
        {
            // Colours, item height and localized texts are applied only when the application
            // instance exists; otherwise the designer defaults stay.
            if (EvmeVioApplication.Instance != null)
            {
                _lbDocuments.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                _lbDocuments.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _lbDocuments.ItemHeight = 40;
                _openImageFile.Filter = Localization.Application.DocumentList_FileFilter;
                _buttonAdd.Text = Localization.Application.DocumentList_AddFile;
                _buttonAddPDF.Text = Localization.Application.DocumentList_AddPDF;
                _buttonAddImage.Text = Localization.Application.DocumentList_AddImage;
                _buttonEdit.Text = "Ausgewählten Anhang bearbeiten";
                _buttonDelete.Text = "Ausgewählten Anhang entfernen";
                _buttonView.Text   = "ausegwählten Anhang betrachten";
            }
        }

        /// <summary>
        /// Nothing is selected yet, so the selection-dependent buttons start disabled;
        /// _lbDocuments_SelectedIndexChanged enables them later.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _buttonDelete.Enabled = false;
            _buttonEdit.Enabled = false;
            _buttonView.Enabled = false;

            _buttonAdd.Image = GUITools.GetImage("internal::icon_add_20");
            _buttonEdit.Image = GUITools.GetImage("internal::icon_edit_20");
            _buttonDelete.Image = GUITools.GetImage("internal::icon_cancel_red");
            _buttonView.Image = GUITools.GetImage("internal::icon_fax");

            base.OnLoad(e);
        }

        /// <summary>
        /// Returns a new array, but its elements are the same record objects, and records flagged
        /// deleted are included.
        /// </summary>
        internal DocumentInformation[] GetDocuments()
        {
            return currentDocuments.ToArray();
        }

        /// <summary>
        /// The incoming array is copied into a new list, so later changes to that array do not
        /// reach this control.
        /// </summary>
        internal void SetDocuments(DocumentInformation[] documents)
        {
            currentDocuments.Clear();
            currentDocuments = new List<DocumentInformation>(documents);
            currentDocuments.Sort(SortDocuments);
            ShowDocumentsInList();
        }

        /// <summary>
        /// Comparison used by List.Sort: records ticked for printing come first; within the same
        /// tick state the most recently changed record comes first, because the comparison is
        /// reversed (doc2 against doc1).
        /// </summary>
        private int SortDocuments(DocumentInformation doc1, DocumentInformation doc2)
        {
            if (doc1.PrintInThisCheck && !doc2.PrintInThisCheck)
            {
                return -1;
            }
            else if (!doc1.PrintInThisCheck && doc2.PrintInThisCheck)
            {
                return 1;
            }
            else
            {
                return doc2.Changed.CompareTo(doc1.Changed);
            }
        }


        /// <summary>
        /// Rebuilds all items from currentDocuments; this also drops the selection, so the
        /// selection-dependent buttons are disabled again until something is selected.
        /// </summary>
        private void ShowDocumentsInList()
        {
            _lbDocuments.Items.Clear();

            foreach (DocumentInformation docinfo in currentDocuments)
            {
                if (!docinfo.IsDeleted)
                {
                    _lbDocuments.Items.Add(new DocumentListItem(docinfo));
                }
            }
        }

        private void _buttonAddPDF_Click(object sender, EventArgs e)
        {
            AddPDFDocument();
        }

        /// <summary>
        /// CheckData runs as the dialog's submit check and can cancel it, so only a dialog with a
        /// loaded document reaches the OK branch.
        /// </summary>
        public void AddPDFDocument()
        {
            PDFDocumentDialog dlg = new PDFDocumentDialog();
            if (EvmeVioUI.Instance.ShowDialog(dlg, CheckData, Localization.Application.DocumentList_AddPDF, 700, 550, true) == DialogResult.OK)
            {
                AddPDFDocument(dlg);
            }
        }

        public void AddImageDocument()
        {
            if (_openImageFile.ShowDialog(this) == DialogResult.OK)
            {
                CreatePDFFromImage(_openImageFile.FileName);
            }
        }

        /// <summary>
        /// Turns an image file into a one-page PDF with the image centred on the page, then stores
        /// it through the stream overload; any failure is shown to the user instead of being
        /// thrown.
        /// </summary>
        private void CreatePDFFromImage(string fileName)
        {
            try
            {
                PdfDocument doc = new PdfDocument();
                doc.Info.Title = new FileInfo(fileName).Name;
                doc.Info.Subject = string.Empty;
                PdfPage page = doc.AddPage();
                XGraphics xgfx = XGraphics.FromPdfPage(page);
                XImage image = XImage.FromFile(fileName);

                double documentWidth = page.Width;
                double documentHeight = page.Height;
                
                // Converts pixels to PDF points (72 per inch) using the image resolution, e.g.
                // 1200 pixels at 300 dpi gives 288 points.
                double imageWidth = image.PixelWidth * 72 / image.HorizontalResolution;
                double imageHeight = image.PixelHeight * 72 / image.HorizontalResolution;

                xgfx.DrawImage(image, (documentWidth - imageWidth) / 2, (documentHeight - imageHeight) / 2, imageWidth, imageHeight);

                using (MemoryStream ms = new MemoryStream())
                {
                    doc.Save(ms, false);
                    ms.Flush();
                    // The stream must be rewound after saving, because AddPDFDocument reads from
                    // the current position to the end.
                    ms.Seek(0, SeekOrigin.Begin);
                    // A freshly created id is passed as the reference id, so the lookup in
                    // AddPDFDocument finds no match and a new record is added.
                    AddPDFDocument(ApplicationHelperTools.CreateId(), ms, doc.Info.Title, doc.Info.Subject);
                }
            }
            catch (Exception ex)
            {
                EvmeVioUI.Instance.ShowError(Localization.Application.DocumentList_AttachmentFailed, ex.Message, ex, true);
            }
            
        }

        public void AddDocument(string filename, DocumentType docType)
        {
            PDFDocumentDialog dlg = new PDFDocumentDialog(filename, docType);
            if (EvmeVioUI.Instance.ShowDialog(dlg, CheckData, Localization.Application.DocumentList_AddPDF, 700, 550, true) == DialogResult.OK)
            {
                AddPDFDocument(dlg);
            }
        }

        internal void AddDocument(byte[] filedata, DocumentType documentType)
        {
            PDFDocumentDialog dlg = new PDFDocumentDialog(filedata, documentType);
            if (EvmeVioUI.Instance.ShowDialog(dlg, CheckData, Localization.Application.DocumentList_AddPDF, 700, 550, true) == DialogResult.OK)
            {
                AddPDFDocument(dlg);
            }
        }

        internal void AddDocument(byte[] filedata, string title, DocumentType documentType)
        {
            PDFDocumentDialog dlg = new PDFDocumentDialog(filedata, title, documentType);
            if(EvmeVioUI.Instance.ShowDialog(dlg, CheckData, Localization.Application.DocumentList_AddPDF, 700, 550, true) == DialogResult.OK)
            {
                AddPDFDocument(dlg);
            }
        }



        /// <summary>
        /// Reuses the record whose customer and ReferenceListId match the current customer and the
        /// given id, overwriting its fields; without a match a new record is added.
        /// </summary>
        internal void AddPDFDocument(string id, Stream stream, string name, string description)
        {
            DocumentInformation docInfo = currentDocuments.FirstOrDefault(item => item.CustomerId == ModuleBroker.Instance.CurrentCustomer.Internal.InternalId && item.ReferenceListId == id);

            if (docInfo == null)
            {
                docInfo = new DocumentInformation();
                currentDocuments.Add(docInfo);
            }

            docInfo.Changed = DateTime.Now;
            docInfo.ChangedBy = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name;

            docInfo.Created = DateTime.Now;
            docInfo.Description = description;
            docInfo.DisplayName = name;

            docInfo.CustomerId = ModuleBroker.Instance.CurrentCustomer.Internal.InternalId;
            docInfo.DocType = DocumentType.PDF;
            docInfo.Id = ApplicationHelperTools.CreateId();
            docInfo.ReferenceListId = id;
            docInfo.Revision = 1;
            docInfo.RevisionId = ApplicationHelperTools.CreateId();
            docInfo.DocPrintType = DocumentPrintType.Complete;
            // Clears the deleted flag so a reused record that was flagged deleted shows in the
            // list again.
            docInfo.SetUndeleted();

            // Copies the stream in 4096-byte chunks from its current position until Read returns
            // 0.
            byte[] buffer = new byte[4096];
            int read;
            using (MemoryStream ms = new MemoryStream())
            {
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                docInfo.Data = ms.ToArray();
            }

            currentDocuments.Sort(SortDocuments);

            ShowDocumentsInList();
            // Selects the top row after sorting, which is not necessarily the record just added;
            // the selection change enables the edit, delete and view buttons.
            _lbDocuments.SelectedIndex = 0;
        }

        /// <summary>
        /// Records that exist in the database are only flagged deleted, while records never stored
        /// are dropped from the list; the list is rebuilt even when no record matches.
        /// </summary>
        internal void RemovePDFDocument(string id)
        {
            DocumentInformation docInfo = currentDocuments.FirstOrDefault(item => item.CustomerId == ModuleBroker.Instance.CurrentCustomer.Internal.InternalId && item.ReferenceListId == id);
            if (docInfo != null)
            {
                if (docInfo.ExistsInDatabase)
                {
                    docInfo.SetDeleted();
                }
                else
                {
                    currentDocuments.Remove(docInfo);
                }
            }

            ShowDocumentsInList();
        }

        /// <summary>
        /// Always creates a new record with fresh Id, ReferenceListId and RevisionId, taking name,
        /// description, file name, print type and data from the accepted dialog.
        /// </summary>
        private void AddPDFDocument(PDFDocumentDialog dlg)
        {
            DocumentInformation docInfo = new DocumentInformation();

            docInfo.Changed = DateTime.Now;
            docInfo.ChangedBy = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name;

            docInfo.Created = DateTime.Now;
            docInfo.Description = dlg.Description;
            docInfo.DisplayName = dlg.DocumentName;

            docInfo.CustomerId = ModuleBroker.Instance.CurrentCustomer.Internal.InternalId;
            docInfo.DocType = DocumentType.PDF;
            docInfo.Filename = dlg.FileName;
            docInfo.Id = ApplicationHelperTools.CreateId();
            docInfo.ReferenceListId = ApplicationHelperTools.CreateId();
            docInfo.Revision = 1;
            docInfo.RevisionId = ApplicationHelperTools.CreateId();
            docInfo.DocPrintType = dlg.PrintType;
            using (MemoryStream ms = new MemoryStream())
            {
                dlg.Document.Save(ms);
                docInfo.Data = ms.ToArray();
            }

            currentDocuments.Add(docInfo);
            currentDocuments.Sort(SortDocuments);

            ShowDocumentsInList();
            _lbDocuments.SelectedIndex = 0;
        }


        /// <summary>
        /// Changes the selected record in place and raises its Revision; the list is only
        /// repainted, not re-sorted, so row order stays the same until the next sort.
        /// </summary>
        private void EditDocument()
        {
            if (_lbDocuments.SelectedIndex > -1)
            {
                DocumentListItem item = (DocumentListItem)_lbDocuments.Items[_lbDocuments.SelectedIndex];
                if (item.DocumentInfo.DocType == DocumentType.PDF)
                {
                    PDFDocumentDialog dlg = new PDFDocumentDialog(item.DocumentInfo);
                    if (EvmeVioUI.Instance.ShowDialog(dlg, CheckData, Localization.Application.DocumentList_AddPDF, 700, 550, true) == DialogResult.OK)
                    {
                        DocumentInformation docInfo = item.DocumentInfo;

                        docInfo.Changed = DateTime.Now;
                        docInfo.ChangedBy = EvmeVioApplication.Instance.UserManager.GetCurrentUser().Name;

                        docInfo.Description = dlg.Description;
                        docInfo.DisplayName = dlg.DocumentName;
                        docInfo.Filename = dlg.FileName;
                        docInfo.DocPrintType = dlg.PrintType;
                        
                        docInfo.Revision++;
                        using (MemoryStream ms = new MemoryStream())
                        {
                            dlg.Document.Save(ms);
                            docInfo.Data = ms.ToArray();
                        }
                        _lbDocuments.Invalidate();

                    }
                }
            }
        }


        /// <summary>
        /// Cancels the submit when the dialog has no document loaded; an empty name is then filled
        /// from the file name even if the submit was cancelled, e.g. "scan.pdf" becomes "scan".
        /// </summary>
        private void CheckData(EvmeVioDialog dlg, SubmitEventArgs args)
        {
            PDFDocumentDialog pdfdocdlg = dlg.Content as PDFDocumentDialog;
            if (pdfdocdlg.Document == null)
            {
                EvmeVioUI.Instance.ShowWarning(Localization.Application.DocumentLIst_NoDocumentHeadline, Localization.Application.DocumentList_NoDocumentDescription + "\r\n" + pdfdocdlg.FileName, true);
                args.Cancel = true;
            }

            if (pdfdocdlg.DocumentName == string.Empty)
            {
                pdfdocdlg.DocumentName = Path.GetFileNameWithoutExtension(pdfdocdlg.FileName);
            }

        }

        #endregion Initialize

        private void _buttonEdit_Click(object sender, EventArgs e)
        {
            EditDocument();
        }

        private void _lbDocuments_DoubleClick(object sender, EventArgs e)
        {
            EditDocument();
        }

        private void _lbDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three buttons follow the selection: enabled when an item is selected, disabled
            // when SelectedIndex is -1.
            _buttonView.Enabled = _buttonEdit.Enabled = _buttonDelete.Enabled = _lbDocuments.SelectedIndex > -1;
        }

        /// <summary>
        /// The record is handed to DocumentManager as the temporary document before the browser
        /// form is shown and pointed at the application's local HTTP service.
        /// </summary>
        private void _buttonView_Click(object sender, EventArgs e)
        {
            if (_lbDocuments.SelectedIndex > -1)
            {
                DocumentListItem item = (DocumentListItem)_lbDocuments.Items[_lbDocuments.SelectedIndex];
                DocumentManager.Instance.SetTempDocument(item.DocumentInfo.DisplayName, item.DocumentInfo.Filename, item.DocumentInfo.Data);
                WebBrowser browser = new WebBrowser();
                browser.AllowNavigation = false;
                browser.AllowWebBrowserDrop = false;
                browser.IsWebBrowserContextMenuEnabled = false;
                
                EvmeVioUI.Instance.ShowForm(this, browser, item.DocumentInfo.DisplayName, 800, 600);
                browser.Navigate("http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port.ToString() + "/getPreviewPDF:");
            }
        }
        /// <summary>
        /// After confirmation the record is flagged deleted, also when it was never stored, and the
        /// list rebuild hides it.
        /// </summary>
        private void _buttonDelete_Click(object sender, EventArgs e)
        {
            if (_lbDocuments.SelectedIndex > -1)
            {
                DocumentListItem item = (DocumentListItem)_lbDocuments.Items[_lbDocuments.SelectedIndex];
                if (EvmeVioUI.Instance.ShowQuestion(this, String.Format(Localization.Application.DocumentList_ReallyDeleteDocumentQuestion, item.DocumentInfo.DisplayName)) == DialogResult.Yes)
                {
                    item.DocumentInfo.SetDeleted();
                    ShowDocumentsInList();
                }
            }
        }

        /// <summary>
        /// The 20 by 20 hit area, 40 pixels from the item's right edge and 5 pixels below its top,
        /// matches where DocumentListItem.DrawContent draws the print checkbox.
        /// </summary>
        private void _lbDocuments_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < _lbDocuments.Items.Count; i++)
            {
                Rectangle rect = _lbDocuments.GetItemRectangle(i);
                if (rect.Contains(e.Location))
                {
                    Rectangle rectCheck = new Rectangle(rect.X + rect.Width - 40, rect.Y + 5, 20, 20);
                    if (rectCheck.Contains(e.Location))
                    {
                        this.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }

        }

        /// <summary>
        /// A click inside the checkbox area toggles the record's print flag and repaints; the list
        /// is not re-sorted, so ticked records move to the top only on the next sort.
        /// </summary>
        private void _lbDocuments_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < _lbDocuments.Items.Count; i++)
            {
                Rectangle rect = _lbDocuments.GetItemRectangle(i);
                if (rect.Contains(e.Location))
                {
                    Rectangle rectCheck = new Rectangle(rect.X + rect.Width - 40, rect.Y + 5, 20, 20);
                    if (rectCheck.Contains(e.Location))
                    {
                        ((DocumentListItem)_lbDocuments.Items[i]).SwitchCheckState();
                        _lbDocuments.Invalidate();
                    }
                }
            }
        }

        private void _buttonAddImage_Click(object sender, EventArgs e)
        {
            AddImageDocument();
        }
    }
}
