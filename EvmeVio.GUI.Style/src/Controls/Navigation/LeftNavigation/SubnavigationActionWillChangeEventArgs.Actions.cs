using System.Collections.Generic;
using System.ComponentModel;
using EvmeVio.GUI.Style.Components;
using EvmeVio.GUI.Style.Controls.ActionBar;

namespace EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation
{
	public delegate void SubnavigationActionWillChangeEventHandler(object sender, SubnavigationActionWillChangeEventArgs args);

	/// <summary>
	/// Setting Cancel lets a handler stop the subnavigation change.
	/// </summary>
	public partial class SubnavigationActionWillChangeEventArgs : CancelEventArgs
	{
		#region Properties

		/// <summary>
		/// Gets or sets the actions.
		/// </summary>
		/// <value>The actions.</value>
		public List<EvmeVioActionBarButton> Actions { get; set; }
		/// <summary>
		/// Gets the control to display.
		/// </summary>
		/// <value>The control to display.</value>
		public DataMapperGuiComponentBase ControlToDisplay { get; set; }
		#endregion
	}
}
