/*
 * Shows a customer's stored PDF documents in an embedded web browser, grouped under five tabs
 * (workout, check-up, anamnesis, summary, other) and a dated history list. Assigning Customer
 * drops the cached per-tab documents, and the history is reloaded, which keeps the newest document
 * of each kind and fills both list boxes. Tab and list selections all end in ShowDocument, which
 * turns a document id into a URL on the local HTTP service and navigates the browser. Navigation
 * locks the tabs and list behind a wait animation until the page completes; a URL requested while
 * the browser is still busy is queued and replayed then. The id of the shown document also drives
 * printing, saving, external viewing, editing, deleting and uploading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.SyncServices.TrainingFeedback;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Style.Properties;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Customer
{
	public class CustomerDocumentView:UserControl
	{
		#region Wiedergabebares Dokument

		/// <summary>
		/// Result of SelectDocument: the tab whose cached document matched, History when only the
		/// history list held the id, or Unknown when nothing matched.
		/// </summary>
		public enum DocumentType
		{
			CheckUp,
			Anamnesis,
			Summary,
			Workout,
			History,
            Other,
			Unknown
		}	

		#endregion

		#region Member
		/// <summary>
		/// Newest document of each kind, filled only while still null by GetDocumentsFromHistory;
		/// null disables the matching tab through DisableEmptyTabs.
		/// </summary>
		private HistoryItemDocument _workout;
		private HistoryItemDocument _anamnesis;
		private HistoryItemDocument _checkup;
        private HistoryItemDocument _compact;
		private HistoryItemDocument _other;
		/// <summary>
		/// Id of the document last sent to the browser; empty when ShowDocument got no document and
		/// no pending id, null before the first load and after a delete.
		/// </summary>
		private string _currentDocument;
		/// <summary>
		/// DocumentType string of the shown document, compared with PrintType names and "Other" to
		/// decide which edit, delete and upload actions apply.
		/// </summary>
		private string _currentDocumentType;
		private Application.DataObjects.Customer _customer;
		/// <summary>
		/// Keeps the history from being fetched again on every show until the customer changes or a
		/// delete or upload resets it.
		/// </summary>
		private bool _documentsLoaded;
		private bool _historyVisible;
		private bool _isAllowed;
		/// <summary>
		/// Id requested through SelectDocument; ShowDocument falls back to it when given no
		/// document, and it is cleared when another customer is assigned.
		/// </summary>
		private string _tempDocument;
		/// <summary>
		/// URL that arrived while the browser was busy; only the latest one is kept and
		/// DocumentCompleted navigates to it.
		/// </summary>
		private string _documentBrowserCachedUrl; 
		#endregion

		private System.ComponentModel.IContainer components;
		private WebBrowser _documentBrowser;
		private EvmeVioRadioButtonPanel _buttonsPanel;
		private EvmeVioRadioButton _rbWorkout;
		private EvmeVioRadioButton _rbCheck;
		private EvmeVioRadioButton _rbAnamnesis;
		private EvmeVioRadioButton _rbCompact;
		private EvmeVioRadioButton _rbOther;
		private EvmeVio.GUI.Controls.Common.WaitAnimation _waitAnimation;
		internal EvmeVioListBox _listHistory;
		private ToolTip _toolTip;
		private Panel _dataPanel;
		private VerticalControlSpace _spacer;
		private NoRightsPanel _noRightsPanel;
		private Panel _panelOtherDocumentList;
		private WebBrowser webBrowser1;
		private EvmeVio.GUI.Controls.Common.WaitAnimation waitAnimation1;
		private EvmeVioListBox listBoxOtherDocuments;
		
		public bool DialogMode { get; set; }

		/// <summary>
		/// Only disables buttons and never re-enables them: Workout greys out the other four tabs,
		/// the three check-up kinds grey out Workout and Other, and any other value changes
		/// nothing.
		/// </summary>
		internal void DisableTabs( DocumentType documentType )
		{
            switch ( documentType )
            {
                case DocumentType.Workout:
                    _rbCheck.Enabled = _rbAnamnesis.Enabled = _rbCompact.Enabled = _rbOther.Enabled = false;
                    break;
                case DocumentType.Anamnesis:
                    _rbWorkout.Enabled = _rbOther.Enabled = false;
                    break;
                case DocumentType.CheckUp:
                    _rbWorkout.Enabled = _rbOther.Enabled = false;
                    break;
                case DocumentType.Summary:
                    _rbWorkout.Enabled = _rbOther.Enabled = false;
                    break;
            }
		}

		public Application.DataObjects.Customer Customer
		{
			get { return _customer; }

			set
			{
			    // Since && binds tighter than ||, the pending id is dropped whenever the customer
			    // appears, disappears or has a different InternalId; reassigning the same customer
			    // keeps a pending selection.
			    try
			    {
			        // Dokumentenbuffer löschen, falls der Kunde ausgetauscht wird
			        if (_customer != null && value == null || 
						(_customer == null && value != null) ||
						(_customer != null && value != null && _customer.Internal.InternalId != value.Internal.InternalId))
			            _tempDocument = null;

			        _customer = value;
			        _documentsLoaded = false;

			        // All five caches are cleared so the next load starts from scratch, because
			        // the history scan only fills fields that are still null.
			        _compact = _checkup = _anamnesis = _workout = _other = null;
			        // In the designer no history is loaded.
			        if (DesignMode)
			            return;

			        InitDocuments();
			    }
			    catch (Exception ex)
			    {
			        MessageBox.Show(ex.ToString());
			    }
			}
		}

		/// <summary>
		/// The tabs are enabled afterwards, from whichever caches the scan filled.
		/// </summary>
		private void LoadDocuments(bool invalidateCache)
		{
			GetDocumentsFromHistory(invalidateCache);

			_documentsLoaded = true;

			DisableEmptyTabs();
		}

		public bool HistoryVisible
		{
			get { return _historyVisible; }

			set
			{
				_historyVisible = value;

				_spacer.Visible = value;
				_listHistory.Visible = _historyVisible;
				// With the designer sizes (history list 220 wide, spacer 10) the data panel starts
				// at 230 and gets 938 - 230 = 708 of width; when hidden it spans the whole
				// control.
				_dataPanel.Left = _historyVisible ? _listHistory.Width + _spacer.Width : 0;

				_dataPanel.Width = Width - _dataPanel.Left;
				_dataPanel.Invalidate(true);
			}
		}

		public PDFDatabaseObject DocumentInfos
		{
			get
			{
				// Null when nothing was shown yet; an empty id is still handed to the lookup.
				if (_currentDocument == null)
					return null;

				return EvmeVioApplication.Instance.Printing.GetDocumentInfos(_currentDocument);
			}
		}

		/// <summary>
		/// Needs at least one history row and a non-empty current id.
		/// </summary>
		public bool DocumentAvailable { get { return _listHistory.Items.Count > 0 && !String.IsNullOrEmpty(_currentDocument); } }

		/// <summary>
		/// Null tells the caller no delete is possible; only "Other" documents can be deleted, and
		/// only with the right to see customer documents.
		/// </summary>
		public Action DeleteButtonAction
		{
			get
            {
                if (UserRights.Current.CanSeeCustomerDocs && _currentDocumentType == "Other")
                    return new Action(DeleteOtherDocument);
                return null;
            }
		}

		/// <summary>
		/// Check-up, anamnesis and summary documents edit the check-up; workouts edit the workout
		/// only if the "enableWorkout" setting is not explicitly false, so a missing setting counts
		/// as enabled.
		/// </summary>
		public Action EditButtonAction
		{
            get
            {
                if (UserRights.Current.CanEditCheckUps && (_currentDocumentType == EvmeVio.Application.Printing.PrintType.Anamnesis.ToString() || _currentDocumentType == EvmeVio.Application.Printing.PrintType.Check.ToString() || _currentDocumentType == EvmeVio.Application.Printing.PrintType.Summary.ToString()))
                    return new Action(EditCheckUp);

                if (UserRights.Current.CanEditWorkouts && _currentDocumentType == EvmeVio.Application.Printing.PrintType.Workout.ToString())
                {
                    if ((bool?)EvmeVioApplication.Instance["enableWorkout"] != false)
                        return new Action(EditWorkout);
                }
                return null;
            }
		}

		public bool IsAllowed
		{
			get { return _isAllowed; }
			set
			{
				// Without rights the history and data panel are hidden and the no-rights panel
				// takes their place.
				_isAllowed = value;
				if (!_isAllowed)
					HistoryVisible = false;

				_dataPanel.Visible = value;
				_noRightsPanel.Visible = !_isAllowed;
			}
		}
		
		public CustomerDocumentView()
		{
		    try
		    {
		        InitializeComponent();
		        // The history list starts hidden, so the data panel first covers the full width.
		        HistoryVisible = false;
		        _noRightsPanel.Dock = DockStyle.Fill;

		        Init();
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show(ex.ToString());
		    }
		}

		/// <summary>
		/// Localizes the wait text and four tab captions; the Other tab keeps its designer text.
		/// </summary>
		private void Init()
		{
		    _waitAnimation.Text = Localization.Common.WaitAnimation;
		    _rbWorkout.Text = Localization.Application.CustomerDocumentView_Workout;
		    _rbCheck.Text = Localization.Application.CustomerDocumentView_CheckUp;
		    _rbAnamnesis.Text = Localization.Application.CustomerDocumentView_Anamnesis;
		    _rbCompact.Text = Localization.Application.CustomerDocumentView_Compact;
		}

		public event EditCheckUpRequestetEventHandler EditCheckUpRequested;
		public event EditWorkoutRequestetEventHandler EditWorkoutRequested;
		public event EventHandler CurrentDocumentChanged;
		protected virtual void OnCurrentDocumentChanged()
		{
			if ( CurrentDocumentChanged != null )
				CurrentDocumentChanged ( this, EventArgs.Empty );
		}

		protected override void OnVisibleChanged ( EventArgs e )
		{
			// Each time the control becomes visible it loads documents if needed and re-shows the
			// selected tab.
			_noRightsPanel.Visible = !_isAllowed;
			if ( ! Visible)
				return;

			InitDocuments();
		}

		private void InitDocuments()
		{
		    _noRightsPanel.Visible = !_isAllowed;
			if (!_documentsLoaded)
				LoadDocuments(false);

		    RefreshCurrentTab();
		}

		/// <summary>
		/// Re-applies the layout and document for whichever tab is checked; it is called after
		/// loading, deleting and uploading.
		/// </summary>
		private void RefreshCurrentTab()
		{
			if (_rbOther.Checked)
			{
				_panelOtherDocumentList.Visible = true;
				// The other-documents list gets 150 pixels when the data panel is shorter than
				// 450, else a third of it (e.g. 600 gives 200); the browser is placed below and
				// fills the rest.
				if(_dataPanel.Height      < 450)
					_panelOtherDocumentList.Height =150;
				else
					_panelOtherDocumentList.Height = _dataPanel.Height/3;

				_documentBrowser.Top = _panelOtherDocumentList.Bottom;
				_documentBrowser.Height = _dataPanel.Height    - _documentBrowser.Top;
				ShowDocument(_other,"RefreshCurrentTab");
				return;
			}

			_panelOtherDocumentList.Visible = false;
			_documentBrowser.Top    = _panelOtherDocumentList.Top;
			_documentBrowser.Height = _dataPanel.Height - _documentBrowser.Top;

			if (_rbAnamnesis.Checked)
				ShowDocument(_anamnesis,"RefreshCurrentTab");
			else if (_rbCheck.Checked)
				ShowDocument(_checkup,"RefreshCurrentTab");
			else if (_rbCompact.Checked)
				ShowDocument(_compact,"RefreshCurrentTab");
			else if (_rbWorkout.Checked)
				ShowDocument(_workout,"RefreshCurrentTab");
			else
			{
				// No tab is checked: checking one raises its CheckedChanged handler, which shows
				// the document, so workout is preferred and compact is the fallback even if it is
				// empty.
				if(_workout != null)
					_rbWorkout.Checked = true;
				else
					_rbCompact.Checked = true;
			}
		}

		/// <summary>
		/// Picks the first filled tab in the order workout, check-up, anamnesis, compact; those
		/// early returns leave _tempDocument and HistoryVisible untouched, while the fallbacks
		/// clear the pending id and hide the history.
		/// </summary>
		private void ProcessDocuments()
		{
			DisableEmptyTabs();
			if (_tempDocument == null)
			{
				if (_workout != null)
				{
                    _rbWorkout.Checked = true;
					return;
				}
				if (_checkup != null)
				{
                    _rbCheck.Checked = true;
					return;
				}
				if (_anamnesis != null)
				{
                    _rbAnamnesis.Checked = true;
					return;
				}
                if (_compact != null)
                {
                    _rbCompact.Checked = true;
                    return;
                }
                ShowDocument(null,"ProcessDocuments NULL");
			}
			else
				SelectDocument(_tempDocument);

			_tempDocument = null;

			HistoryVisible = false;
		}

		private void DisableEmptyTabs()
		{
            _rbWorkout.Enabled = _rbCheck.Enabled = _rbAnamnesis.Enabled = _rbCompact.Enabled = _rbOther.Enabled = true;
			// Net effect: each tab is enabled exactly when its cached document exists.
			_rbWorkout.Enabled    = _workout    != null;
			_rbCheck.Enabled      = _checkup    != null;
			_rbAnamnesis.Enabled  = _anamnesis  != null;
            _rbCompact.Enabled    = _compact    != null;
			_rbOther.Enabled      = _other      != null;
		}

		/// <summary>
		/// The GetHistory flag is true in dialog mode or when the caller asks to invalidate; both
		/// lists are cleared first, so a missing customer leaves them empty.
		/// </summary>
		private void GetDocumentsFromHistory(bool InvalidateCache)
		{
			//  Kundenhistory befüllen und checken ob Dokumente vorhanden sind
			List<ICustomerHistoryItem> history = Customer?.GetHistory(DialogMode || InvalidateCache);

		    _listHistory.Items.Clear();
		    listBoxOtherDocuments.Items.Clear();
            if (history == null)
				return;
			// The parameters are swapped inside the lambda, giving newest first: for items created
			// on days 2 and 5, the day-5 item sorts ahead, so the first document seen of each kind
			// is the newest.
			history.Sort((item2, item1) =>
				{
					return item1.Created.CompareTo(item2.Created);
				});

			if (history.Count == 0)
			{
				_tempDocument = null;
				return;
			}

			// Items whose TypeId matches no case are skipped.
			foreach (ICustomerHistoryItem item in history)
			{
				switch (item.TypeId)
				{
				    case "Other":
				        if (item.Documents == null || item.Documents.Length == 0)
				            continue;

				        // Every "Other" item adds its first document to the other-documents list
				        // as well as to the history.
				        listBoxOtherDocuments.Items.Add(new ImageTextListItem(null, item.Documents[0].DocumentTitle, item.Documents[0]) { NoImageIcon = GUITools.GetImage("internal::icon_listitem_pdf", false) });
				        if (_other == null)
				        {
				            _other = item.Documents.FirstOrDefault();
				            // Selecting the first entry raises
				            // listBoxOtherDocuments_SelectedIndexChanged, which shows it only if
				            // the Other tab is already enabled.
				            listBoxOtherDocuments.SelectedIndex = 0;
				        }
				        if (_other == null)
				            continue;

				        // Headline rows carry only the date and kind and cannot be selected; the
				        // list handlers skip them too.
				        _listHistory.Items.Add(new HeadlineListItem(item.Created.ToShortDateString()
				                                             + " - " + Localization.Common.DocumentNaming_Other)
				                                             {
				                                                 IsSelectable = false
				                                             });

				        _listHistory.Items.Add(new ImageTextListItem(null, item.Documents[0].DocumentTitle, item.Documents[0]) { NoImageIcon = GUITools.GetImage("internal::icon_listitem_pdf", false) });
				        break;
                    case "Workout":
						if (item.Documents == null || item.Documents.Length == 0)
							continue;

						if (_workout == null)
							_workout = item.Documents.FirstOrDefault();

						if(_workout == null)
							continue;

						_listHistory.Items.Add(new HeadlineListItem(item.Created.ToShortDateString()
						                                             + " - " + Localization.Common.DocumentNaming_Workout)
															{
																IsSelectable = false
															});

                        _listHistory.Items.Add(new ImageTextListItem(null, item.Documents[0].DocumentTitle, item.Documents[0]) { NoImageIcon = GUITools.GetImage("internal::icon_listitem_pdf", false) });
						break;
					// One headline for the whole check-up, then one row per document labelled by
					// kind; documents of other types are left out.
					case "CheckUp":
                        if (item.Documents == null || item.Documents.Length == 0)
						    continue;

						_listHistory.Items.Add(new HeadlineListItem(item.Created.ToShortDateString()
						                                             + " - " + Localization.Common.DocumentNaming_CheckUp)
															{
																IsSelectable = false
															});

						foreach (HistoryItemDocument document in item.Documents)
						{
                            if (document.DocumentType == EvmeVio.Application.Printing.PrintType.Check.ToString())
                            {
                                if(_checkup == null)
                                    _checkup = document;
                                _listHistory.Items.Add(new ImageTextListItem(null, Localization.Common.DocumentNaming_Handout, document) { NoImageIcon = GUITools.GetImage("internal::icon_listitem_pdf", false) });
                            }else if (document.DocumentType == EvmeVio.Application.Printing.PrintType.Anamnesis.ToString())
                            {
                                if (_anamnesis == null)
                                    _anamnesis = document;
                                _listHistory.Items.Add(new ImageTextListItem(null, Localization.Common.DocumentNaming_Anamnesis, document) { NoImageIcon = GUITools.GetImage("internal::icon_listitem_pdf", false) });
                            }
                            else if (document.DocumentType == EvmeVio.Application.Printing.PrintType.Summary.ToString())
                            {
                                _listHistory.Items.Add(new ImageTextListItem(null, Localization.Common.DocumentNaming_Summary, document) { NoImageIcon = GUITools.GetImage("internal::icon_listitem_pdf", false) });
                                if (_compact == null)
                                    _compact = document;
                            }
						}
						
						break;
				}
			}
		}

		/// <summary>
		/// Clearing the history selection afterwards keeps a tab and a list row from looking
		/// selected at once; the -1 returns early in the list handler.
		/// </summary>
		private void _rbWorkout_CheckedChanged(object sender, EventArgs e)
		{
			if (!_rbWorkout.Checked)
				return;

			ShowDocument(_workout,"_rbWorkout_CheckedChanged" + sender?.ToString());
			_listHistory.SelectedIndex = -1;
		}

		/// <summary>
		/// Skips reloading the same document unless a load is still in progress, judged by the wait
		/// animation being visible.
		/// </summary>
		private void ShowDocument(HistoryItemDocument document, string source)
		{
			if (!_waitAnimation.Visible && document != null && document.DocumentId == _currentDocument)
				return;

			if (EvmeVioApplication.Instance == null)
				return;

			// Id order: the given document, else the pending SelectDocument id, else empty.
			_currentDocument = document != null ? document.DocumentId : _tempDocument ?? String.Empty;
			string url       = "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port;
			url += "/getPDF:" + _currentDocument + "";
			_currentDocumentType = document == null ? string.Empty : document.DocumentType;

			// A busy browser keeps only the newest URL; CurrentDocumentChanged is raised only when
			// navigation starts at once.
			if (_documentBrowser.IsBusy)
				_documentBrowserCachedUrl = url + "#zoom=100" + "&" + DateTime.Now.Ticks;
			else
			{
				_documentBrowserCachedUrl = null;
				_documentBrowser.Navigate(url + "#zoom=100" + "&" + DateTime.Now.Ticks);
				OnCurrentDocumentChanged();
			}
		}

  		private void _rbCheck_CheckedChanged(object sender, EventArgs e)
		{
            if (!_rbCheck.Checked)
				return;

			ShowDocument(_checkup,"_rbCheck_CheckedChanged");
			_listHistory.SelectedIndex = -1;
		}

		private void _rbAnamnesis_CheckedChanged(object sender, EventArgs e)
		{
			if (!_rbAnamnesis.Checked)
				return;

			ShowDocument(_anamnesis,"_rbAnamnesis_CheckedChanged");
			_listHistory.SelectedIndex = -1;
		}

        private void _rbCompact_CheckedChanged(object sender, EventArgs e)
        {
            if (!_rbCompact.Checked)
                return;

            ShowDocument(_compact, "_rbCompact_CheckedChanged");
            _listHistory.SelectedIndex = -1;
        }

		/// <summary>
		/// When unchecked, the browser moves up to the list panel's top and fills the remaining
		/// height again.
		/// </summary>
		private void _rbOther_CheckedChanged(object sender, EventArgs e)
		{
			if ( ! _rbOther.Checked)
			{
				_panelOtherDocumentList.Visible = false;
				_documentBrowser.Top    = _panelOtherDocumentList.Top;
				_documentBrowser.Height = _dataPanel.Height    - _documentBrowser.Top;
				return;
			}
            if(_dataPanel.Height      < 450)
                _panelOtherDocumentList.Height =150;
            else
                _panelOtherDocumentList.Height = _dataPanel.Height/3;
			_panelOtherDocumentList.Visible = true;

			_documentBrowser.Top = _panelOtherDocumentList.Bottom;
			_documentBrowser.Height = _dataPanel.Height    - _documentBrowser.Top;

			ShowDocument(_other,"_rbOther_CheckedChanged");
            _listHistory.SelectedIndex = -1;
		}

		private void _documentBrowser_Navigated ( object sender, WebBrowserNavigatedEventArgs e )
		{

		}

		/// <summary>
		/// Locks tabs and history and swaps the browser for the wait animation until
		/// DocumentCompleted.
		/// </summary>
		private void _documentBrowser_Navigating ( object sender, WebBrowserNavigatingEventArgs e )
		{
			_buttonsPanel.Enabled = false;
			_documentBrowser.Visible = false;
            _listHistory.Enabled = false;
			_waitAnimation.Visible = true;
			Cursor.Current = Cursors.WaitCursor;
		}

		private void _documentBrowser_DocumentCompleted ( object sender, WebBrowserDocumentCompletedEventArgs e )
		{
			// Completion may come from another thread, so the handler is re-run on the UI thread.
			if ( InvokeRequired )
			{
				Invoke ( new Action<object, WebBrowserDocumentCompletedEventArgs> ( _documentBrowser_DocumentCompleted ), new object[] { sender, e } );
				return;
			}

			// A queued URL is loaded before anything is unlocked; its Navigating event keeps the
			// locked state.
			if (_documentBrowserCachedUrl != null)
			{
				string url = _documentBrowserCachedUrl;
				_documentBrowserCachedUrl = null;
				_documentBrowser.Navigate(url);
				return;
			}

			_buttonsPanel.Enabled = true;
            _listHistory.Enabled = true;
			_documentBrowser.Visible = true;
			_waitAnimation.Visible = false;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Shows any document; the four tabs other than Other are unchecked so clicking one
		/// afterwards raises CheckedChanged again, while Other keeps its list visible.
		/// </summary>
		public void ShowCustomDocument(HistoryItemDocument document)
		{
            _rbCompact.Checked = _rbWorkout.Checked = _rbAnamnesis.Checked = _rbCheck.Checked = false;
			ShowDocument(document,"ShowCustomDocument");
		}


		private void _listHistory_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_listHistory.SelectedIndex == -1)
				return;

			// Headline rows are ignored; every other row is an ImageTextListItem holding a
			// HistoryItemDocument.
			var item = _listHistory.Items[_listHistory.SelectedIndex] as HeadlineListItem;
			if (item != null)
				return;

			var documentItem = (ImageTextListItem) _listHistory.Items[_listHistory.SelectedIndex];
			var document = (HistoryItemDocument) documentItem.DataObject;
			if (document != null)
				ShowCustomDocument(document);
		}

        /// <summary>
        /// Prints from a temporary PDF copy; a false result or an exception shows a warning, with
        /// the exception text appended when there is one.
        /// </summary>
        internal void Print()
		{
			if (_currentDocument == null)
				return;

            byte[] data = EvmeVioApplication.Instance.Printing.LoadPDFData(_currentDocument);
            if (data == null || data.Length == 0)
                return;

		    try
		    {
		        Exception exception;
		        if (!EvmeVio.Application.Printing.PdfPrinter.Print(CreateTempFile(data), out exception))
		        {
		            EvmeVioUI.Instance.ShowWarning(this, Localization.Application.Warning_CantPrintPDFHeadline, Localization.Application.Warning_CantPrintPDFBody + (exception?.ToString() == null ? "" : "\r\n" + exception?.ToString()));
		        }
		    }
		    catch (Exception e)
		    {
                EvmeVioUI.Instance.ShowWarning(this, Localization.Application.Warning_CantPrintPDFHeadline, Localization.Application.Warning_CantPrintPDFBody + "\r\n" + e?.ToString());
		    }
		}

		/// <summary>
		/// The file is named after the current id in the temp folder and FileMode.Create overwrites
		/// an earlier copy; the path is returned after a 500 ms pause.
		/// </summary>
		private string CreateTempFile(byte[] data)
		{
            string path = Path.Combine(Path.GetTempPath(), _currentDocument + ".pdf");
            using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                fileStream.Write(data, 0, data.Length);
                fileStream.Close();
            }

            Thread.Sleep(500);
		    return path;
		}

		/// <summary>
		/// Opens a temporary copy in an external PDF reader; failure shows a warning, with the
		/// exception message when one was thrown.
		/// </summary>
		internal void OpenInAcrobat()
		{
			if (_currentDocument == null)
				return;

            byte[] data = EvmeVioApplication.Instance.Printing.LoadPDFData(_currentDocument);
			if (data == null || data.Length == 0)
				return;
		    try
		    {
		        if (!EvmeVio.Application.Printing.PdfPrinter.OpenInAcrobatReader(CreateTempFile(data)))
		        {
		            EvmeVioUI.Instance.ShowWarning(this, Localization.Application.Warning_ExternalPDFReaderFailedHeadline, Localization.Application.Warning_ExternalPDFReaderFailedBody, true);
		        }
		    }
		    catch (Exception e)
		    {
                EvmeVioUI.Instance.ShowWarning(this, Localization.Application.Warning_ExternalPDFReaderFailedHeadline, Localization.Application.Warning_ExternalPDFReaderFailedBody + "\r\n" + string.Format(Localization.Application.Warning_ExternalPDFReaderFailedMessage, e.Message), true);
		    }
		}

		/// <summary>
		/// An empty array when nothing is shown, else whatever LoadPDFData returns.
		/// </summary>
		internal byte[] DownloadData()
		{
			if (_currentDocument == null)
				return new byte[0];

            return EvmeVioApplication.Instance.Printing.LoadPDFData(_currentDocument);
		}

		internal void SaveFile(string fileName)
		{
			try
			{
				using (WebClient wc = new WebClient())
				{
					// Downloads again from the browser's URL with the zoom fragment and everything
					// from the first '&' removed, e.g. .../getPDF:abc#zoom=100&123 becomes
					// .../getPDF:abc.
					string url = _documentBrowser.Url.ToString().Replace(@"#zoom=100", string.Empty);
					if (url.Contains("&"))
						url = url.Substring(0, url.IndexOf('&'));

					wc.DownloadFile(url, fileName);
				}
			}
			catch (Exception e)
			{
                EvmeVioUI.Instance.ShowWarning(this, Localization.Application.Warning_UnableToSaveFileHeadline, Localization.Application.Warning_UnableToSaveFileBody + "\r\n" + string.Format(Localization.Application.Warning_ExternalPDFReaderFailedMessage, e.Message), true);
			}
		}

		/// <summary>
		/// Raises EditCheckUpRequested with the CheckId from the shown document's stored info.
		/// </summary>
		private void EditCheckUp()
		{
			if (_currentDocument == null)
				return;


		    var documentInfos = EvmeVioApplication.Instance.Printing.GetDocumentInfos(_currentDocument);

            EditCheckUpRequested?.Invoke(documentInfos.CheckId);
		}

		/// <summary>
		/// Raises EditWorkoutRequested with the CustomId from the shown document's stored info.
		/// </summary>
		private void EditWorkout()
		{
		    if (_currentDocument == null)
		        return;


		    var documentInfos = EvmeVioApplication.Instance.Printing.GetDocumentInfos(_currentDocument);
            
		    EditWorkoutRequested?.Invoke(documentInfos.CustomId);
		}

        /// <summary>
        /// After confirmation the record must be deleted with a result of exactly 1; then caches
        /// reset, history reloads with invalidation and a remaining other document is selected.
        /// </summary>
        private void DeleteOtherDocument()
        {
            if (_currentDocument == null || _currentDocumentType != "Other")
                return;

            var documentInfos = EvmeVioApplication.Instance.Printing.GetDocumentInfos(_currentDocument);
            if (ApplicationHelperTools.ShowQuestion(Localization.Application.DeleteDocumentHeadline, string.Format(Localization.Application.DeleteDocumentQuestion, documentInfos.DocumentTitle)) != DialogResult.Yes)
                return;

            if (documentInfos == null)
                return;

            if (EvmeVioApplication.Instance.Datalayer.DeleteDataObject(documentInfos) != 1)
            {
                ApplicationHelperTools.ShowConfirm(Localization.Application.DeleteDocumentFailed);
                return;
            }

            _currentDocument = null;
            _other = null;
            _documentsLoaded = false;
            LoadDocuments(true);

            SelectNewDocumentFromListboxOther();
            RefreshCurrentTab();
        }

        private void SelectNewDocumentFromListboxOther()
        {
            // With no other documents left the Other tab is unchecked and disabled; a checked
            // check-up or workout tab raises no event, so its handler is called directly to show
            // its document.
            if (listBoxOtherDocuments.Items.Count <= 0)
            {
                _rbOther.Checked = _rbOther.Enabled = false;
                if (_rbCheck.Checked)
                {
                    _rbCheck_CheckedChanged(this, new EventArgs());
                }
                else if (_rbWorkout.Checked)
                {
                    _rbWorkout_CheckedChanged(this, new EventArgs());
                }
                else
                {
                    ShowDocument(null, "");
                }
            }
            else
            {
                // Otherwise the reload has already rebuilt the list without the removed entry,
                // so the current selection is kept, clamped at 0.
                int selectedIndex = listBoxOtherDocuments.SelectedIndex;
                listBoxOtherDocuments.SelectedIndex = Math.Max(selectedIndex, 0);
            }
        }


        /// <summary>
        /// Lets the user choose one existing PDF; files above the byte limit are refused with their
        /// size in units of 1048576 bytes, e.g. 17301504 bytes shown as 16.5.
        /// </summary>
        internal void FileUploadToApp()
		{
            OpenFileDialog ofd = new OpenFileDialog
            {
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = "pdf",
                Multiselect = false,
                Filter = "(*.pdf)|*.pdf",
                Title = "PDF-Datei anhängen"
            };

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(ofd.FileName);

                if (fi.Length > 15728640)
                {
                    ApplicationHelperTools.ShowConfirm(string.Format(Localization.Application.GroupMailDialog_FileSizeWarning, (fi.Length / 1048576.0).ToString("#.#")));
                    return;
                }
				ShowDocumentUploadPopup(fi);
			}
		}

		private DocumentUploadPopup ShowDocumentUploadPopup(FileInfo pdfFile)
		{
		    // AutoClose is off, so the popup stays open until the control raises CloseWindow.
		    DocumentUploadPopup feedback = new DocumentUploadPopup(pdfFile, Customer.IsLanvaRio3User) { Dock = DockStyle.Fill };
		    Popup popup = new Popup(feedback);
		    feedback.CloseWindow += (o, args) =>
		        {
                    popup.Close(ToolStripDropDownCloseReason.CloseCalled);
                    RefreshCurrentTab();
                };
		    // On close, a document marked for storing or sending is uploaded as an "other"
		    // document with a new GUID as relationship id and the current team member's name.
		    popup.Closed += (o, args) =>
		        {
                    string relationshipId = Guid.NewGuid().ToString();
                    string username = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember().DisplayName;
 
                    if(feedback.StoreDocument || feedback.SendToMC3)
                    {
                        TrainingFeedbackService.UploadDocument(pdfFile.FullName, Customer, EvmeVio.Application.SyncServices.TrainingFeedback.DocumentType.sonstiges, feedback.Title, username, relationshipId, true, feedback.SendToMC3, feedback.StoreDocument);

                        // Only a stored copy appears in this view, so the history is reloaded with
                        // invalidation and the Other tab redrawn.
                        if (feedback.StoreDocument)
                        {
                            _rbOther.Enabled=true;
                            _other = null;
                            LoadDocuments(true);
                            RefreshCurrentTab();
                        }
                    }
                };

		    // The popup opens 80 pixels below this control's top-left corner, in screen
		    // coordinates.
		    Point location = PointToScreen(new Point(0, 80));
		    popup.AutoClose = false;
		    popup.Show(location);
		    return feedback;
		}



		/// <summary>
		/// Uploads the shown document with its title, creator and InternalId; customers failing the
		/// flag check get a notice, and the flag and both online-service ids are logged.
		/// </summary>
		internal void UploadToApi()
		{
            if (_currentDocument == null)
            {
                LogManager.GetLogger(typeof(CustomerDocumentView)).Error("UploadToApi called but _currentDocument was null!");
                return;
            }

            if (this._customer.IsLanvaRio3User)
            {
                var currentDocumentInfo = EvmeVioApplication.Instance.Printing.GetDocumentInfos(_currentDocument);
                currentDocumentInfo.CheckOrCreateId();


                if (currentDocumentInfo == null)
                {
                    LogManager.GetLogger(typeof(CustomerDocumentView)).Error("UploadToApi called but GetDocumentInfos returned null!");
                }

                TrainingFeedbackService.UploadDocument(_currentDocument, this._customer, GetDocumentType(this._currentDocumentType), currentDocumentInfo.DocumentTitle, currentDocumentInfo.CreatedBy, currentDocumentInfo.InternalId, false, true, false);
            }
            else
            {
                ApplicationHelperTools.ShowConfirm(Localization.Application.LanvaRio3_NoUser);
                LogManager.GetLogger(typeof(CustomerDocumentView)).Error("UploadToApi called but _customer.IsLanvaRio3User=" + this._customer.IsLanvaRio3User + "!");
                LogManager.GetLogger(typeof(CustomerDocumentView)).Error("_customer.OnlineServiceUserId.HasValue=" + this._customer.OnlineServiceUserId.HasValue);
                LogManager.GetLogger(typeof(CustomerDocumentView)).Error("_customer.OnlineServiceAccountId.HasValue=" + this._customer.OnlineServiceAccountId.HasValue);
            }

		}

		/// <summary>
		/// Check and summary both map to checkUp, Custom to sonstiges; anything else, including
		/// "Other", workouts and empty types, becomes ohneKategorie.
		/// </summary>
		private EvmeVio.Application.SyncServices.TrainingFeedback.DocumentType GetDocumentType(string currentDocumentType)
		{
		    if (currentDocumentType == EvmeVio.Application.Printing.PrintType.Anamnesis.ToString())
                return EvmeVio.Application.SyncServices.TrainingFeedback.DocumentType.anamnesis;
            if (currentDocumentType == EvmeVio.Application.Printing.PrintType.Check.ToString())
                return EvmeVio.Application.SyncServices.TrainingFeedback.DocumentType.checkUp;
            if (currentDocumentType == EvmeVio.Application.Printing.PrintType.Custom.ToString())
                return EvmeVio.Application.SyncServices.TrainingFeedback.DocumentType.sonstiges;
            if (currentDocumentType == EvmeVio.Application.Printing.PrintType.Summary.ToString())
                return EvmeVio.Application.SyncServices.TrainingFeedback.DocumentType.checkUp;
            return EvmeVio.Application.SyncServices.TrainingFeedback.DocumentType.ohneKategorie;
		}

		/// <summary>
		/// Caches are checked in the order Other, check-up, anamnesis, summary, workout; checking a
		/// tab shows its document, but an already checked tab raises no event, so forcerefresh
		/// reloads the browser instead.
		/// </summary>
		internal DocumentType SelectDocument ( string documentId, bool forcerefresh = false )
		{
			_tempDocument = documentId;

			if(_other != null && documentId == _other.DocumentId)
			{
				_rbOther.Checked = true;

				if(forcerefresh && _rbOther.Enabled)
					Reload();

				return DocumentType.Other;
			}

			if (_checkup != null && documentId == _checkup.DocumentId)
			{
                _rbCheck.Checked = true;

				if(forcerefresh && _rbCheck.Enabled)
					Reload();

				return DocumentType.CheckUp;
			}
			
			if (_anamnesis != null && documentId == _anamnesis.DocumentId)
			{
                _rbAnamnesis.Checked = true;

				if(forcerefresh && _rbAnamnesis.Enabled)
					Reload();

				return DocumentType.Anamnesis ;
			}
			
			if (_compact != null && documentId == _compact.DocumentId)
			{
				_rbCompact.Checked = true;

			    if (forcerefresh && _rbCompact.Enabled)
			        Reload();

				return DocumentType.Summary ;
			}

			if (_workout != null && documentId == _workout.DocumentId)
			{
                _rbWorkout.Checked = true;

				if(forcerefresh && _rbWorkout.Enabled)
					Reload();
				
				return DocumentType.Workout ;
			}

			// Failing the tabs, a matching history row is selected, which shows it through the
			// list handler, and the history is revealed; the pending id stays set even for
			// Unknown.
			for (int i = 0; i < _listHistory.Items.Count; i++)
			{
				if (!(_listHistory.Items[i] is HeadlineListItem))
				{
					var item = (ImageTextListItem)_listHistory.Items[i];
					if (item.DataObject != null &&
						((HistoryItemDocument)item.DataObject).DocumentId == documentId)
					{
						_listHistory.SelectedIndex = i;
						HistoryVisible = true;
						return DocumentType.History;
					}
				}
			}

			return DocumentType.Unknown;
		}

		/// <summary>
		/// Fully reloads the current page and hides the wait animation at once.
		/// </summary>
		internal void Reload()
		{
			_documentBrowser.Refresh(WebBrowserRefreshOption.Completely);
			_waitAnimation.Visible = false;
		}

		/// <summary>
		/// Documents picked here are shown only while the Other tab is enabled.
		/// </summary>
		private void listBoxOtherDocuments_SelectedIndexChanged(object sender, EventArgs e)
		{
		    ImageTextListItem item = listBoxOtherDocuments.SelectedItem as ImageTextListItem;
		    if (item == null)
		        return;

		    HistoryItemDocument document = item.GetObject<HistoryItemDocument>();
		    if (document != null && _rbOther.Enabled)
		        ShowCustomDocument(document);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the browser, tab and list event handlers are wired here, so renaming a
		/// handler needs changes in both places.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerDocumentView));
			this._documentBrowser = new WebBrowser();
			this._toolTip = new ToolTip(this.components);
			this._dataPanel = new Panel();
			this._panelOtherDocumentList = new Panel();
			this.webBrowser1 = new WebBrowser();
			this.listBoxOtherDocuments = new EvmeVioListBox();
			this._buttonsPanel = new EvmeVioRadioButtonPanel(this.components);
			this._rbWorkout = new EvmeVioRadioButton(this.components);
			this._rbCheck = new EvmeVioRadioButton(this.components);
			this._rbAnamnesis = new EvmeVioRadioButton(this.components);
			this._rbCompact = new EvmeVioRadioButton(this.components);
			this._rbOther = new EvmeVioRadioButton(this.components);
			this._listHistory = new EvmeVioListBox();
			this._spacer = new VerticalControlSpace();
			this._noRightsPanel = new NoRightsPanel();
			this.waitAnimation1 = new EvmeVio.GUI.Controls.Common.WaitAnimation();
			this._waitAnimation = new EvmeVio.GUI.Controls.Common.WaitAnimation();
			this._dataPanel.SuspendLayout();
			this._panelOtherDocumentList.SuspendLayout();
			this._buttonsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _documentBrowser
			// 
			this._documentBrowser.AllowWebBrowserDrop = false;
			this._documentBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._documentBrowser.IsWebBrowserContextMenuEnabled = false;
			this._documentBrowser.Location = new Point(0, 50);
			this._documentBrowser.MinimumSize = new Size(20, 20);
			this._documentBrowser.Name = "_documentBrowser";
			this._documentBrowser.Size = new Size(708, 390);
			this._documentBrowser.TabIndex = 1;
			this._documentBrowser.WebBrowserShortcutsEnabled = false;
			this._documentBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this._documentBrowser_DocumentCompleted);
			this._documentBrowser.Navigated += new WebBrowserNavigatedEventHandler(this._documentBrowser_Navigated);
			this._documentBrowser.Navigating += new WebBrowserNavigatingEventHandler(this._documentBrowser_Navigating);
			// 
			// _dataPanel
			// 
			this._dataPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._dataPanel.Controls.Add(this._documentBrowser);
			this._dataPanel.Controls.Add(this._panelOtherDocumentList);
			this._dataPanel.Controls.Add(this._waitAnimation);
			this._dataPanel.Controls.Add(this._buttonsPanel);
			this._dataPanel.Location = new Point(230, 0);
			this._dataPanel.Name = "_dataPanel";
			this._dataPanel.Size = new Size(708, 440);
			this._dataPanel.TabIndex = 4;
			// 
			// _panelOtherDocumentList
			// 
			this._panelOtherDocumentList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._panelOtherDocumentList.Controls.Add(this.listBoxOtherDocuments);
			this._panelOtherDocumentList.Controls.Add(this.webBrowser1);
			this._panelOtherDocumentList.Location = new Point(0, 50);
			this._panelOtherDocumentList.MaximumSize = new Size(32768, 300);
			this._panelOtherDocumentList.MinimumSize = new Size(0, 150);
			this._panelOtherDocumentList.Name = "_panelOtherDocumentList";
			this._panelOtherDocumentList.Size = new Size(708, 150);
			this._panelOtherDocumentList.TabIndex = 5;
			// 
			// webBrowser1
			// 
			this.webBrowser1.AllowWebBrowserDrop = false;
			this.webBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser1.Location = new Point(0, 50);
			this.webBrowser1.MinimumSize = new Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new Size(708, 70);
			this.webBrowser1.TabIndex = 1;
			this.webBrowser1.WebBrowserShortcutsEnabled = false;
			// 
			// listBoxOtherDocuments
			// 
			this.listBoxOtherDocuments.Dock = DockStyle.Fill;
			this.listBoxOtherDocuments.FormattingEnabled = true;
			this.listBoxOtherDocuments.Location = new Point(0, 0);
			this.listBoxOtherDocuments.Name = "listBoxOtherDocuments";
			this.listBoxOtherDocuments.ScrollAlwaysVisible = true;
			this.listBoxOtherDocuments.Size = new Size(708, 50);
			this.listBoxOtherDocuments.TabIndex = 7;
			this.listBoxOtherDocuments.SelectedIndexChanged += new EventHandler(this.listBoxOtherDocuments_SelectedIndexChanged);
			// 
			// _buttonsPanel
			// 
			this._buttonsPanel.BackColor = Color.Transparent;
			this._buttonsPanel.Buttons = new EvmeVioRadioButton[] { this._rbWorkout, this._rbCheck, this._rbAnamnesis, this._rbCompact, this._rbOther };
			this._buttonsPanel.Controls.Add(this._rbWorkout);
			this._buttonsPanel.Controls.Add(this._rbCheck);
			this._buttonsPanel.Controls.Add(this._rbAnamnesis);
			this._buttonsPanel.Controls.Add(this._rbCompact);
			this._buttonsPanel.Controls.Add(this._rbOther);
			this._buttonsPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this._buttonsPanel.ForeColor = Color.FromArgb(99, 99, 99);
			this._buttonsPanel.Location = new Point(0, 0);
			this._buttonsPanel.Name = "_buttonsPanel";
			this._buttonsPanel.RadioButtonStyle = EvmeVioRadioButtonStyle.Default;
			this._buttonsPanel.SelectedIndex = -1;
			this._buttonsPanel.Size = new Size(491, 40);
			this._buttonsPanel.TabIndex = 0;
			// 
			// _rbWorkout
			// 
			this._rbWorkout.AlwaysShowChecked = false;
			this._rbWorkout.Appearance = Appearance.Button;
			this._rbWorkout.ButtonStyle = EvmeVioButtonStyle.Default;
			this._rbWorkout.CheckedImage = null;
			this._rbWorkout.Cursor = Cursors.Hand;
			this._rbWorkout.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._rbWorkout.GlobalShortCut = Keys.None;
			this._rbWorkout.ImageId = null;
			this._rbWorkout.Location = new Point(0, 0);
			this._rbWorkout.Name = "_rbWorkout";
			this._rbWorkout.OverImage = null;
			this._rbWorkout.ProcessGlobalKeyEvents = true;
			this._rbWorkout.RadioButtonStyle = EvmeVioRadioButtonStyle.Default;
			this._rbWorkout.ShowText = true;
			this._rbWorkout.Size = new Size(98, 40);
			this._rbWorkout.TabIndex = 0;
			this._rbWorkout.TabStop = true;
			this._rbWorkout.Text = "Trainingsplan";
			this._rbWorkout.TextAlign = ContentAlignment.MiddleCenter;
			this._rbWorkout.UseVisualStyleBackColor = true;
			this._rbWorkout.CheckedChanged += new EventHandler(this._rbWorkout_CheckedChanged);
			// 
			// _rbCheck
			// 
			this._rbCheck.AlwaysShowChecked = false;
			this._rbCheck.Appearance = Appearance.Button;
			this._rbCheck.ButtonStyle = EvmeVioButtonStyle.Default;
			this._rbCheck.CheckedImage = null;
			this._rbCheck.Cursor = Cursors.Hand;
			this._rbCheck.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._rbCheck.GlobalShortCut = Keys.None;
			this._rbCheck.ImageId = null;
			this._rbCheck.Location = new Point(98, 0);
			this._rbCheck.Name = "_rbCheck";
			this._rbCheck.OverImage = null;
			this._rbCheck.ProcessGlobalKeyEvents = true;
			this._rbCheck.RadioButtonStyle = EvmeVioRadioButtonStyle.Default;
			this._rbCheck.ShowText = true;
			this._rbCheck.Size = new Size(98, 40);
			this._rbCheck.TabIndex = 1;
			this._rbCheck.TabStop = true;
			this._rbCheck.Text = "Check-up";
			this._rbCheck.TextAlign = ContentAlignment.MiddleCenter;
			this._rbCheck.UseVisualStyleBackColor = true;
			this._rbCheck.CheckedChanged += new EventHandler(this._rbCheck_CheckedChanged);
			// 
			// _rbAnamnesis
			// 
			this._rbAnamnesis.AlwaysShowChecked = false;
			this._rbAnamnesis.Appearance = Appearance.Button;
			this._rbAnamnesis.ButtonStyle = EvmeVioButtonStyle.Default;
			this._rbAnamnesis.CheckedImage = null;
			this._rbAnamnesis.Cursor = Cursors.Hand;
			this._rbAnamnesis.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._rbAnamnesis.GlobalShortCut = Keys.None;
			this._rbAnamnesis.ImageId = null;
			this._rbAnamnesis.Location = new Point(196, 0);
			this._rbAnamnesis.Name = "_rbAnamnesis";
			this._rbAnamnesis.OverImage = null;
			this._rbAnamnesis.ProcessGlobalKeyEvents = true;
			this._rbAnamnesis.RadioButtonStyle = EvmeVioRadioButtonStyle.Default;
			this._rbAnamnesis.ShowText = true;
			this._rbAnamnesis.Size = new Size(98, 40);
			this._rbAnamnesis.TabIndex = 2;
			this._rbAnamnesis.TabStop = true;
			this._rbAnamnesis.Text = "Anamnese";
			this._rbAnamnesis.TextAlign = ContentAlignment.MiddleCenter;
			this._rbAnamnesis.UseVisualStyleBackColor = true;
			this._rbAnamnesis.CheckedChanged += new EventHandler(this._rbAnamnesis_CheckedChanged);
			// 
			// _rbCompact
			// 
			this._rbCompact.AlwaysShowChecked = false;
			this._rbCompact.Appearance = Appearance.Button;
			this._rbCompact.ButtonStyle = EvmeVioButtonStyle.Default;
			this._rbCompact.CheckedImage = null;
			this._rbCompact.Cursor = Cursors.Hand;
			this._rbCompact.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._rbCompact.GlobalShortCut = Keys.None;
			this._rbCompact.ImageId = null;
			this._rbCompact.Location = new Point(294, 0);
			this._rbCompact.Name = "_rbCompact";
			this._rbCompact.OverImage = null;
			this._rbCompact.ProcessGlobalKeyEvents = true;
			this._rbCompact.RadioButtonStyle = EvmeVioRadioButtonStyle.Default;
			this._rbCompact.ShowText = true;
			this._rbCompact.Size = new Size(118, 40);
			this._rbCompact.TabIndex = 3;
			this._rbCompact.TabStop = true;
			this._rbCompact.Text = "Zusammenfassung";
			this._rbCompact.TextAlign = ContentAlignment.MiddleCenter;
			this._rbCompact.UseVisualStyleBackColor = true;
			this._rbCompact.CheckedChanged += new EventHandler(this._rbCompact_CheckedChanged);
			// 
			// _rbOther
			// 
			this._rbOther.AlwaysShowChecked = false;
			this._rbOther.Appearance = Appearance.Button;
			this._rbOther.ButtonStyle = EvmeVioButtonStyle.Default;
			this._rbOther.CheckedImage = null;
			this._rbOther.Cursor = Cursors.Hand;
			this._rbOther.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._rbOther.GlobalShortCut = Keys.None;
			this._rbOther.ImageId = null;
			this._rbOther.Location = new Point(412, 0);
			this._rbOther.Name = "_rbOther";
			this._rbOther.OverImage = null;
			this._rbOther.ProcessGlobalKeyEvents = true;
			this._rbOther.RadioButtonStyle = EvmeVioRadioButtonStyle.Default;
			this._rbOther.ShowText = true;
			this._rbOther.Size = new Size(93, 40);
			this._rbOther.TabIndex = 4;
			this._rbOther.TabStop = true;
			this._rbOther.Text = "Sonstiges";
			this._rbOther.TextAlign = ContentAlignment.MiddleCenter;
			this._rbOther.UseVisualStyleBackColor = true;
			this._rbOther.CheckedChanged += new EventHandler(this._rbOther_CheckedChanged);
			// 
			// _listHistory
			// 
			this._listHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this._listHistory.BackColor = Color.White;
			this._listHistory.BorderStyle = BorderStyle.None;
			this._listHistory.DrawMode = DrawMode.OwnerDrawVariable;
			this._listHistory.FocusOnMouseOver = false;
			this._listHistory.FormattingEnabled = true;
			this._listHistory.IntegralHeight = false;
			this._listHistory.ItemHeight = 40;
			this._listHistory.Location = new Point(0, 0);
			this._listHistory.Name = "_listHistory";
			this._listHistory.ShowHiddenItems = false;
			this._listHistory.Size = new Size(220, 440);
			this._listHistory.TabIndex = 3;
			this._listHistory.SelectedIndexChanged += new EventHandler(this._listHistory_SelectedIndexChanged);
			// 
			// _spacer
			// 
			this._spacer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this._spacer.Location = new Point(220, 0);
			this._spacer.Name = "_spacer";
			this._spacer.Size = new Size(10, 440);
			this._spacer.SpacerMode = SpacerMode.Both;
			this._spacer.TabIndex = 5;
			this._spacer.Text = "verticalControlSpace1";
			// 
			// _noRightsPanel
			// 
			this._noRightsPanel.BackColor = Color.FromArgb(255, 255, 255);
			this._noRightsPanel.Description = "Ihnen ist der Zugriff auf diese Daten nicht gestattet";
			this._noRightsPanel.Font = new Font("Tahoma", 8.25F);
			this._noRightsPanel.Headline = "Keine Zugriffsrechte";
			this._noRightsPanel.Image = ((Image)(resources.GetObject("_noRightsPanel.Image")));
			this._noRightsPanel.Location = new Point(6, 50);
			this._noRightsPanel.Name = "_noRightsPanel";
			this._noRightsPanel.Size = new Size(390, 350);
			this._noRightsPanel.TabIndex = 6;
			this._noRightsPanel.Visible = false;
			// 
			// waitAnimation1
			// 
			this.waitAnimation1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.waitAnimation1.Bordered = false;
			this.waitAnimation1.IsSmallAnimation = false;
			this.waitAnimation1.Location = new Point(230, 0);
			this.waitAnimation1.Name = "waitAnimation1";
			this.waitAnimation1.Size = new Size(708, 390);
			this.waitAnimation1.TabIndex = 2;
			this.waitAnimation1.Text = "Bitte warten...";
			this.waitAnimation1.Visible = false;
			// 
			// _waitAnimation
			// 
			this._waitAnimation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._waitAnimation.Bordered = false;
			this._waitAnimation.IsSmallAnimation = false;
			this._waitAnimation.Location = new Point(0, 50);
			this._waitAnimation.Name = "_waitAnimation";
			this._waitAnimation.Size = new Size(708, 390);
			this._waitAnimation.TabIndex = 2;
			this._waitAnimation.Text = "Bitte warten...";
			this._waitAnimation.Visible = false;
			// 
			// CustomerDocumentView
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.White;
			this.Controls.Add(this.waitAnimation1);
			this.Controls.Add(this._dataPanel);
			this.Controls.Add(this._noRightsPanel);
			this.Controls.Add(this._listHistory);
			this.Controls.Add(this._spacer);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CustomerDocumentView";
			this.Size = new Size(938, 440);
			this._dataPanel.ResumeLayout(false);
			this._panelOtherDocumentList.ResumeLayout(false);
			this._buttonsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
