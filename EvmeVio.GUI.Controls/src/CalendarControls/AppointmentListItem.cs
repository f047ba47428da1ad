/*
 * Draws one appointment as a 60-pixel list row. Each paint fills the row with the appointment's
 * category color, which is brighter when the row is hovered or active. It then hands the padded
 * area to a shared content renderer that is set up once in the constructor.
 */
using System.Drawing;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.CalendarControls
{
	public class AppointmentListItem : EvmeVioListItem
	{
		/// <summary>
		/// One renderer per item. DrawContent changes its dimming, colors and work shift on every
		/// paint, so each call has to set these again.
		/// </summary>
		private readonly ItemContentRenderer _renderer = new SearchItemContentRenderer();

		public AppointmentListItem()
		{
			_renderer.TimeFont = new Font(_renderer.TimeFont, FontStyle.Regular);
			_renderer.RenderParticipants = false;
			_renderer.IsTitleInSingleRow = true;
			_renderer.IsResourceIconRenderedRight = true;
		}

		public Appointment Appointment { get; set; }
		public ITeamMember TeamMember { get; set; }


		public WorkShift WorkShift { get; set; }

		public override int ItemHeight
		{
			get { return 60; }
		}

		public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over,
			bool focus)
		{
			if (Appointment == null)
				return;

			// Reset on every paint because the renderer keeps state between calls. Text is only
			// undimmed when the row is hovered or active and the category has a real color.
			_renderer.IsTextDimmed = true;


			// For an opaque category color, a hovered or active row uses alpha 255 and any other
			// row uses alpha 120. A transparent category stays transparent.
			Color backColor = Appointment.CategoryObject.Color == Color.Transparent
				? Color.Transparent
				: (over || active)
					? Color.FromArgb(255, Appointment.CategoryObject.Color)
					: Color.FromArgb(120, Appointment.CategoryObject.Color);

			Color foreColor = Color.Empty;

			if (over || active)
			{
				if (Appointment.CategoryObject.Color == Color.Transparent)
				{
					foreColor = Color.Gray;
				}
				else
				{
					foreColor = Color.White;
					_renderer.IsTextDimmed = false;
				}
			}

			g.FillRectangle(new SolidBrush(backColor), clip);

			_renderer.ForegroundColor = foreColor;
			_renderer.WorkShift = this.WorkShift;

			//Padding
			Rectangle r = new Rectangle(clip.X + 4, clip.Y + 2, clip.Width - 8, clip.Height - 4);

			// The area is shrunk by 4 px at each side and 2 px at top and bottom, so a clip of
			// (0,0,300,60) becomes (4,2,292,56).
			_renderer.RenderAppointment(g, r, Appointment, true, TeamMember);
		}
	}
}
