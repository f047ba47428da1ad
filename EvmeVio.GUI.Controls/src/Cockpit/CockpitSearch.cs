/*
 * Provides a customer search box in which typing re-arms a one-shot threading timer. When the
 * timer expires, or the user presses Enter, the search is marshalled to the UI thread and checked
 * against a minimum length. SearchTextChanged is then raised with the text split on commas into
 * groups of space-separated terms. A magnifier button opens a popup of sorted customer tags, and
 * picking one raises SearchKeywordSelected. _processTextChange lets code set the text without
 * starting a search.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Extensions;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Controls.Cockpit
{
	using Customer = EvmeVio.Application.DataObjects.Customer;
	public class CockpitSearch : UserControl
	{
		/// <summary>
		/// Cleared only while text is assigned in code, so that the TextChanged handler does not
		/// re-arm the timer.
		/// </summary>
		private bool _processTextChange = true;

		/// <summary>
		/// Period Timeout.Infinite makes each Change a single shot, so every keystroke pushes the
		/// pending search back by DueTime.
		/// </summary>
		private readonly System.Threading.Timer _timer;
		private EvmeVioActionBarButton _addButton;
		private readonly ToolTip _toolTip;

		private IContainer components;
		private HashtagTextBox _textSearch;
		private ShadowPanel _borderTextSearch;
		private EvmeVioActionBar _actionBar;
		private WaitAnimation _waitAnimation;
		private ToolTip _tooltip;
		private EvmeVioToolbarButton _tagsearch;

		public CockpitSearch()
		{
			InitializeComponent();

			_toolTip = new ToolTip(components);

			if (EvmeVioApplication.Instance == null)
				return;

			Init();
			// A due time of 0 fires once at once. With empty text, handlers get one empty term
			// group, because "" splits to [""] and the filter removes it.
			_timer = new System.Threading.Timer(obj => OnSearchTextChanged(), null, 0, Timeout.Infinite);
		}

		/// <summary>
		/// Milliseconds of quiet after the last edit before the search runs; the default of 0
		/// searches at once.
		/// </summary>
		public int DueTime { get; set; }

		/// <summary>
		/// Minimum text length that triggers a search; empty text and "%" bypass it.
		/// </summary>
		public int TextLength { get; set; }

		public string SearchText => _textSearch.Text;

		public bool ShowAddButton
		{
			get
			{
				return _actionBar.Visible;
			}
			set
			{
				_actionBar.Visible = value;
			}
		}

		/// <summary>
		/// Reads as locked when the text box is disabled; locking swaps the tag button for the wait
		/// animation and unlocking returns focus to the box.
		/// </summary>
		public bool Lock
		{
			get { return !_textSearch.Enabled; }
			set
			{
				_waitAnimation.Visible = value;
				_tagsearch.Visible = !value;
				_textSearch.Enabled = !value;
				if(_textSearch.Enabled)
				{
					_textSearch.Focus();
				}
			}
		}

		private void Init()
		{
			_waitAnimation.Text = EvmeVio.Localization.Common.WaitAnimation;
			_tooltip.SetToolTip(_tagsearch, EvmeVio.Localization.Application.CockpitSearch_TagSearch);
		}

		private void _borderTextSearch_Paint(object sender, PaintEventArgs e)
		{
			// Below the scaled 50-unit height the panel is left unpainted.
			if (Height <= this.AutoScaleHeight(50, AutoScaleDimensions))
				return;
			Graphics g = e.Graphics;
			// The 1 is subtracted so the right and bottom border lines fall inside the drawable
			// area.
			var borderRectangle = new Rectangle(0, 0, this.AutoScaleWidth(_borderTextSearch.Width, AutoScaleDimensions) - 1, this.AutoScaleHeight(_borderTextSearch.Height, AutoScaleDimensions) - 1);
			using (var brushWhite = new SolidBrush(Color.White))
			{
				g.FillRectangle(brushWhite, borderRectangle);
			}

			using (var pen = new Pen(EvmeVioStyle.Gray_20, 1.0f))
				g.DrawRectangle(pen, borderRectangle);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			//Border around Searchbox

			using (var pen = new Pen(EvmeVioStyle.Gray_40, 1.0f))
				e.Graphics.DrawLine(pen, _borderTextSearch.Left, _borderTextSearch.Bottom, _borderTextSearch.Right - 1, _borderTextSearch.Bottom);

			using (var pen = new Pen(EvmeVioStyle.Gray_20, 1.0f))
				e.Graphics.DrawLine(pen, _borderTextSearch.Left, _borderTextSearch.Bottom + 1, _borderTextSearch.Right - 1, _borderTextSearch.Bottom + 1);

			using (var pen = new Pen(EvmeVioStyle.Gray_10, 1.0f))
				e.Graphics.DrawLine(pen, _borderTextSearch.Left, _borderTextSearch.Bottom + 2, _borderTextSearch.Right - 1, _borderTextSearch.Bottom + 2);

			using (var pen = new Pen(ContentConfiguration.ContainsPPT ? EvmeVioStyle.Gray_10 : ColorTranslator.FromHtml("#fafafa"), 1.0f))
				e.Graphics.DrawLine(pen, _borderTextSearch.Left, _borderTextSearch.Bottom + 3, _borderTextSearch.Right - 1, _borderTextSearch.Bottom + 3);
		}

		private void _textSearch_TextChanged(object sender, EventArgs e)
		{
			if (!_processTextChange) return;

			// Restarting rather than starting the timer debounces typing: only the last edit
			// within DueTime leads to a search.
			_timer.Change(DueTime, Timeout.Infinite);
		}

		/// <summary>
		/// Clears the box without raising a search.
		/// </summary>
		public void ResetSearch()
		{
			_processTextChange = false;
			_textSearch.Text = string.Empty;
			_processTextChange = true;
		}

		/// <summary>
		/// Passes focus straight to the text box instead of keeping it on the container.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			_textSearch.Focus();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			try
			{
				// The Win32 EM_SETCUEBANNER message shows the localized
				// prompt as grey placeholder text while the box is empty. Reading Handle forces
				// the handle to exist, so this must run at load or later, not in the constructor.
				GUITools.SendMessage(new HandleRef(_textSearch, _textSearch.Handle), Common.SearchList.SearchBoxConstants.EM_SETCUEBANNER, IntPtr.Zero, EvmeVio.Localization.Application.Cockpit_SearchQuestion);
			}
			catch (Exception ex)
			{
				log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
			}

			_actionBar.AutoScaleDimensions = AutoScaleDimensions;
			// The callback runs the CreateNewCustomer action. Only on success, with a non-null
			// customer, does it refresh keywords, put "GivenName Name" in the box with the caret
			// at the end and raise the search directly.
			_addButton = _actionBar.AddAction(EvmeVio.Localization.Common.AddCustomer, GUITools.GetImage("internal::icon_customer_add_white", false), () =>
			{
				if (EvmeVioApplication.Instance != null)
				{
					EvmeVioUI.Instance.RunAction("CreateNewCustomer", (action, args) =>
					{
						if (!args.Success) return;

						var createNewCustomerAction = action as CreateNewCustomerAction;
						if (createNewCustomerAction == null) return;

						var customer = createNewCustomerAction.Customer;
						if (customer == null) return;
						RefreshKeywords();
						var suchbegriff = $"{customer.GivenName} {customer.Name}";

						_textSearch.Text = suchbegriff;

						_textSearch.SelectionStart = suchbegriff.Length;
						_textSearch.SelectionLength = 0;
						Thread.Sleep(500);
						OnSearchTextChanged();
					}, null);
				}
			});

			if (EvmeVioApplication.Instance == null)
				return;

			_toolTip.SetToolTip(_addButton, EvmeVio.Localization.Common.AddCustomer);
			// Customers can be added only if the customer system allows local changes and the
			// current user may create customers.
			_addButton.Enabled = EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.LocalChangesAreAllowed &&
			                     UserRights.Current.CanCreateCustomers;
		}

		public event SearchTextChangedEventHandler SearchTextChanged;

		public event SearchKeywordSelected SearchKeywordSelected;
		/// <summary>
		/// Called from the timer thread, from Enter and after a customer is created; off the UI
		/// thread it re-posts itself through InvokeSafe.
		/// </summary>
		private void OnSearchTextChanged()
		{

			if (InvokeRequired)
			{
				this.InvokeSafe(new Action(OnSearchTextChanged));
				return;
			}

			// With TextLength 3, "ab" is dropped while "", "abc" and "%" go through.
			if (_textSearch.Text.Length != 0 && (_textSearch.Text.Length < TextLength && _textSearch.Text.Trim() != "%"))
				return;

			var texts = _textSearch.Text.Split(",".ToCharArray());

			// "Anna  Meier, #vip" becomes [["Anna","Meier"],["#vip"]]: a comma splits groups, a
			// space splits terms, and empty terms and a lone "#" are removed.
			SearchTextChanged?.Invoke(this, texts.Select(token => token.Trim()).Select(item => item.Split(" ".ToCharArray())).Select(items => items.Select(searchText => searchText.Trim()).Where(s => !string.IsNullOrEmpty(s) && s != "#").ToArray()).ToArray());


		}

		private void _pictureLupe_Click(object sender, EventArgs e)
		{
			ShowTagList();
		}

		private void ShowTagList()
		{
			// Tags come from the "CustomerTags" keyword source.
			var values = new AutoCompletionKeywordModel("CustomerTags");

			// With no tags, a popup holding only a label is shown, so the button still gives
			// visible feedback.
			if (values.Keywords.Length == 0)
			{
				var emptylabel = new Popup(new Label
				{
					Text = EvmeVio.Localization.Application.CockpitSearch_TagSearch,
					TextAlign = ContentAlignment.MiddleCenter,
					ForeColor = EvmeVioStyle.Gray_40,
					BackColor = EvmeVioStyle.Background,
					Font = EvmeVioStyle.DefaultText,
					Width = this.AutoScaleWidth(200, AutoScaleDimensions),
					Height = this.AutoScaleHeight(400, AutoScaleDimensions),
				});

				// The button stays highlighted while a popup is open and is reset on close.
				emptylabel.Closed += (sender, args) => { _tagsearch.IsSelected = false; };

				_tagsearch.IsSelected = true;
				emptylabel.Show(_tagsearch);
				return;
			}

			var sorted = new System.Collections.Generic.List<string>(values.Keywords);
			// Ordinal comparison is case-sensitive, so "Zoo" sorts before "apple".
			sorted.Sort(string.CompareOrdinal);

			var list = new EvmeVioListBox();
			foreach (var keyword in sorted)
			{
				list.Items.Add(new SimpleTextListItem(keyword));
			}

			list.Width = this.AutoScaleWidth(200, AutoScaleDimensions);
			list.Height = this.AutoScaleHeight(400, AutoScaleDimensions);

			var taglist = new Popup(list);
			taglist.Closed += (sender, args) =>
			{
				_tagsearch.IsSelected = false;
			};
			list.SelectedIndexChanged += (sender, args) =>
			{
				// Guards against the -1 index raised when the selection is cleared.
				if (list.SelectedIndex == -1)
					return;

				var tag = ((SimpleTextListItem)list.Items[list.SelectedIndex]).Text;
				ProcessKeywordSearch(tag);

				taglist.Close();
			};

			_tagsearch.IsSelected = true;
			taglist.Show(_tagsearch);
		}

		private void ProcessKeywordSearch(string keyword)
		{
			SearchKeywordSelected?.Invoke(this, keyword);
		}

		internal void RefreshKeywords()
		{
			_textSearch.RefreshKeywords();
		}

		private void _textSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Handled)
				return;

			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				// Suppressing the key press keeps the Enter character out of the box after the
				// search is raised.
				e.SuppressKeyPress = true;
				OnSearchTextChanged();
			}
		}

		/// <summary>
		/// Shows the chosen customer's name without starting a new search and puts the caret at the
		/// end.
		/// </summary>
		internal void SelectCustomer(Customer customer)
		{
			_processTextChange = false;
			_textSearch.Text = string.Format("{0} {1}", customer.GivenName, customer.Name);
			_textSearch.SelectionStart = _textSearch.Text.Length;
			_processTextChange = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// The components container owns both tooltips created with it.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is designed at 192 DPI with Dpi auto-scaling. Init later replaces the fixed
		/// tooltip and wait texts with localized ones.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			_borderTextSearch = new ShadowPanel();
			_waitAnimation = new WaitAnimation();
			_textSearch = new HashtagTextBox();
			_actionBar = new EvmeVioActionBar();
			_tooltip = new ToolTip(components);
			_tagsearch = new EvmeVioToolbarButton();
			_borderTextSearch.SuspendLayout();
			SuspendLayout();
			// 
			// _borderTextSearch
			// 
			_borderTextSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_borderTextSearch.Controls.Add(_waitAnimation);
			_borderTextSearch.Controls.Add(_textSearch);
			_borderTextSearch.Location = new Point(60, 30);
			_borderTextSearch.Margin = new Padding(5);
			_borderTextSearch.Name = "_borderTextSearch";
			_borderTextSearch.Size = new Size(2010, 100);
			_borderTextSearch.TabIndex = 1;
			_borderTextSearch.Paint += _borderTextSearch_Paint;
			// 
			// _waitAnimation
			// 
			_waitAnimation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_waitAnimation.BackColor = Color.Transparent;
			_waitAnimation.Bordered = false;
			_waitAnimation.IsSmallAnimation = true;
			_waitAnimation.Location = new Point(1918, 10);
			_waitAnimation.Margin = new Padding(5);
			_waitAnimation.Name = "_waitAnimation";
			_waitAnimation.Size = new Size(70, 80);
			_waitAnimation.TabIndex = 5;
			_waitAnimation.Text = "Bitte warten ...";
			_waitAnimation.Visible = false;
			// 
			// _textSearch
			// 
			_textSearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_textSearch.BorderStyle = BorderStyle.None;
			_textSearch.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			_textSearch.KeywordSourceId = null;
			_textSearch.Location = new Point(40, 26);
			_textSearch.Margin = new Padding(5);
			_textSearch.Name = "_textSearch";
			_textSearch.Size = new Size(1850, 51);
			_textSearch.TabIndex = 0;
			_textSearch.TextChanged += _textSearch_TextChanged;
			_textSearch.KeyDown += _textSearch_KeyDown;
			// 
			// _actionBar
			// 
			_actionBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_actionBar.AutoScaleDimensions = new SizeF(96F, 96F);
			_actionBar.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.Default;
			_actionBar.Location = new Point(2090, 40);
			_actionBar.Margin = new Padding(5);
			_actionBar.Name = "_actionBar";
			_actionBar.Size = new Size(80, 80);
			_actionBar.TabIndex = 4;
			// 
			// _tagsearch
			// 
			_tagsearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_tagsearch.AutoScaleDimensions = new SizeF(96F, 96F);
			_tagsearch.ButtonStyle = EvmeVioButtonStyle.Default;
			_tagsearch.CenterText = false;
			_tagsearch.GlobalShortCut = Keys.None;
			_tagsearch.ImageId = "icon_magnifierselection";
			_tagsearch.IsSelected = false;
			_tagsearch.Location = new Point(1970, 30);
			_tagsearch.Margin = new Padding(5);
			_tagsearch.Name = "_tagsearch";
			_tagsearch.ProcessGlobalKeyEvents = true;
			_tagsearch.Size = new Size(100, 100);
			_tagsearch.TabIndex = 6;
			_tooltip.SetToolTip(_tagsearch, "Schlagwortsuche");
			_tagsearch.UseVisualStyleBackColor = true;
			_tagsearch.Click += _pictureLupe_Click;
			// 
			// CockpitSearch
			// 
			AutoScaleDimensions = new SizeF(192F, 192F);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.Gainsboro;
			Controls.Add(_actionBar);
			Controls.Add(_tagsearch);
			Controls.Add(_borderTextSearch);
			Font = new Font("Tahoma", 8.25F);
			Margin = new Padding(5);
			Name = "CockpitSearch";
			Size = new Size(2227, 252);
			_borderTextSearch.ResumeLayout(false);
			_borderTextSearch.PerformLayout();
			ResumeLayout(false);
		}
	}
}
