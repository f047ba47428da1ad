/*
 * Shows the schedule progress editor on the left and a help page in an embedded browser on the
 * right, with a vertical line between them. The constructor that takes a host first creates the
 * inner ScheduleProgressControl with that host and then loads the help page.
 * GetScheduleProgressCommands forwards to the inner control.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Style.Controls.Tabbing;

namespace EvmeVio.GUI.Workout.Exercises.ScheduleProgress
{
    public partial class ScheduleProgressView : UserControl
    {
        #region Constructor

        /// <summary>
        /// Designer path: no inner control is created, so GetScheduleProgressCommands returns an
        /// empty array.
        /// </summary>
        public ScheduleProgressView()
        {
            InitializeComponent();
        }

        public ScheduleProgressView(ExerciseEditorControl hostingExerciseEditorControl)
        {
            // Dieser Aufruf ist für den Designer erforderlich.
            InitializeComponent();

            // Erstellt die ScheduleProgressControls
            InitializeScheduleProgressControl(hostingExerciseEditorControl);

            // Initialisiert den HelpBar
            InitializeHelpBrowser();
        }
        #endregion

        // Initialisiert den HelpBrowser
        private void InitializeHelpBrowser()
        {
            // The browser is restricted to display only: no link navigation, no drag and drop, no
            // context menu.
            _webBrowserHelpBar.AllowNavigation = false;
            _webBrowserHelpBar.AllowWebBrowserDrop = false;
            _webBrowserHelpBar.IsWebBrowserContextMenuEnabled = false;
            // The help page loads only when an application instance exists; otherwise the browser
            // stays blank.
            if (EvmeVioApplication.Instance != null)
            {
                // The path is combined from a $APPLICATION_URL segment, help and
                // ScheduleProgress.htm, then passed through ApplicationHelperTools.ProcessURLPath.
                string[] urlSegments = { "$APPLICATION_URL", "help", "ScheduleProgress.htm" };

                // Nicht vergessen, aus absoluten Pfaden "file:///" zu machen, supi Sache das :-/
                string helpBarPath = ApplicationHelperTools.ProcessURLPath(Path.Combine(urlSegments[0], Path.Combine(urlSegments[1], urlSegments[2])));

                _webBrowserHelpBar.Navigate(helpBarPath);
            }
        }

        // Wird im Constructor aufgrund besseren Copy&Paste-Verhaltens für Übertragungen nach außen ausgelagert
        private void InitializeScheduleProgressControl(ExerciseEditorControl hostingExerciseEditorControl)
        {
            // Its constructor builds all the tabs before this initializer sets the 600 by 450
            // size, so the tab layout uses the 655 designer width. The control sits at 3,3, left
            // of the line at x 637.
            _scheduleProgressControl = new ScheduleProgressControl(hostingExerciseEditorControl)
            {
                Location = new Point(3, 3),
                Name = "scheduleProgressControl",
                Size = new Size(600, 450),
                TabIndex = 0
            };

            Controls.Add(_scheduleProgressControl);
        }

        internal AttributeAction[] GetScheduleProgressCommands()
        {
            return _scheduleProgressControl != null ? _scheduleProgressControl.GetScheduleProgressCommands() : new AttributeAction[0];
        }
    }
}
