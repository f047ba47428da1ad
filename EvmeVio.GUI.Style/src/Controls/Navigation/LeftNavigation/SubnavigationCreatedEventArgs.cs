/*
 * Event data raised after a subnavigation menu is built, carrying its id and a flag that is true
 * by default; handlers can clear it to stop the default action from being selected.
 */
namespace EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation
{
    using System;

    public class SubnavigationCreatedEventArgs : EventArgs
    {
        internal SubnavigationCreatedEventArgs(string id)
        {
            this.SubnaviId = id;
            this.ProcessWithDefaultAction = true;
        }

        public string SubnaviId { get; private set; }

        public bool ProcessWithDefaultAction { get; set; }
    }
}
