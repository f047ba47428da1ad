using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
	/// <summary>
	/// Headline entry of the workout list whose single text area can be edited in place; it can be
	/// dragged, saved as a DB object and exported as XML.
	/// </summary>
	public class HeadlineListElement : CountListElement, IDragable
	{
		/// <summary>
		/// Text des Headlines.
		/// </summary>
		internal string Text { get; private set; } = Localization.Application.Workout_HeadLineElementDefault;

		protected bool Over;
		/// <summary>
		/// Only one editable area exists, so index 0 is always the headline text. Its X and Height
		/// stay fixed; its Width is recalculated on every draw.
		/// </summary>
		private readonly Rectangle[] _editableAreas = { new(200, 10, 500, 30) };
		private readonly Color _headlineColor = Style.EvmeVioStyle.Gray_90;
		
		private static readonly Font HeadlineFont = new("Tahoma", 20, FontStyle.Regular);

		#region Initialisierung

		/// <summary>
		/// Initialistion eines HeadlineListElement.
		/// </summary>
		/// <param name="parent">Parent.</param>
		public HeadlineListElement(Control parent): base(parent)
		{
		}

		/// <summary>
		/// Initialisierung eines HeadlineListElement aus einer Headline.
		/// </summary>
		/// <param name="parent">Parent control.</param>
		/// <param name="headline">Zu übernehmende Headline.</param>
		public HeadlineListElement(Control parent, Headline headline) : 
			base(parent)
		{
			Text = headline.Text;
			_headlineColor = headline.Color;
		}
		#endregion
		#region Properties

		/// <summary>
		/// Erforderliche Größe.
		/// </summary>
		public override Size RequiredSize => new(540, 50);

		/// <summary>
		/// Cursor.
		/// </summary>
		public override Cursor Cursor => (_overArea != Rectangle.Empty) && (ViewMode == ExerciseViewMode.Full) ? Cursors.IBeam : base.Cursor;

		/// <summary>
		/// -1 means no area has been hovered or chosen yet, so UpdateEditorText keeps the current
		/// text until an area is hovered or the element gets focus.
		/// </summary>
		private int _areaIndex = -1;
		private int _editorIndex = -1;
		private Rectangle _overArea = Rectangle.Empty;
	
		#endregion
		#region Methoden

		/// <summary>
		/// Element hat den Focus über Tabulator bekommen.
		/// </summary>
		/// <param name="forward">Richtungn vorwärts.</param>
		public override void Focus(bool forward)
		{
			// Editor
			_editorIndex = 0;
			OnShowEditor(_editableAreas[_editorIndex], false, Text, ExerciseDataType.Titel, false);
		}

		/// <summary>
		/// Zeichnen des Elements.
		/// </summary>
		/// <param name="g">Graphics.</param>
		/// <param name="clip">Clip.</param>
		/// <param name="over">Mouse über.</param>
		public override void DrawElement(Graphics g, Rectangle clip, bool over)
		{
			// The area stretches from X to the element's right edge. With a bounding width of 900
			// it becomes 900 - 200 = 700, which also sets the hover hit test in MouseMove.
			_editableAreas[0].Width = BoundingRect.Width - _editableAreas[0].X;
			base.DrawElement(g, clip, over);
			DrawFrameBorder(g, new Rectangle(clip.X, clip.Y, clip.Width, clip.Height), over);
			// The highlight is drawn only in full view, so the other view modes show plain text
			// without the I-beam hint.
			if ((_overArea != Rectangle.Empty) && (ViewMode == ExerciseViewMode.Full))
				g.FillRectangle(Brushes.LemonChiffon, clip.X + _overArea.X, clip.Y + _overArea.Y, _overArea.Width, _overArea.Height);
			// The measured text is centred vertically and placed on the left inside the editable
			// area, so it lines up with the editor box that OnShowEditor opens there.
			var contentPos = Style.EvmeVioRenderer.GetContentPosition(g.MeasureString(Text, HeadlineFont,
				new SizeF(_editableAreas[0].Width, _editableAreas[0].Height)),
				_editableAreas[0], new Padding(0), ContentAlignment.MiddleLeft);
			// Text
			using (SolidBrush textBrush = new(_headlineColor))
				g.DrawString(Text, HeadlineFont, textBrush, clip.X + contentPos.X, clip.Y + contentPos.Y);
		}

		/// <summary>
		/// Mouse ist weggegangen.
		/// </summary>
		public override void MouseLeave()
		{
			_overArea = Rectangle.Empty;
			base.MouseLeave();
		}

		/// <summary>
		/// Mouse hat sich bewegt.
		/// </summary>
		/// <param name="position">Position.</param>
		public override void MouseMove(Point position)
		{
			base.MouseMove(position);
			if (ViewMode != ExerciseViewMode.Full)
				return;
			// The position is checked against the element's own coordinates. The first area that
			// contains it wins, and an empty rectangle means the mouse is outside every area.
			Rectangle newOverArea = Rectangle.Empty;
			for (int i = 0; i < _editableAreas.Length; i++)
				if (_editableAreas[i].Contains(position))
				{
					newOverArea = _editableAreas[i];
					_areaIndex = i;
					break;
				}
			// The element is repainted only when the hovered area changes, not on every mouse
			// move.
			bool refreshRequired = _overArea != newOverArea;
			_overArea = newOverArea;
			if (refreshRequired)
				OnRefreshRequired();
		}

		/// <summary>
		/// Mouse wurde geklickt.
		/// </summary>
		/// <param name="position">Position.</param>
		public override void MouseClick(Point position)
		{
			base.MouseClick(position);
			if (ViewMode != ExerciseViewMode.Full)
				return;
			if (_overArea != Rectangle.Empty)
			{
				// A click opens the editor only over an area, and only in full view; the area
				// index is remembered so the returned text goes to the right field.
				_editorIndex = _areaIndex;
				if (_areaIndex == 0)
					OnShowEditor(_overArea, false, Text, ExerciseDataType.Titel, false);
			}
		}

		/// <summary>
		/// Aktualisiert den Text im Editor.
		/// </summary>
		/// <param name="text">Text.</param>
		public override void UpdateEditorText(string text, bool validateForLanvaRio)
		{
			// Text from the editor is taken over only when the headline area is the active one.
			if (_editorIndex == 0)
				Text = text;
			base.UpdateEditorText(text, validateForLanvaRio);
		}

		/// <summary>
		/// Übernimmt die Daten vom Element in ein DB-Objekt.
		/// </summary>
		/// <returns>DB-Objekt.</returns>
		public override WorkoutContentDBObject ToDbObject()
		{
			// Text and colour are stored together, so a headline built from a saved Headline keeps
			// its colour after saving again.
			return new(new Headline(Text, _headlineColor));
		}

		/// <summary>
		/// Wandelt das Element in ein IXmlConvertable-Objekt um.
		/// </summary>
		/// <returns>Ergebnis als IXmlConvertable-Objekt.</returns>
		public override IXmlConvertable ToXmlConvertable()
		{
			return new Headline(Text, _headlineColor);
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
		#endregion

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
	}
}
