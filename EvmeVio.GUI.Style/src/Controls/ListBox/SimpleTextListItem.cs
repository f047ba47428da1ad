using System.Drawing;
using System.Windows.Forms;

namespace EvmeVio.GUI.Style.Controls.ListBox
{
	/// <summary>
	/// A Simple Item which should be displayed in a <see cref="EvmeVioListBox"/>.
	/// </summary>
	public class SimpleTextListItem : EvmeVioListItem
	{
		#region Fields

		private string _text;
		/// <summary>
		/// Shared by measuring and drawing, so the text stays on one line and is clipped rather
		/// than wrapped.
		/// </summary>
		protected readonly StringFormat NoWrapFormat = new StringFormat(StringFormatFlags.NoWrap);
		#endregion
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleTextListItem"/> class.
		/// </summary>
		/// <param name="text">The text.</param>
		public SimpleTextListItem(string text)
		{
			// This constructor leaves DataObject null, so GetObject returns the default value.
			this.DataObject = null;

			_text = text;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleTextListItem"/> class.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="dataObject">The data object.</param>
		public SimpleTextListItem(string text, object dataObject)
		{
			_text = text;
			DataObject = dataObject;
		}

		#endregion

		#region Properties



		/// <summary>
		/// Gets or sets the data object.
		/// </summary>
		/// <value>The data object.</value>
		public object DataObject { get; set; }

		/// <summary>
		/// Gets/Sets text.
		/// </summary>
		/// <value>The text.</value>
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
				ForceRedraw();
			}
		}

		protected virtual Padding TextPadding
		{
			// Left padding follows PaddingLeft, so the text moves right in edit mode to clear the
			// checkbox.
			get { return new Padding(PaddingLeft, 5, 5, 5); }
		}

		#endregion

		#region Overriden Methods

		/// <summary>
		/// Returns the text of this item.
		/// </summary>
		/// <returns>The text.</returns>
		public override string ToString()
		{
			return _text;
		}

		/// <summary>
		/// Draws content.
		/// </summary>
		/// <param name="box">The box.</param>
		/// <param name="g">The graphics object.</param>
		/// <param name="clip">The <see cref="Rectangle"/> being drawn.</param>
		/// <param name="active">The enabled flag.</param>
		/// <param name="over">The mouse is over the component.</param>
		/// <param name="focus">if set to <c>true</c> [focus].</param>
		public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
		{
			DrawText(g, clip, TextPadding, ContentAlignment.MiddleLeft, box.Enabled ? EvmeVioStyle.Gray_90 : EvmeVioStyle.Gray_40);
		}

		/// <summary>
		/// Called on draw content of the item
		/// </summary>
		/// <param name="graphics">The Graphics.</param>
		/// <param name="itemBounds">The item bounds.</param>
		/// <param name="textPadding">The text padding.</param>
		/// <param name="alignment">The alignment</param>
		/// <param name="textcolor">The color.</param>
		/// <returns>Height of text.</returns>
		protected virtual int DrawText(Graphics graphics, Rectangle itemBounds, Padding textPadding, ContentAlignment alignment, Color textcolor)
		{
			// The bold 9pt font is built from the family of EvmeVioStyle.DefaultText.
			Font textFont = new Font(EvmeVioStyle.DefaultText.FontFamily, 9f, FontStyle.Bold);
			// The measuring width is the item width minus the left and right padding. Example: 300
			// wide with padding 20 and 5 gives 275.
			SizeF size = graphics.MeasureString(Text, textFont, itemBounds.Width - textPadding.Left - textPadding.Right, NoWrapFormat);
			RectangleF dRect = EvmeVioRendererHelper.GetContentPosition(size, itemBounds, textPadding, alignment);

			// Clipping to the text rectangle keeps long text from spilling into the padding.
			graphics.SetClip(dRect);
			using (Brush textBrush = EvmeVioRendererHelper.CreateBrushFromColor(textcolor))
			{
				graphics.DrawString(_text, textFont, textBrush, dRect, NoWrapFormat);
			}
			graphics.ResetClip();
			textFont.Dispose();
			// Returns the bottom of the drawn text in item coordinates. TextListItem uses it to
			// place the subtext beneath.
			return (int)dRect.Bottom;
		}

		#endregion

		#region Casting

		/// <summary>
		/// Casts the data object of this instance to the expected type
		/// </summary>
		/// <typeparam name="ExpectedType">The type you hope will be the type of the DataObject</typeparam>
		/// <returns><c>null</c> on error, otherwise who knows</returns>
		/// <remarks>Data of Item-Type <see cref="SimpleTextListItem"/> are tested, to ensure Type safety.</remarks>
		public ExpectedType GetObject<ExpectedType>()
		{
			if (this == null) return default(ExpectedType);
			if (DataObject == null) return default(ExpectedType);

			try
			{
				// A failed cast is caught and turned into the default value, so callers cannot
				// tell a wrong type from a missing object.
				return (ExpectedType)DataObject;
			}
			catch { return default(ExpectedType); }
		}

		/// <summary>
		/// Casts the Data to the expected type for quick usage
		/// </summary>
		/// <typeparam name="ExpectedType">The type you hope your object is from</typeparam>
		/// <param name="simpleTextListItem">The encapsulated object</param>
		/// <returns>the converted object or the null</returns>
		/// <remarks>Data of Item-Type <see cref="SimpleTextListItem"/> are tested, to ensure Type safety.</remarks>
		public static ExpectedType GetObject<ExpectedType>(object simpleTextListItem)
		{
			if (simpleTextListItem == null) return default(ExpectedType);
			// Only exact SimpleTextListItem objects pass this check. Subclasses such as
			// TextListItem return the default value here.
			if (simpleTextListItem.GetType() != typeof(SimpleTextListItem)) return default(ExpectedType);
			if (((SimpleTextListItem)simpleTextListItem).DataObject == null) return default(ExpectedType);

			try
			{
				return (ExpectedType)((SimpleTextListItem)simpleTextListItem).DataObject;
			}
			catch { return default(ExpectedType); }
		}

		#endregion
	}
}
