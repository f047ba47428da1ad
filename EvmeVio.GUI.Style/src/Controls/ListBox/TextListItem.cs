using System.Drawing;
using System.Windows.Forms;


namespace EvmeVio.GUI.Style.Controls.ListBox
{
	/// <summary>
	/// Area which can be used for any item with text and subtext.
	/// </summary>
	public class TextListItem : SimpleTextListItem
	{
		#region Fields

		private string _subText;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="TextListItem"/> class.
		/// </summary>
		/// <param name="text">The text.</param>
		public TextListItem(string text)
			: base(text)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextListItem"/> class.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="dataObject">The data object.</param>
		public TextListItem(string text, object dataObject)
			: base(text, dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextListItem"/> class.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="subText">The sub text.</param>
		public TextListItem(string text, string subText)
			: base(text)
		{
			_subText = subText;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="TextListItem"/> class.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="subText">The sub text.</param>
		/// <param name="dataObject">The data object.</param>
		public TextListItem(string text, string subText, object dataObject)
			: base(text, dataObject)
		{
			_subText = subText;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets height of this item.
		/// </summary>
		/// <value>The height of the item.</value>
		public override int ItemHeight
		{
			get
			{
				// Taller than the base 40 pixels, so there is room for a second line of subtext.
				return 60;
			}
		}

		/// <summary>
		/// Gets/Sets subtext.
		/// </summary>
		/// <value>The sub text.</value>
		public string SubText
		{
			get
			{
				return _subText;
			}
			set
			{
				// Unlike Text, setting SubText does not call ForceRedraw, so the change shows only
				// on the next repaint.
				_subText = value;
			}
		}

		#endregion
		/// <summary>
		/// Draws the content.
		/// </summary>
		/// <param name="box">The box.</param>
		/// <param name="g">The graphics.</param>
		/// <param name="clip">The clip.</param>
		/// <param name="active">The active.</param>
		/// <param name="over">The mouse is over the component.</param>
		/// <param name="focus">The focus.</param>
		public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
		{
			// Without subtext the item draws as one line, vertically centred, like
			// SimpleTextListItem.
			if (_subText == null)
			{
				base.DrawContent(box, g, clip, active, over, focus);
				return;
			}

			Padding paddings = TextPadding;
			// Text is top-aligned with 5 extra pixels of top padding. Its bottom edge decides
			// where the subtext starts.
			int textHeight = DrawText(g, clip, new Padding(paddings.Left, paddings.Top + 5, paddings.Right, paddings.Bottom), ContentAlignment.TopLeft, EvmeVioStyle.Gray_90);
			// Subtext starts 3 pixels under the text. Example: text ending at y 25 gives a subtext
			// top padding of 28.
			DrawSubText(g, clip, new Padding(paddings.Left, textHeight + 3, paddings.Right, paddings.Bottom), ContentAlignment.TopLeft, EvmeVioStyle.Gray_50);
		}

		/// <summary>
		/// Draws sub text element.
		/// </summary>
		/// <param name="graphics">The graphics object.</param>
		/// <param name="itemBounds">The <see cref="Rectangle"/> being drawn.</param>
		/// <param name="subTextPadding">The padding of the sub text.</param>
		/// <param name="alignment">The alignment.</param>
		/// <param name="subTextColor">Color of the sub text.</param>
		protected virtual void DrawSubText(Graphics graphics, Rectangle itemBounds, Padding subTextPadding, ContentAlignment alignment, Color subTextColor)
		{
			Font subTextFont = EvmeVioStyle.DefaultText;
			StringFormat sf = new StringFormat();
			// Tab stops every 30 pixels let tab-separated subtext line up in columns.
			sf.SetTabStops(0, new float[] { 30, 60, 90 });
			SizeF size = graphics.MeasureString(_subText, 
				subTextFont, itemBounds.Width - subTextPadding.Left - subTextPadding.Right, sf);
			RectangleF dRect = EvmeVioRendererHelper.GetContentPosition(size, itemBounds, subTextPadding, alignment);

			// Clips to the whole item rather than the subtext rectangle, so the subtext may wrap
			// over several lines within the item.
			graphics.SetClip(itemBounds);
			using (Brush textBrush = EvmeVioRendererHelper.CreateBrushFromColor(subTextColor))
			{
				graphics.DrawString(_subText, subTextFont, textBrush, dRect, sf);
			}
			graphics.ResetClip();
		}
	}
}
