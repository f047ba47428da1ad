/*
 * Wraps a CustomerInfo as a list-box entry and paints its DisplayName centred vertically, indented
 * 10 pixels from the left.
 */
using System.Runtime.InteropServices.ComTypes;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.Customer
{
	public class CustomerInfoListItem : EvmeVioListItem
	{
		private readonly CustomerInfo _info;
		private readonly StringFormat _format;

		public CustomerInfo Info { get { return this._info; } }

		public CustomerInfoListItem(CustomerInfo info)
		{
			this._info = info;
			this._format = new StringFormat();
			this._format.LineAlignment = StringAlignment.Center;
		}

		// draws the text of the item
		public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
		{
			// For a clip at x 0 with width 200, the text is drawn in a box at x 10 with width 190,
			// using the list box's font and colour.
			g.DrawString(_info.DisplayName, box.Font, new SolidBrush(box.ForeColor), new Rectangle(clip.X + 10, clip.Y, clip.Width - 10, clip.Height), this._format);
		}
	}
}
