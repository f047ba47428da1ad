/*
 * Draws the compact item layout: a row of half-transparent white separator lines and 20x20 icons
 * placed at fixed distances from the item's right edge. The participants, resource and note
 * methods each draw their separator first and then return early when there is nothing to show, so
 * the separators appear whether or not an icon follows. In planning mode, an iteration template
 * shifts these three columns 30 px further left. The iteration indicator sits Height + 6 px from
 * the right edge.
 */
using System.Drawing;
using EvmeVio.Application;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Properties;
using Resources = EvmeVio.GUI.Style.Properties.Resources;

namespace EvmeVio.GUI.Controls.Calendar.EvmeVio.Renderer
{
    public class SmallItemContentRenderer : ItemContentRenderer
    {
        protected override void DrawParticipantsIcon(Graphics graphics, Rectangle bounds)
        {
            // For example, with bounds.X 0 and width 300, the separator is at x 218, or at 188 for
            // an iteration template in planning mode.
            int offset = (IsInPlanningMode && Appointment.IsIterationTemplate) ? 112 : 82;
            Rectangle lineBounds = new Rectangle(bounds.X + bounds.Width - offset, bounds.Y, Height + 1, Height);
            using (Pen p = new Pen(Color.FromArgb(128, Color.White)))
            {
                graphics.DrawLine(p, lineBounds.X, lineBounds.Y, lineBounds.X, lineBounds.Y + lineBounds.Height);
            }
            // Without participant support in the category, only the separator is drawn.
            if (!Appointment.CategoryObject.HasParticipants)
            {
                return;
            }
            Rectangle iconBounds = new Rectangle(lineBounds.X + 3, lineBounds.Y + 2, 20, 20);
            // A filled person icon shows that there is at least one participant; an empty one
            // shows none.
            Bitmap img = Appointment.NumberOfParticipants > 0 ? Resources.person_voll : Resources.person_leer;
            graphics.DrawImage(img, iconBounds);
        }

        protected override void DrawResourceIcon(Graphics graphics, Rectangle bounds)
        {
            int offset = (IsInPlanningMode && Appointment.IsIterationTemplate) ? 87 : 57;
            Rectangle lineBounds = new Rectangle(bounds.X + bounds.Width - offset, bounds.Y, Height + 7, Height);
            using (Pen p = new Pen(Color.FromArgb(128, Color.White)))
            {
                graphics.DrawLine(p, lineBounds.X, lineBounds.Y, lineBounds.X, lineBounds.Y + lineBounds.Height);
            }
            // Resource icons appear only when the calendar configuration enables resources.
            if (!EvmeVioApplication.Instance.CalendarManager.Configuration.UseResources)
            {
                return;
            }
            // A resource with an IconId is required. The image itself is then fetched from
            // ResourceIcons by WhiteIconId, and nothing is drawn if that lookup returns null.
            if (Appointment.Resource == null || string.IsNullOrEmpty(Appointment.Resource.IconId))
            {
                return;
            }
            Rectangle iconBounds = new Rectangle(lineBounds.X + 5, lineBounds.Y + 2, 20, 20);
            Bitmap img = (Bitmap)ResourceIcons.ResourceManager.GetObject(Appointment.Resource.WhiteIconId);
            if (img == null)
            {
                return;
            }
            graphics.DrawImage(img, iconBounds);
        }

        protected override void DrawNoteIcon(Graphics graphics, Rectangle bounds)
        {
            int offset = (IsInPlanningMode && Appointment.IsIterationTemplate) ? 55 : 25;
            Rectangle lineBounds = new Rectangle(bounds.X + bounds.Width - offset, bounds.Y, Height + 1, Height);
            using (Pen p = new Pen(Color.FromArgb(128, Color.White)))
            {
                graphics.DrawLine(p, lineBounds.X, lineBounds.Y, lineBounds.X, lineBounds.Y + Height);
            }
            // The information icon shows when either the note or the public notes has text.
            if (string.IsNullOrEmpty(Appointment.Note) && string.IsNullOrEmpty(Appointment.PublicNotes))
            {
                return;
            }
            Rectangle iconBounds = new Rectangle(lineBounds.X + 3, lineBounds.Y + 2, 20, 20);
            Bitmap img = Resources.informationen;
            graphics.DrawImage(img, iconBounds);
        }

        protected override void DrawIterationIndicator(Graphics graphics, Rectangle itemBounds)
        {
            // The indicator is drawn for an iteration template and for any item that carries an
            // IterationTemplateId.
            if (!Appointment.IsIterationTemplate && string.IsNullOrEmpty(Appointment.IterationTemplateId))
            {
                return;
            }
            Rectangle lineBounds = new Rectangle(itemBounds.X + itemBounds.Width - Height - 6, itemBounds.Y, Height + 6, Height);
            using (Pen p = new Pen(Color.FromArgb(128, Color.White)))
            {
                graphics.DrawLine(p, lineBounds.X, lineBounds.Y, lineBounds.X, lineBounds.Y + Height);
            }
            // With IterationType None, only the separator is drawn, without the series icon.
            if (Appointment.IterationType == global::EvmeVio.Application.CalendarSync.IterationType.None)
            {
                return;
            }
            Rectangle iconBounds = new Rectangle(lineBounds.X + 5, lineBounds.Y + 2, 20, 20);
            graphics.DrawImage(Resources.serientermin, iconBounds);
        }
    }
}
