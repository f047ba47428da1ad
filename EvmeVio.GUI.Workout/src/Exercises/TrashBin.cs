using System.Windows.Forms;

namespace EvmeVio.GUI.Workout.Exercises
{

    /// <summary>
    /// Control showing the trash bin
    /// </summary>
    public partial class TrashBin : UserControl
    {
        /// <summary>
        /// Control showing the trash bin
        /// </summary>
        public TrashBin()
        {
            // AllowDrop is set in the designer, and this class handles no drag events itself.
            InitializeComponent();
        }
    }
}
