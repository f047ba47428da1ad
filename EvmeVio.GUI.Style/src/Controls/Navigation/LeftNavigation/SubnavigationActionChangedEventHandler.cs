/*
 * Declares a handler that receives the sender, an action string and a flag saying whether the
 * action is modal.
 */
namespace EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation
{
	public delegate void SubnavigationActionChangedEventHandler(object sender, string action, bool isModal);
}
