using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Modules.RequiredModules;
using EvmeVio.Modules.RequiredModules.Trainingsziele;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements
{
    /// <summary>
    /// Exercise element representing the trainings goals
    /// </summary>
    public class TrainingszieleListElement : CountListElement, IDragable
    {
        private static readonly Font Font = new Font("Tahoma", 9.75f, FontStyle.Regular);
        /// <summary>
        /// A 1×1 bitmap that exists only to supply a Graphics object for measuring text outside of
        /// painting.
        /// </summary>
        private static readonly Image TmpImage = new Bitmap(1, 1);
        private readonly TrainingszieleTextHolder _ziele;
        /// <summary>
        /// Full-view height before the first CalcHeight. After that it is always the measured
        /// secondary text height plus 60.
        /// </summary>
        private int _height = 45;
        private int _textHeight = 1;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent control</param>
        public TrainingszieleListElement(Control parent)
            : base(parent)
        {
            CalcHeight();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent control</param>
        /// <param name="ziele">Trainings Goals</param>
        public TrainingszieleListElement(Control parent, TrainingszieleTextHolder ziele)
            : base(parent)
        {
            _ziele = ziele;
            // When the application and the goals service are available, stored goals replace the
            // holder's values. If the service returns null, the existing values are kept.
            if (EvmeVioApplication.Instance != null && ModuleBroker.Instance.ServiceAvailable("Trainingsziele.trainingsziele"))
            {
                var data = ((TrainingszielService)ModuleBroker.Instance.GetModuleService("Trainingsziele.trainingsziele"))
                    .Invoke(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                if (data != null)
                {
                    _ziele.Primaer = data.Primary;
                    _ziele.Sekundaer = data.Secundary;
                }
            }
            // The height depends on the secondary goals just loaded, so it is computed after them.
            CalcHeight();
        }

        /// <summary>
        /// Gets the main text of the Trainings goal from the TrainingszielTextHolder.
        /// </summary>
        public string Text => _ziele.Text;
        /// <summary>
        /// Returns the required size of this list element for the current control width
        /// </summary>
        public override Size RequiredSize
        {
            get
            {
                // The height is recomputed on every query because it depends on the current
                // element width and goal text.
                CalcHeight();
                return new Size(540, ViewMode == ExerciseViewMode.Full ?_height: 50);
            }
        }

        #region IDragable Members

        /// <summary>
        /// Returns the object to drag
        /// </summary>
        public object DragObject => this;

        /// <summary>
        /// Returns the drag and drop effects for this element
        /// </summary>
        public DragDropEffects DragDropEffects => DragDropEffects.Move;

        #endregion

        /// <summary>
        /// Returns a <see cref="WorkoutContentDBObject"/> with the contents of this Workout element
        /// </summary>
        /// <returns>The content of this Workout element</returns>
        public override WorkoutContentDBObject ToDbObject()
        {
            return new WorkoutContentDBObject(_ziele);
        }
        /// <summary>
        /// Returns an <see cref="IXmlConvertable"/> element with the contents of this workout element
        /// </summary>
        /// <returns>The xml object of this element</returns>
        public override IXmlConvertable ToXmlConvertable()
        {
            return _ziele;
        }

        private void CalcHeight()
        {
            var g = System.Drawing.Graphics.FromImage(TmpImage);
            var sset =
                g.MeasureString(_ziele?.Sekundaer, Font, BoundingRect.Width - 300);
            var h2 = sset.ToSize().Height;
            g.Dispose();
            _textHeight = h2;
            // 60 covers the 40 px offset of the secondary row plus a bottom margin. For example,
            // text 45 px high gives a height of 105.
            _height = h2 + 60;
        }

        /// <summary>
        /// Draws the text at the specifified position
        /// </summary>
        /// <param name="g">Graphics object for drawing</param>
        /// <param name="clip">Rectangle where this element can draw on</param>
        /// <param name="over">Defines if this element is highlighted(e.g.)</param>
        public override void DrawElement(Graphics g, Rectangle clip, bool over)
        {
            // This brush is disposed on both return paths below.
            var brush = new SolidBrush(Color.Black);
            //draw element frame
            DrawCounter(g, clip, over);
            DrawFrameBorder(g, new Rectangle(clip.X, clip.Y, clip.Width, clip.Height), over);
            // The primary goal is a single line and is drawn in both view modes.
            g.DrawString(Localization.Application.Workout_GoalsElementPrimary, Font, brush, clip.X + 200, clip.Y + 10);
            using (var brushG = new SolidBrush(EvmeVioStyle.Gray_50))
            {
                g.DrawString(_ziele.Primaer, Font, brushG, clip.X + 300, clip.Y + 10);
            }
            // Compact view shows only the primary goal.
            if (ViewMode != ExerciseViewMode.Full)
            {
                brush.Dispose();
                return;
            }
            g.DrawString(Localization.Application.Workout_GoalsElemenSecondary, Font, brush, clip.X + 200, clip.Y + 40);
            using (var brushG = new SolidBrush(EvmeVioStyle.Gray_50))
            {
                // Same width and measured height as CalcHeight, so the text wraps exactly as it
                // was measured.
                var textRect = new RectangleF(clip.X + 300, clip.Y + 40, BoundingRect.Width - 300, _textHeight);
                g.DrawString(_ziele.Sekundaer, Font, brushG, textRect);
            }

            brush.Dispose();
        }

        /// <summary>
        /// Called when the tab key was pressed and the controller wants to know if the focus can be handled in the list element
        /// </summary>
        /// <param name="focusToNextItem">True if the focus should be put on the control of the next list element</param>
        public override void HandleTabForward(out bool focusToNextItem)
        {
            focusToNextItem = true;
        }

        /// <summary>
        /// Called when the shift + tab key was pressed and the controller wants to know if the focus can be handled in the list element
        /// </summary>
        /// <param name="focusToPreviousItem">True if the focus should be put on the control of the previous list element</param>
        public override void HandleTabBackward(out bool focusToPreviousItem)
        {
            focusToPreviousItem = true;
        }

        /// <summary>
        /// Focuses this element
        /// </summary>
        /// <param name="forward">Focus the first item if <c>true</c>, otherwise the last one</param>
        public override void Focus(bool forward)
        {
        }

        /// <summary>
        /// Returns if this element can handle <see cref="KeyDown"/> element and, therefore, the focus.
        /// </summary>
        /// <returns><c>false</c>, if this element cannot handle the focus and keys.</returns>
        public override bool AcceptsFocus()
        {
            return false;
        }
    }
}
