namespace EvmeVio.GUI.Controls.Printing 
{
	using System.Drawing;
	using Properties;
	using EvmeVio.Application.Printing;


	/// <summary>
	/// This class renders a document to an existing
	/// graphics surface. It is used by the documentbrowser
	/// and its listing control
	/// </summary>
	internal static class DocumentRenderer
	{
		/// <summary>
		/// Draws the document.
		/// </summary>
		/// <param name="doc">The doc.</param>
		/// <param name="g">The g.</param>
		/// <param name="rect">The rect.</param>
		/// <param name="over">if set to <c>true</c> [over].</param>
		/// <returns></returns>
		internal static int DrawDocument(PDFDatabaseObject doc, Graphics g, Rectangle rect, Font f, bool over, bool active)
		{
			// Returns the height used plus a 5-pixel gap, so callers can add it to find the next
			// entry's top.
			float descY = rect.Y;
			// The row width shrinks by 13 and the text by another 20 for the icon column; for a
			// 298-pixel row the text wraps at 265 pixels.
			rect.Width -= 13;
			int descWidth = rect.Width - 20;
			// X is fixed at 12 whatever the caller passed, so every entry is drawn at the same
			// left indent.
			rect.X = 12;

			string lastChange = "(letzte Änderung am " + doc.LastChange + ")";
			SizeF titleSize = g.MeasureString(doc.DocumentTitle, f, descWidth);
			SizeF dateSize = g.MeasureString(lastChange,f, descWidth);

			// The row height is the two wrapped text heights plus 13 pixels of padding: 5 above
			// the title, 2 between the lines and 6 below.
			int h = (int)dateSize.Height + (int)titleSize.Height + 13;
			rect.Height = h;
			
			if(active) 
				GUITools.DrawActiveBackgroundCIStyle(g, rect, false);
			else if(over) 
				GUITools.DrawOverBackgroundCIStyle(g, rect, false);
			
			//Image and title			
			descY += 5;
			g.DrawImage(Resources.page_white_acrobat, rect.X +4, descY);
			g.DrawString(doc.DocumentTitle, f, 
				new SolidBrush(GUITools.GetColor(active ? EvmeVioColors.Background : EvmeVioColors.DefaultText)),
				new RectangleF(rect.X + 20, descY, titleSize.Width, titleSize.Height));

			
			//Desc and last change
			descY += titleSize.Height + 2;
			g.DrawString(lastChange, f, 
				new SolidBrush(GUITools.GetColor(active ? EvmeVioColors.Background : EvmeVioColors.LightText)),
				new RectangleF(rect.X + 20, descY, dateSize.Width, dateSize.Height));

			return h + 5;
		}
	}
}
