/*
 * Event data that carries a stored workout template record, with a helper that builds a workout
 * template from that record's XML.
 */
using System;
using EvmeVio.Application.Workout;

namespace EvmeVio.GUI.Workout.Params
{
    public class TemplateEventArgs : EventArgs
    {
        #region Attributes

        private WorkoutTemplateDB _template;

        #endregion

        #region Construction

        public TemplateEventArgs(WorkoutTemplateDB templateDB)
        {
            _template = templateDB;
        }

        #endregion

        #region Public Properties

        public WorkoutTemplateDB TemplateDB
        {
            get { return _template; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Parses the stored XML again on every call, so each call returns a newly built template.
        /// </summary>
        public WorkoutTemplate CreateTemplate()
        {
            return WorkoutTemplate.FromXml(_template.XML);
        }

        #endregion
    }
}
