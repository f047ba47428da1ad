/*
 * A list-box row that shows one workout exercise: a shadowed thumbnail, its name, a difficulty
 * icon, a category icon and label, a clipped description, and a checkbox for whether the exercise
 * is active. The row keeps its own active flag, which starts from the exercise and is flipped by
 * clicks in a fixed 16-pixel square. The flag is written back to the exercise only when
 * SaveCheckState is called. Inactive rows are painted under a translucent wash of the box's
 * background, and the owning list box supplies the cursor, font and colors.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Workout.Properties;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using log4net;
using EvmeVio.Localization;
using EvmeVio.GUI.Style;
using Resources = EvmeVio.GUI.Workout.Properties.Resources;

#pragma warning disable 1591

namespace EvmeVio.GUI.Workout.Configuration
{
	public class ExerciseListItem : EvmeVioListItem
	{
		#region CheckState

		private bool _checkState;

		/// <summary>
		/// CheckState
		/// </summary>
		public bool CheckState
		{
			get { return _checkState; }
			set
			{
				_checkState = value;
				// Repaints the whole box so both the checkbox and the inactive overlay follow the
				// new state.
				_box.Invalidate();
			}
		}

		public event EventHandler ActivationChanged;

		#endregion

		#region Exercise


		private ExerciseInfo _exercise;

		/// <summary>
		/// Übung
		/// </summary>
		public ExerciseInfo Exercise
		{
			get { return _exercise; }
			set
			{
				_exercise = value;
				// A null exercise is stored, but the check state and thumbnail are left as they
				// were, since SetExercise dereferences its argument.
				if (value != null)
				{
					SetExercise(value);
				}
			}
		}

		private readonly EvmeVioListBox _box;
		private Image _image;



		#endregion

		#region Thumb

		/// <summary>
		/// Thumb
		/// </summary>
		public Image Thumb
		{
			get { return _image; }
			set { _image = value; }
		}

		#endregion

		#region Category

		private string _category = "";

		/// <summary>
		/// Category
		/// </summary>
		internal string Category
		{
			get { return _category; }
			set { _category = value; }
		}

		#endregion

		#region Constructor

		public ExerciseListItem(EvmeVioListBox box, ExerciseInfo exercise, string category)
		{
			_box = box;
			_category = category;
			SetExercise(exercise);
		}

		private void SetExercise(ExerciseInfo exercise)
		{
			_exercise = exercise;
			// The check state starts from the exercise's own flag; later toggles stay local until
			// SaveCheckState.
			_checkState = exercise.IsActive;
			this._image = WorkoutManager.Instance.Factory.GetThumbnail(this._exercise, -1);
		}

		#endregion

		#region Load/Save

		/// <summary>
		/// Copies the row's flag into the exercise; until this runs, clicking changes only what is
		/// drawn.
		/// </summary>
		public void SaveCheckState()
		{
			_exercise.IsActive = CheckState;
		}

		#endregion

		#region Mouse

		public void MouseMove(int x, int y)
		{
			// Matches the checkbox drawn at x 95 and 10 pixels below the row's top, so coordinates
			// are taken relative to the row: (100, 15) shows the hand cursor, (100, 30) does not.
			Rectangle rect = new Rectangle(95, 10, 16, 16);
			if (rect.Contains(x, y))
			{
				_box.Cursor = Cursors.Hand;
			}
			else
			{
				_box.Cursor = Cursors.Default;
			}
		}

		public void MouseClick(int x, int y)
		{
			Rectangle rect = new Rectangle(95, 10, 16, 16);
			if (rect.Contains(x, y))
			{
				// The flag flips and ActivationChanged fires only when the click lands inside the
				// checkbox square.
				CheckState = !CheckState;
				if (ActivationChanged != null)
					ActivationChanged(this, new EventArgs());
			}
		}

		#endregion

		#region Paint

		public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over,
			bool focus)
		{

			int imgWidth = 75;
			// 20 + 75 = 95 is both the checkbox x and the offset for the text column, which starts
			// at clip.X + 115.
			int bounds = 20 + imgWidth;
			int x = clip.X + bounds + 20;
			int y = clip.Y + 10;
			Image img = _image ?? EvmeVioImages.NoImageThumb;
			Rectangle rect = new Rectangle(6, clip.Y + 3, imgWidth, imgWidth);
			// The 50x50 shadow image is scaled to 85x85, 10 pixels larger than the thumbnail, so
			// it shows along the right and bottom edges.
			g.DrawImage(Resources.shadow50, new Rectangle(6, clip.Y + 3, imgWidth + 10, imgWidth + 10),
				new Rectangle(0, 0, 50, 50), GraphicsUnit.Pixel);
			using (SolidBrush brush = new SolidBrush(_box.BackColor))
			{
				g.FillRectangle(brush, rect);
			}

			g.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
			using (Pen pen = new Pen(GUITools.GetColor(EvmeVioColors.GrayDark)))
			{
				g.DrawRectangle(pen, rect);
			}

			rect = new Rectangle(x, y, clip.Width - bounds, box.Font.Height + 2);
			GUITools.DrawText(g, rect, ContentAlignment.MiddleLeft, _exercise.Name, box.Font, active, box.ForeColor,
				box.BackColor);
			y += box.Font.Height + 2;

			// Levels other than 0, 1 and 2 draw no difficulty icon.
			if (_exercise.Level == 0)
			{
				g.DrawImage(Resources.Hantel_grün, clip.Width - 35, y);
			}
			else if (_exercise.Level == 1)
			{
				g.DrawImage(Resources.Hantel_gelb, clip.Width - 35, y);
			}
			else if (_exercise.Level == 2)
			{
				g.DrawImage(Resources.Hantel_rot, clip.Width - 35, y);
			}

			Image cat = null;
			// The icon comes from the first group's category, falling back to "strength" when
			// there are no groups.
			var catId = _exercise.Groups != null && _exercise.Groups.Length > 0 ? _exercise.Groups[0].Category : "strength";
			// A failed lookup, or a resource that is not an image, is logged, and painting goes on
			// without the icon.
			try
			{
				cat = Resources.ResourceManager.GetObject("thumb" + WorkoutManager.Instance.GetSetConfiguration(catId).IconId) as Image;
				g.DrawImage(cat, new Rectangle(clip.Width - 180, y, cat.Width, cat.Height), 0, 0, cat.Width, cat.Height, GraphicsUnit.Pixel);
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(GetType()).Error(ex.Message, ex);
			}

			rect = new Rectangle(clip.Width - 160, y + 2, 120, clip.Bottom - y - 10);
			GUITools.DrawText(g, rect, ContentAlignment.TopLeft, _category, box.Font, active, box.ForeColor, box.BackColor);


			rect = new Rectangle(x, y, clip.Width - x - 190, clip.Height - 15 - box.Font.Height);
			// Saving and restoring the graphics state keeps the description's clip from cutting
			// off the overlay and checkbox drawn after it.
			GraphicsState state = g.Save();
			g.SetClip(rect);
			GUITools.DrawText(g, rect, ContentAlignment.TopLeft, _exercise.Description, box.Font, active,
				EvmeVioStyle.Gray_50, box.BackColor);

			g.Restore(state);

			// The wash uses alpha 200, is inset 2 pixels, and is painted before the checkbox so
			// the checkbox stays fully visible.
			if (!_checkState)
			{
				g.FillRectangle(new SolidBrush(Color.FromArgb(200, _box.BackColor)),
					new Rectangle(clip.X + 2, clip.Y + 2, clip.Width - 4, clip.Height - 4));
			}

			ControlPaint.DrawCheckBox(g, bounds, clip.Y + 10, 16, 16,
				ButtonState.Flat | (_checkState ? ButtonState.Checked : 0));
		}

		#endregion
	}
}
