/*
 * A custom-painted control that clears itself to the style background and, when Customer is set,
 * draws a short customer summary through SummaryPersonData.RenderShortCustomerInfo inside a
 * 10-pixel margin. Customer is a plain auto-property, so assigning it does not repaint; callers
 * must invalidate the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.Customer
{
	public class ShortCustomerInfoPanel : Control
	{
		public EvmeVio.Application.DataObjects.Customer Customer { get; set; }

		public ShortCustomerInfoPanel()
		{
			InitializeComponent();
			// User painting with double buffering avoids flicker, and ResizeRedraw repaints on
			// every resize so the margin rectangle follows the new size.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			pe.Graphics.Clear(EvmeVioStyle.Background);

			if (Customer == null)
			{
				return;
			}

			// A 300×100 control gives the rectangle (10,10,280,80).
			Rectangle customerRectangle = new Rectangle(10, 10, Width - 20, Height - 20);
			SummaryPersonData.RenderShortCustomerInfo(pe.Graphics, Customer, customerRectangle);

			base.OnPaint(pe);
		}

		#region Dispose Members

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Layout

		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
