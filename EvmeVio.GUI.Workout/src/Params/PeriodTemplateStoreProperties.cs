/*
 * A settings panel for storing a period template: the user picks a template in the embedded
 * selection control and edits its name in the text box. The training-goal and level properties
 * pass straight through to that selection control. When the selection changes, the handler keeps
 * the chosen template and copies its title into the name box.
 */
using System;
using System.Windows.Forms;
using EvmeVio.GUI.Style;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.GUI.Workout.Params
{
    public partial class PeriodTemplateStoreProperties : UserControl
    {
        #region Attributes

        /// <summary>
        /// Filled only by the selection-changed handler and null until the first selection; the
        /// SelectedTemplate getter returns this same object.
        /// </summary>
        public PeriodTemplate _SelectedTemplate;

        #endregion

        #region Construction

        public PeriodTemplateStoreProperties()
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

        public PeriodTypes Level
        {
            get
            {
                return _templateSelection.TopLevelPeriodType;
            }
            set
            {
                _templateSelection.TopLevelPeriodType = value;
            }
        }

        public string TemplateName
        { 
            get { return _tbName.Text; }
            set { _tbName.Text = value; }        
        }

        /// <summary>
        /// Reading this property changes the cached template: each read writes the selection
        /// control's current TrainingszielId into it, so the template carries the goal as it stands
        /// at read time, not at selection time.
        /// </summary>
        public PeriodTemplate SelectedTemplate
        {
            get 
            {
                if (_SelectedTemplate != null)
                {
                    _SelectedTemplate.Trainingsziel = _templateSelection.TrainingszielId;
                }
                return _SelectedTemplate; 
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// A null selection clears the cache but leaves the name box as it was. A non-null one
        /// overwrites any name the user typed.
        /// </summary>
        private void _templateSelection_SelectedTemplateChanged(object sender, EventArgs e)
        {
            _SelectedTemplate = _templateSelection.SelectedTemplate;

            if (_SelectedTemplate != null)
            {
                TemplateName = _SelectedTemplate.Title;
            }
        }

        #endregion
    }
}
