/*
 * A settings panel for storing a workout template: the user picks a stored template in the
 * embedded selection control and edits its name. Training goal and level index pass through to
 * that control, and Level is only read from it. When the selection changes, the handler keeps the
 * chosen record and copies its name into the name box. SelectedTemplate returns that record
 * unchanged, with no goal written into it.
 */
using System;
using System.Windows.Forms;
using EvmeVio.GUI.Style;
using EvmeVio.Application.Workout;

namespace EvmeVio.GUI.Workout.Params
{
    public partial class TemplateStoreProperties : UserControl
    {
        #region Attributes
        
        /// <summary>
        /// Set only by the selection-changed handler and null until the first selection.
        /// </summary>
        public WorkoutTemplateDB _SelectedTemplate;
        
        #endregion

        #region Construction

        public TemplateStoreProperties()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public int TrainingszielIndex
        {
            get
            {
                return _templateSelection.TrainingszielIndex;
            }
            set
            {
                _templateSelection.TrainingszielIndex = value;
            }
        }

        public string TrainingszielId
        {
            get { return _templateSelection.TrainingszielId; }
            set { _templateSelection.TrainingszielId = value; }
        }

        public int LevelIndex
        {
            get
            {
                return _templateSelection.LevelIndex;
            }
            set
            {
                _templateSelection.LevelIndex = value;
            }
        }

        /// <summary>
        /// Read-only: this control only reads the level from the selection control and never sets
        /// it.
        /// </summary>
        public int Level
        {
            get
            {
                return _templateSelection.Level;
            }
        }

        public string TemplateName
        { 
            get { return _tbName.Text; }
            set { _tbName.Text = value; }        
        }

        public WorkoutTemplateDB SelectedTemplate
        {
            get { return _SelectedTemplate; }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// A null selection clears the cache but leaves the current name text. Otherwise the
        /// record's name replaces whatever the user typed.
        /// </summary>
        private void _templateSelection_SelectedTemplateChanged(object sender, EventArgs e)
        {
            _SelectedTemplate = _templateSelection.SelectedTemplateInfo;

            if (_SelectedTemplate != null)
            {
                TemplateName = _SelectedTemplate.Name;
            }
        }

        #endregion
    }
}
