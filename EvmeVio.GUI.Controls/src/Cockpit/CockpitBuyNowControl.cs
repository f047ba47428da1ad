/*
 * Lets the user book one article for a given customer at a chosen date and time, then asks the
 * host to close the control. The constructor stores the customer and builds the controls, and
 * Initialize creates the article and invoice services, fills the article list from a database
 * session and sets the localized texts. The two input fields recolor themselves as the user types.
 * The book button resolves the article either from the selected list item or from the typed text
 * looked up by id, parses the quantity, and then either books and raises CloseWindow or highlights
 * the input that is missing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using EvmeVio.Application;
using EvmeVio.Application.BackOffice;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Cockpit
{
	public partial class CockpitBuyNowControl : UserControl
	{
		/// <summary>
		/// Raised by both the book and the cancel button, always through Invoke on this control's
		/// thread; the host decides how to close.
		/// </summary>
		public event EventHandler CloseWindow;

		private Application.BackOffice.ArticleService _articleService;
		private Application.BackOffice.InvoiceService _invoiceService;
		private Application.DataObjects.Customer _customer;

		/// <summary>
		/// Erzeugt das Controls
		/// </summary>
		/// <param name="customer"></param>
		public CockpitBuyNowControl(Application.DataObjects.Customer customer)
		{
			// Must be set before Initialize runs, because Initialize reads the customer's names
			// for the headline.
			_customer = customer;
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// Initialisiert die Controls etc.
		/// </summary>
		private void Initialize()
		{
			// The services are created before FillComboBoxArticle, which returns without filling
			// the list while _articleService is null.
			_articleService = new ArticleService();
			_invoiceService = new InvoiceService();

			FillComboBoxArticle();

			evmeVioToolbarButtonQuickBuy.BackColor = EvmeVioStyle.EvmeVio_100;
			evmeVioToolbarButtonQuickBuy.ForeColor = EvmeVioStyle.Background;
			evmeVioToolbarButtonQuickBuy.Text = Localization.Application.CockpitBuyControl_ButtonBuyNow;
			evmeVioToolbarButtonCancel.Text = Localization.Application.CockpitBuyControl_ButtonCancel;
			evmeVioToolbarButtonCancel.BackColor = EvmeVioStyle.Background;

			labelDateTeime.Text = Localization.Application.CockpitBuyControl_LabelDateTime;
			// The format string receives the given name as {0} and the name as {1}.
			labelHeadline.Text = String.Format(Localization.Application.CockpitBuyControl_LabelCustomer, _customer.GivenName,_customer.Name);
			labelArticleOrService.Text = Localization.Application.CockpitBuyControl_LabelArticle;
			labelNumber.Text = Localization.Application.CockpitBuyControl_LabelNumber;

			dateTimePickerSaleTime.Value = DateTime.Now;
			System.Globalization.DateTimeFormatInfo dtfi = LocalizationProperties.CurrentCulture.DateTimeFormat;
			// Built from the current culture's patterns, so for example "dd.MM.yyyy" and "HH:mm"
			// give "dd.MM.yyyy HH:mm".
			dateTimePickerSaleTime.CustomFormat = dtfi.ShortDatePattern + " " + dtfi.ShortTimePattern;
			dateTimePickerSaleTime.Format = DateTimePickerFormat.Custom;
		}

		private void FillComboBoxArticle()
		{
			// lesender DB-Zugriff => eigene Datalayer-Session erforderlich
			using (DatabaseSession session = new DatabaseSession())
			{
				if (_articleService == null)
				{
					return;
				}
 
                List<SimpleTextListItem> items = new List<SimpleTextListItem>();

                // Each article gets two entries, "No (Name)" and "Name (No)", so the designer's
                // list-item autocomplete matches whether the user starts typing the number or the
                // name.
                foreach (MCArticle a in _articleService.GetArticles(session.SessionId))
			    {
			        items.Add( new SimpleTextListItem(a.ArticleNo+" ("+a.Name+")",a));
			    }
                foreach (MCArticle a in _articleService.GetArticles(session.SessionId))
                {
                    items.Add(new SimpleTextListItem(a.Name + " (" + a.ArticleNo + ")", a));
                }
				// Each item shows its Text and carries the MCArticle as its DataObject, which
				// GetSelectedArticle unwraps.
				_cbArticle.DataSource = items;
				_cbArticle.DisplayMember = "Text";
				_cbArticle.ValueMember = "DataObject";
			}
		}

		/// <summary>
		/// Validiert den Anzahl-Wert
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _tbAnzahl_TextChanged(object sender, EventArgs e)
		{
			_tbAnzahl.BackColor = EvmeVioStyle.Background;
			_tbAnzahl.ForeColor = System.Drawing.Color.Black;

			Double value;
			// This only decides the coloring; GetQuantity parses as Int32, so text such as "2.5"
			// may be shown as valid here and still give a quantity of 0.
			bool parseSuccessful = Double.TryParse(_tbAnzahl.Text, out value);
			if (!parseSuccessful)
			{
				_tbAnzahl.BackColor = GUITools.GetColor(EvmeVioColors.ErrorText);
				_tbAnzahl.ForeColor = GUITools.GetColor(EvmeVioColors.Background);
				return;
			}

			_tbAnzahl.BackColor = GUITools.GetColor(EvmeVioColors.Background);
			_tbAnzahl.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Gibt die eingegebene Stück-Anzahl zurück
		/// </summary>
		/// <returns></returns>
		private int GetQuantity()
		{
			Int32 anzahl = 0;
			// A failed parse leaves anzahl at 0, and "-3" parses to -3; ButtonBuyNow_Click rejects
			// both because quantity must be above 0.
			Int32.TryParse(_tbAnzahl.Text, out anzahl);
			return anzahl;
		}

		/// <summary>
		/// Bucht den Artikel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonBuyNow_Click(object sender, EventArgs e)
		{
			Application.BackOffice.MCArticle article = GetSelectedArticle();
			Int32 quantity = GetQuantity();

			// Booking needs both inputs; with a missing article or a quantity of 0 or less, the
			// code falls through to the highlighting below.
			if (article != null && quantity > 0)
			{
				_invoiceService.BookArticleForCustomer(_customer,article,quantity,dateTimePickerSaleTime.Value);
				EvmeVioApplication.Instance.SetStatusBarText(String.Format(Localization.Application.CockpitBuyControl_StatusBarSuccessMessage,article.Name, quantity, _customer.GivenName, _customer.Name));

                _cbArticle.BackColor = EvmeVioStyle.Green;
                _cbArticle.ForeColor = EvmeVioStyle.Background;

				_tbAnzahl.BackColor = EvmeVioStyle.Green;
			    _tbAnzahl.ForeColor = EvmeVioStyle.Background;

				this.BackColor = EvmeVioStyle.Green;
				this.Invalidate();
				// Holds the UI thread for 300 ms after the green feedback before the host is asked
				// to close.
				Thread.Sleep(300);

				if (CloseWindow != null)
				{
					Invoke(CloseWindow, new object[] { sender, e });
				}

				return;
			}

			// The quantity is checked first: with no article and quantity 0, only the quantity
			// field is highlighted and selected; with no article and quantity 3, the combo box is.
			if (quantity < 1)
			{
				_tbAnzahl.BackColor = EvmeVioStyle.EvmeVio_100;
				_tbAnzahl.ForeColor = EvmeVioStyle.Background;
				_tbAnzahl.Focus();
				_tbAnzahl.Select();
				_tbAnzahl.SelectAll();
			}
			else
			{
				_cbArticle.BackColor = EvmeVioStyle.EvmeVio_100;
				_cbArticle.ForeColor = EvmeVioStyle.Background;
				_cbArticle.Focus();
				_cbArticle.Select();
			}
		}

		/// <summary>
		/// Event, wenn der Artikel von der Combobox ausgewählt wurde
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _cbArticle_SelectedIndexChanged(object sender, EventArgs e)
		{
			_cbArticle.BackColor = EvmeVioStyle.Background;
			Application.BackOffice.MCArticle article = GetSelectedArticle();

			if (GetSelectedArticle() == null)
			{
				// Red marks text that matches no list item and no article id.
				_cbArticle.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioRed);
				return;
			}
			_cbArticle.BackColor = GUITools.GetColor(EvmeVioColors.Background);
		}

        /// <summary>
        /// Brint den Artikel aus der Badncode
        /// </summary>
        /// <returns></returns>
        private Application.BackOffice.MCArticle GetSelectedArticle()
        {
            Application.BackOffice.MCArticle article;
            // SelectedItem is null when the typed text matches no list entry, for example a
            // scanned code; the text is then looked up as an article id.
            if (_cbArticle.SelectedItem == null)
            {
                article = GetArticleById(_cbArticle.Text);
            }
            else
            {
                article = SimpleTextListItem.GetObject<Application.BackOffice.MCArticle>(_cbArticle.SelectedItem);
            }
            return article;
        }

        /// <summary>
        /// Liest den Artikel vie Id (Barcode)
        /// </summary>
        /// <param name="text"> Barcode </param>
        /// <returns></returns>
        private Application.BackOffice.MCArticle GetArticleById(string text)
        {
            Application.BackOffice.MCArticle result = null;
            // Opens its own datalayer session, which is closed on both paths only when the
            // returned id is above -1.
            int sessionId = EvmeVioApplication.Instance.Datalayer.OpenSession();
            try
            {
                result = _articleService.GetArticleById(sessionId, text);
                if (sessionId > -1) { EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId); };
            }
            catch (Exception e)
            {
                // Any lookup error is logged and the method returns null, which callers treat as
                // no article.
                log4net.LogManager.GetLogger(typeof(CockpitBuyNowControl)).Error(e);
                if (sessionId > -1) { EvmeVioApplication.Instance.Datalayer.CloseSession(sessionId); };
            }
            return result;
        }

		/// <summary>
		/// Schließt das Control (Kauf abbrechen).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			if (CloseWindow != null)
			{
				Invoke(CloseWindow, new object[] { sender, e });
			}
		}

		/// <summary>
		/// Schreibt der Cb-Artikel schwarz, wenn geändert wird
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _cbArticle_TextChanged(object sender, EventArgs e)
		{
			// Resets the error or success colors that ButtonBuyNow_Click and
			// _cbArticle_SelectedIndexChanged set, as soon as the user edits the text.
			_cbArticle.ForeColor = System.Drawing.Color.Black;
			_cbArticle.BackColor = EvmeVioStyle.Background;
		}
	}
}
