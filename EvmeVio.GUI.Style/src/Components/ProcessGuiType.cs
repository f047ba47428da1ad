namespace EvmeVio.GUI.Style.Components
{
    /// <summary>
    /// Kind of user interface a navigation activation opens a process in
    /// (<see cref="Controls.Navigation.LeftNavigation.NaviButtonActivatingEventArgs.ProcessGuiType"/>).
    /// </summary>
    public enum ProcessGuiType
    {
    }
}
