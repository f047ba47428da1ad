/*
 * Event data for SubnavigationActionWillChange, holding the action currently shown, whether it is
 * modal, and the button request that started the change. A handler calls
 * FinishPreparingActionChange to let that request complete and to mark the data as finished.
 */
namespace EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation
{
    using System;

    public partial class SubnavigationActionWillChangeEventArgs
    {
        private readonly NaviButtonActivatingEventArgs _source;

        internal SubnavigationActionWillChangeEventArgs(NaviButtonActivatingEventArgs source, string currentActionId, bool isModal)
        {
            this._source = source;
            this.CurrentActionId = currentActionId;
            this.IsModal = isModal;
        }

        /// <summary>
        /// With no wrapped request, this only sets IsFinished.
        /// </summary>
        public void FinishPreparingActionChange()
        {
            if (this._source != null)
            {
                this._source.FinishActivating();
            }
            this.IsFinished = true;
        }

        public string CurrentActionId { get; private set; }

        internal bool IsFinished { get; private set; }

        public bool IsModal { get; private set; }
    }
}
