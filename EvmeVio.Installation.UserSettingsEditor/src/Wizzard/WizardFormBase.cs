using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.Installation.UserSettingsEditor.Wizzard
{
	/// <summary>
	/// The wizard window: a header with the title and subtitle of the current page, the page
	/// itself and the Back, Next and Cancel buttons. It starts on the start page, goes on to the
	/// page the current page chooses (GetNextPage), back along the pages shown, and closes when a
	/// page has no next page (the finish page).
	/// </summary>
	public class WizardFormBase : Form
	{
		private readonly List<WizardPage> _pages = new List<WizardPage>();
		private readonly Stack<WizardPage> _history = new Stack<WizardPage>();
		private WizardPage _currentPage;
		private readonly Label _labelTitle = new Label();
		private readonly Label _labelSubtitle = new Label();
		private readonly Panel _panelPage = new Panel();
		private readonly Button _buttonBack = new Button();
		private readonly Button _buttonNext = new Button();
		private readonly Button _buttonCancel = new Button();

		public WizardFormBase()
		{
			Panel header = new Panel { Dock = DockStyle.Top, Height = 64, BackColor = Color.White };
			_labelTitle.SetBounds(12, 10, 596, 22);
			_labelTitle.Font = new Font("Tahoma", 11.25F, FontStyle.Bold);
			_labelSubtitle.SetBounds(24, 36, 584, 20);
			header.Controls.Add(_labelTitle);
			header.Controls.Add(_labelSubtitle);

			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 48 };
			_buttonBack.SetBounds(290, 12, 100, 26);
			_buttonBack.Name = "_buttonBack";
			_buttonBack.Text = "< Zurück";
			_buttonBack.Click += new EventHandler(ButtonBackClick);
			_buttonNext.SetBounds(396, 12, 100, 26);
			_buttonNext.Name = "_buttonNext";
			_buttonNext.Text = "Weiter >";
			_buttonNext.Click += new EventHandler(ButtonNextClick);
			_buttonCancel.SetBounds(508, 12, 100, 26);
			_buttonCancel.Name = "_buttonCancel";
			_buttonCancel.Text = "Abbrechen";
			_buttonCancel.Click += new EventHandler(ButtonCancelClick);
			buttons.Controls.AddRange(new Control[] { _buttonBack, _buttonNext, _buttonCancel });

			_panelPage.Dock = DockStyle.Fill;
			Controls.Add(_panelPage);
			Controls.Add(header);
			Controls.Add(buttons);

			Font = new Font("Tahoma", 8.25F);
			ClientSize = new Size(620, 64 + 360 + 48);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "evmevio";
		}

		/// <summary>
		/// The page shown now.
		/// </summary>
		public WizardPage CurrentPage
		{
			get { return _currentPage; }
		}

		internal void AddPage(WizardPage page)
		{
			_pages.Add(page);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			WizardPage start = _pages.Find(p => p.PageType == WizardPageType.Start);
			if (start == null)
			{
				start = _pages.Count > 0 ? _pages[0] : null;
			}
			if (start != null)
			{
				ShowPage(start);
			}
		}

		/// <summary>
		/// Shows the buttons, title and subtitle as the page sets them, when it is the current page.
		/// </summary>
		public void UpdateWizardForm(WizardPage page)
		{
			if (page != _currentPage)
			{
				return;
			}
			Text = page.Title;
			_labelTitle.Text = page.Title;
			_labelSubtitle.Text = page.Subtitle;
			SetButton(_buttonNext, page.ButtonStateNext);
			SetButton(_buttonBack, page.ButtonStateBack);
			_buttonBack.Enabled &= _history.Count > 0;
			SetButton(_buttonCancel, page.ButtonStateCancel);
			_buttonNext.Text = page.PageType == WizardPageType.Finish ? "Fertig stellen" : "Weiter >";
		}

		private static void SetButton(Button button, WizardButtonState state)
		{
			button.Enabled = (state & WizardButtonState.Enabled) == WizardButtonState.Enabled;
			button.Visible = (state & WizardButtonState.Visible) == WizardButtonState.Visible;
		}

		private void ShowPage(WizardPage page)
		{
			_panelPage.Controls.Clear();
			page.Dock = DockStyle.Fill;
			_panelPage.Controls.Add(page);
			_currentPage = page;
			page.OnWizardPageActivated();
			UpdateWizardForm(page);
		}

		private void ButtonNextClick(object sender, EventArgs e)
		{
			WizardPage next = _currentPage.GetNextPage();
			if (next == null)
			{
				DialogResult = DialogResult.OK;
				Close();
				return;
			}
			_history.Push(_currentPage);
			ShowPage(next);
		}

		private void ButtonBackClick(object sender, EventArgs e)
		{
			if (_history.Count > 0)
			{
				ShowPage(_history.Pop());
			}
		}

		private void ButtonCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
