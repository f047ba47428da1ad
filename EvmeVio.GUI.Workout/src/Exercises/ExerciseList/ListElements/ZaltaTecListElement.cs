using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Style;
using EvmeVio.Modules.ZaltaTec;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
	/// <summary>
	/// Entry showing the current customer's latest ZaltaTec. It cannot take tab focus, and it is
	/// drawn in full detail only in the full view mode.
	/// </summary>
	internal class ZaltaTecListElement : CountListElement, IDragable
	{
		public string Text => _zaltaTecResult.Text;

		/// <summary>
		/// Font.
		/// </summary>
		private static readonly Font Font = new("Tahoma", 9.75f, FontStyle.Regular);

		private static readonly Image TmpImage = new Bitmap(1, 1);
		
		/// <summary>
		/// ZaltaTec-Ergebnis.
		/// </summary>
		private readonly ZaltaTecTextHolder _zaltaTecResult;
		/// <summary>
		/// Used both as the left margin and the top margin of the content, as the target width of
		/// the icons, and as the height in compact view.
		/// </summary>
		private const int XBorder = 50;
		private const int XOffsetLabel = 10;

		#region Initialisierung

		/// <summary>
		/// Initialistion eines ZaltaTecListElement.
		/// </summary>
		/// <param name="parent">Parent.</param>
		public ZaltaTecListElement(Control parent) : base(parent)
		{
		}

		/// <summary>
		/// Initialisierung eines ZaltaTecListElement aus einem TextHolder.
		/// </summary>
		/// <param name="parent">Parent control.</param>
		/// <param name="zaltaTec">Zu übernehmender TextHolder.</param>
		public ZaltaTecListElement(Control parent, ZaltaTecTextHolder zaltaTec) : 
			base(parent)
		{
			_zaltaTecResult = zaltaTec;
			// The stored result is replaced by the service's current result for the active
			// customer, so the element shows the latest check rather than the one that was saved.
			// If the service is missing or returns null, the stored result is kept.
			if (EvmeVioApplication.Instance != null && ModuleBroker.Instance.ServiceAvailable("ZaltaTecDataService"))
			{
				Customer activeCustomer = ModuleBroker.Instance.CurrentCustomer;
				var zaltaTecResult = ((ZaltaTecDataService)ModuleBroker.Instance.GetModuleService("ZaltaTecDataService")).Invoke(activeCustomer.Internal.InternalId);

				if(zaltaTecResult != null)
					_zaltaTecResult.ZaltaTecResult = zaltaTecResult;
			}

			// Text is forced to be non-null because the Text property passes it on directly.
			if (_zaltaTecResult.Text == null)
				_zaltaTecResult.Text = "";
		}
		#endregion

		#region Properties

		/// <summary>
		/// Erforderliche Größe.
		/// </summary>
		public override Size RequiredSize => new(540, ViewMode == ExerciseViewMode.Full ? 200 : XBorder);

		#region IDragable

		/// <summary>
		/// Object, welches für D&amp;D herangezogen wird.
		/// </summary>
		public object DragObject => this;

		/// <summary>
		/// DragDrop-Effekt
		/// </summary>
		public DragDropEffects DragDropEffects => DragDropEffects.Move;

		#endregion
		#endregion
		#region Methoden

		/// <summary>
		/// Übernimmt die Daten vom Element in ein DB-Objekt.
		/// </summary>
		/// <returns>DB-Objekt.</returns>
		public override WorkoutContentDBObject ToDbObject()
		{
			return new(_zaltaTecResult);
		}

		/// <summary>
		/// Wandelt das Element in ein IXmlConvertable-Objekt um.
		/// </summary>
		/// <returns>Ergebnis als IXmlConvertable-Objekt.</returns>
		public override IXmlConvertable ToXmlConvertable()
		{
			return _zaltaTecResult;
		}

		/// <summary>
		/// Zeichnen des Elements.
		/// </summary>
		/// <param name="g">Graphics.</param>
		/// <param name="clipRectangle">Clip.</param>
		/// <param name="over">Mouse über.</param>
		public override void DrawElement(Graphics g, Rectangle clipRectangle, bool over)
		{
			// The brush is disposed by hand on both return paths, not with a using block.
			SolidBrush brush = new(Color.Black);

			DrawCounter(g, clipRectangle, over);
			DrawFrameBorder(g, new(clipRectangle.X, clipRectangle.Y, clipRectangle.Width, clipRectangle.Height), over);

			// Überschrift
			using (Font textFont = new(Font.FontFamily, 12))
				PlaceText(g, textFont, brush, clipRectangle.X + 200, clipRectangle.Y + XOffsetLabel , GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Exercises.ExerciseList.ListElements.ZaltaTecListElement.WorkoutBlockHeadline"));

			// Wenn nicht im Editor den ZaltaTec malen.
			if (ViewMode != ExerciseViewMode.Full)
			{
				brush.Dispose();
				return;
			}

			// Wenn ZaltaTec, dann mit Inhalt malen
			if (_zaltaTecResult.ZaltaTecResult != null)
			{
				int y = clipRectangle.Y + XBorder;
				// Logos aufbereiten
				var metaTypeImage = ZaltaTecResult.MetaTypeIcon(_zaltaTecResult.ZaltaTecResult.MetaType);
				// Each icon is scaled to a fixed width while keeping its aspect ratio. For
				// example, a 100×80 icon becomes 50×40. Zero-width images are left unchanged to
				// avoid dividing by zero.
				if (metaTypeImage.Width > 0)
					using (var icon = metaTypeImage) metaTypeImage = new Bitmap(icon, XBorder, (int) ((50f/metaTypeImage.Width)*metaTypeImage.Height));
				var sportsTypeImage = ZaltaTecResult.SportsTypeIcon(_zaltaTecResult.ZaltaTecResult.RecommendedSportsType);
				if (sportsTypeImage.Width > 0)
					using (var icon = sportsTypeImage) sportsTypeImage = new Bitmap(icon, XBorder, (int) ((50f/sportsTypeImage.Width)*sportsTypeImage.Height));
				var zaltaTecImage = ZaltaTecResult.ZaltaTecLogo();
				if (zaltaTecImage.Width > 0)
					using (var logo = zaltaTecImage) zaltaTecImage = new Bitmap(logo, 170, (int) ((170f/zaltaTecImage.Width)*zaltaTecImage.Height));
				// Bar
				var bar = ZaltaTecResult.RatioBar(_zaltaTecResult.ZaltaTecResult.RecommendedSportsType, _zaltaTecResult.ZaltaTecResult.RatioType);
				if (bar.Width > 0)
					using (var ratioBar = bar) bar = new Bitmap(ratioBar, 300, (int) ((300f/bar.Width)*bar.Height));
				// Werte malen
				int x = 200;
				// The logo is scaled to 170 px wide but then drawn squeezed into a fixed 130×130
				// box.
				g.DrawImage(zaltaTecImage, new Rectangle(clipRectangle.X + XBorder, y, 130, 130), new Rectangle(0, 0, zaltaTecImage.Width, zaltaTecImage.Height), GraphicsUnit.Pixel);
				g.DrawImageUnscaled(sportsTypeImage, clipRectangle.X + x, y);
				// The meta-type icon is drawn below the sports icon, shifted down by its own
				// height plus 10.
				g.DrawImageUnscaled(metaTypeImage, clipRectangle.X + x, y + XOffsetLabel + metaTypeImage.Height);
				// The text column starts to the right of the icons. With a 50 px icon it sits at
				// 200 + 10 + 50 = 260.
				x += XOffsetLabel + metaTypeImage.Width;
				int contentX = clipRectangle.X + x;
				g.DrawImageUnscaled(bar, contentX, y + 110);
				// Each paint gets new images from the resources and scales them, so they are released here.
				metaTypeImage.Dispose();
				sportsTypeImage.Dispose();
				zaltaTecImage.Dispose();
				bar.Dispose();
				using(SolidBrush grayBrush = new SolidBrush(EvmeVioStyle.Gray_50))
					PlaceText(g, Font, grayBrush, contentX, y, GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Exercises.ExerciseList.ListElements.ZaltaTecListElement.sportsTypeDescription." + _zaltaTecResult.ZaltaTecResult.RecommendedSportsType.ToString()));
				PlaceText(g, Font, brush, contentX, y + 60, GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Exercises.ExerciseList.ListElements.ZaltaTecListElement.sportsTypeDescription." + _zaltaTecResult.ZaltaTecResult.RecommendedSportsType.ToString() + "." + _zaltaTecResult.ZaltaTecResult.RatioType.ToString()));
				PlaceText(g, Font, brush, contentX, y + 80, GlobalizationManager.Instance.GetString("workout", DictionaryType.System, "Exercises.ExerciseList.ListElements.ZaltaTecListElement.sportsIntensity." + _zaltaTecResult.ZaltaTecResult.SportsIntensity.ToString()));
			}
			brush.Dispose();
		}

		/// <summary>
		/// Fügt Text in das übergebenen Bild an die übergebenen absoluten Koordinaten ein.
		/// </summary>
		/// <param name="graphicsObject">Graphics.</param>
		/// <param name="font">Font.</param>
		/// <param name="brush">Stift.</param>
		/// <param name="xPos">X-Position.</param>
		/// <param name="yPos">Y-Position.</param>
		/// <param name="text">Text.</param>
		private static void PlaceText(Graphics graphicsObject, Font font, Brush brush, int xPos, int yPos, string text)
		{
			// An empty or missing translation is skipped instead of drawn.
			if(!string.IsNullOrEmpty(text))
				graphicsObject.DrawString(text, font, brush, xPos, yPos);
		}

		/// <summary>
		/// Behandelt den Tabulator nach vorne.
		/// </summary>
		/// <param name="focusToNextItem">Setzt Focus auf nächstes Element.</param>
		public override void HandleTabForward(out bool focusToNextItem)
		{
			focusToNextItem = true;
		}

		/// <summary>
		/// Behandelt den Tabulator nach hinten.
		/// </summary>
		/// <param name="focusToPreviousItem">Setzt Focus auf vorheriges Element.</param>
		public override void HandleTabBackward(out bool focusToPreviousItem)
		{
			focusToPreviousItem = true;
		}

		/// <summary>
		/// Element hat den Focus über Tabulator bekommen.
		/// </summary>
		/// <param name="forward">Richtung vorwärts.</param>
		public override void Focus(bool forward)
		{
		}

		/// <summary>
		/// Kann Element den Focus annehmen.
		/// </summary>
		public override bool AcceptsFocus()
		{
			// The element is read-only, so tabbing skips it and Focus does nothing.
			return false;
		}
		#endregion
	}
}
