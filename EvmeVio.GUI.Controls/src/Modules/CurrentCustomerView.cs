/*
 * Shows a horizontal strip of customers, sorted by surname and then given name, from which one is
 * marked as current and others can be clicked. Assigning Customers sorts the array, resets
 * scrolling and selects the first entry, also on ModuleBroker.Instance. Every paint rebuilds a map
 * from the screen rectangle of each visible customer to that customer, and the mouse handlers use
 * this map for the hand cursor and for click hit testing. Two 40-pixel arrow zones at the ends of
 * the strip change a scroll offset counted in whole customer slots. A click on a customer only
 * raises CustomerClicked; the current customer changes only when a caller sets CurrentCustomer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Modules
{
	using Customer = EvmeVio.Application.DataObjects.Customer;
	/// <summary>
	/// Control for choosing the current <see cref="Customer"/> out of a set.
	/// </summary>
	public class CurrentCustomerView : Control
	{
		/// <summary>
		/// Hit-test map, cleared and refilled on every paint with only the slots that overlap the
		/// visible strip, so mouse handling always matches the last drawn frame.
		/// </summary>
		private readonly Dictionary<RectangleF, Customer> positions = new Dictionary<RectangleF, Customer>();
		private bool _buttonsEnabled;
		private Rectangle _buttonRectLeft = Rectangle.Empty;
		private Rectangle _buttonRectRight = Rectangle.Empty;
		private Customer _currentCustomer;
		private Customer[] _customers;
		/// <summary>
		/// Number of customer slots scrolled past on the left, reset to 0 whenever Customers is
		/// assigned.
		/// </summary>
		private int _scrollOffset;
		/// <summary>
		/// Width of one customer slot, computed during painting and reused by the scroll limit in
		/// OnMouseDown.
		/// </summary>
		private float CustomerWidth;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CurrentCustomerView()
		{
			InitializeComponent();

			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public Customer CurrentCustomer
		{
			get { return _currentCustomer; }
			set
			{
				_currentCustomer = value;
				Invalidate();
			}
		}

		public Customer[] Customers
		{
			get { return _customers; }
			set
			{
				// On null or empty input the array is stored unsorted and the current customer
				// keeps its old value.
				_customers = value;
				_scrollOffset = 0;

				if (_customers != null && _customers.Length > 0)
				{
					// Sort customers
					var list = new List<Customer>(_customers);
					list.Sort(SortCustomers);
					_customers = list.ToArray();

					// Set current customer
					CurrentCustomer = _customers[0];
					ModuleBroker.Instance.CurrentCustomer = _customers[0];
				}
			}
		}

		private void CalculateButtonRects(Rectangle rect)
		{
			_buttonRectLeft = new Rectangle(rect.X, rect.Y, 40, rect.Height);
			_buttonRectRight = new Rectangle(rect.Right - 40, rect.Y, 40, rect.Height);
		}

		/// <summary>
		/// Fires when a customer in the list is clicked.
		/// </summary>
		public event CustomerClickedEventHandler CustomerClicked;

		/// <summary>
		/// Fires when the user wants to select a new customer.
		/// </summary>
		public event EventHandler SelectNewCustomerRequested;

		/// <summary>
		/// Orders by Name and falls back to GivenName only on a tie, so two customers named Meyer
		/// are ordered by their given names.
		/// </summary>
		private int SortCustomers(Customer c1, Customer c2)
		{
			int comp = c1.Name.CompareTo(c2.Name);
			if (comp == 0)
				comp = c1.GivenName.CompareTo(c2.GivenName);
			return comp;
		}

		/// <summary>
		/// Paints the control
		/// </summary>
		/// <param name="e">An object describing the clip region</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(Color.White);
			DrawControl(e.Graphics);
		}

		private void DrawControl(Graphics graphics)
		{
			// The map is cleared before the empty check so that a control without customers has no
			// clickable areas.
			positions.Clear();

			var rect = new Rectangle(0, 0, Width, Height);
			if (_customers == null || _customers.Length == 0)
				return;

			// The leftmost 100 pixels stay free, and the arrow zones sit at both ends of the
			// remaining area.
			var tempClip = new Rectangle(rect.X + 100, rect.Y, (rect.Width - 100), (rect.Height));
			CalculateButtonRects(tempClip);

			// The slot width is the available width shared among customers, held between 200 and
			// 250. With a control 501 wide, tempClip is 401 wide: 1 customer gives 250, 2 give
			// 200.5 and 5 give 200.
			CustomerWidth = Math.Min(250.0f, Math.Max(tempClip.Width/(float) _customers.Length, 200.0f));

			// Button hit testing in OnMouseDown depends on this flag, so arrow clicks work only
			// after a paint with customers.
			_buttonsEnabled = true;

			// Customers are drawn between the two arrow zones. With a width of 501 this is x 140
			// and width 321, and the clip cuts off slots that are only partly visible.
			var drawRect = new RectangleF(tempClip.X + (_buttonsEnabled ? _buttonRectLeft.Width : 0), tempClip.Y, tempClip.Width - (_buttonsEnabled ? _buttonRectLeft.Width + _buttonRectRight.Width : 0), tempClip.Height);

			graphics.SetClip(drawRect);

			for (int i = 0; i<_customers.Length; i++)
			{
				Customer customer = _customers[i];
				// Slot i starts (i - _scrollOffset) slot widths from the left edge of the drawing
				// area, so each scroll step moves the strip left by one slot.
				var rectCustomer = new RectangleF(drawRect.X + (i*CustomerWidth - _scrollOffset*CustomerWidth), drawRect.Y, CustomerWidth, drawRect.Height);
				if (!drawRect.IntersectsWith(rectCustomer)) continue;

				positions.Add(rectCustomer, customer);

				bool active = (customer == _currentCustomer);

				if (active)
				{
					// Draw Highlight
					using (var brushHighlight = new SolidBrush(EvmeVioStyle.GetProductColor(ColorGraduations._100)))
					{
						// The active customer gets a 5-pixel bar along the bottom edge, 10 pixels
						// narrower than its slot.
						graphics.FillRectangle(brushHighlight, (int) rectCustomer.X, tempClip.Height - 5, (int) rectCustomer.Width - 10, 5);
					}
				}

				// A 40x40 icon at the left of the slot, raised by 10 pixels of bottom padding to
				// line up with the text.
				var rectIcon = EvmeVioRenderer.GetContentPosition(new SizeF(40.0f, 40.0f), Rectangle.Round(rectCustomer), new Padding(0, 0, 0, 10), ContentAlignment.MiddleLeft);

				if (active)
				{
					// Draw arrow
					EvmeVioRenderer.RenderRoundedIcon(graphics, rectIcon, GUITools.GetImage("internal::icon_arrow_down_white", false), EvmeVioStyle.EvmeVio_Product, EvmeVioStyle.EvmeVio_Product);
				}
				else if (customer.Thumbnail == null)
				{
					// Draw default avatar
					EvmeVioRenderer.RenderRoundedIcon(graphics, rectIcon, GUITools.GetImage("internal::icon_customer_light", false), EvmeVioStyle.Background, EvmeVioStyle.Gray_20);
				}
				else
				{
					// Draw image
					EvmeVioRenderer.RenderRoundedImage(graphics, rectIcon, EvmeVioStyle.Background, customer.Thumbnail);
				}

				// Draw text
				string text = string.Format("{0} {1}\n\r*{2}", customer.GivenName, customer.Name, customer.Birthday.ToShortDateString());
				// The text shows given name and surname, then the birthday after an asterisk, in
				// the highlight color when the customer is active.
				DrawText(graphics, text, Font, Rectangle.Round(rectCustomer), active);
			}
			graphics.ResetClip();

			if (_buttonsEnabled)
			{
				if (_scrollOffset > 0)
					DrawArrowLeft(graphics, _buttonRectLeft, false);

				// The right arrow is drawn while the offset is below count - Width/CustomerWidth +
				// 1. For Width 501, 5 customers and width 200 the limit is 3.495, so the arrow
				// shows for offsets 0 to 3.
				if (_scrollOffset < _customers.Length - (Width/CustomerWidth) + 1)
					DrawArrowRight(graphics, _buttonRectRight, false);
			}
		}

		private static void DrawText(Graphics graphics, string text, Font font, Rectangle bounds, bool active)
		{
			SizeF measure = graphics.MeasureString(text, font, bounds.Width - 10);
			// The 50-pixel left padding keeps the text clear of the 40-pixel icon.
			var rect = GUITools.GetContentPosition(measure, bounds, new Padding(50, 0, 0, 10), ContentAlignment.MiddleLeft);
			using (Brush brush = new SolidBrush(active ? EvmeVioStyle.GetProductColor(ColorGraduations._100) : EvmeVioStyle.Gray_90))
				graphics.DrawString(text, font, brush, rect);
		}

		/// <summary>
		/// Fires Invalidate()
		/// </summary>
		/// <param name="e">Some eventargs</param>
		protected override void OnResize(EventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// Handles the cursor icon
		/// </summary>
		/// <param name="e">Some mouse eventargs</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			bool inpos = false;
			foreach (RectangleF rect in positions.Keys)
			{
				if (rect.Contains(e.Location))
				{
					inpos = true;
					break;
				}
			}

			Cursor = inpos ? Cursors.Hand : Cursors.Default;

			base.OnMouseMove(e);
		}

		/// <summary>
		/// Selects the customer that has been clicked
		/// </summary>
		/// <param name="e">Some mouse eventargs</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Arrow zones are checked before customer slots and take the click even when their
			// arrow is hidden. The bounds checks keep the offset within the same limits used for
			// drawing.
			if (_buttonsEnabled && _customers != null)
			{
				if (_buttonRectRight.Contains(e.Location))
				{
					if (_scrollOffset < _customers.Length - (Width/CustomerWidth) + 1) _scrollOffset++;
					Invalidate();
					return;
				}

				if (_buttonRectLeft.Contains(e.Location))
				{
					if (_scrollOffset > 0) _scrollOffset--;
					Invalidate();
					return;
				}
			}

			foreach (RectangleF rect in positions.Keys)
			{
				if (rect.Contains(e.Location))
				{
					// A click on the customer that is already current raises no event. Any other
					// hit raises CustomerClicked with that customer and leaves CurrentCustomer
					// unchanged.
					if (positions[rect] == CurrentCustomer) break;
					if (CustomerClicked != null)
						CustomerClicked(positions[rect]);

					break;
				}
			}

			Invalidate();
		}

		private static void DrawArrowLeft(Graphics g, Rectangle rect, bool over)
		{
			// With over set, a suffix from the current license's product identifier is added to
			// the image name; the calls in DrawControl always pass false.
			var img = GUITools.GetImage("internal::icon_arrowleft" + (over && EvmeVioApplication.Instance != null ? "_" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier : string.Empty), false);
			DrawArrow(g, rect, img);
		}

		private static void DrawArrow(Graphics g, Rectangle rect, Image arrow)
		{
			// A missing image draws nothing; otherwise the image is centered in the zone at its
			// own pixel size.
			if (arrow == null) return;
			var rectA = EvmeVioRenderer.GetContentPosition(new SizeF(arrow.Width, arrow.Height), rect, Padding.Empty, ContentAlignment.MiddleCenter);
			g.DrawImage(arrow, rectA, new RectangleF(0, 0, arrow.Width, arrow.Height), GraphicsUnit.Pixel);
		}

		private static void DrawArrowRight(Graphics g, Rectangle rect, bool over)
		{
			var img = GUITools.GetImage("internal::icon_arrowright" + (over && EvmeVioApplication.Instance != null ? "_" + EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier : string.Empty), false);
			DrawArrow(g, rect, img);
		}

		/// <summary>
		/// Cleanup the control
		/// </summary>
		/// <param name="disposing">Override</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CurrentCustomerView
			// 
			this.Name = "CurrentCustomerView";
			this.Size = new System.Drawing.Size(501, 150);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
