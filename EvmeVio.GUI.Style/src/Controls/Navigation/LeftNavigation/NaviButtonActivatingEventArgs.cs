using System;
using EvmeVio.GUI.Style.Components;

namespace EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation
{
	/// <summary>
	/// Raised with the button being activated and the target control name.
	/// </summary>
	public delegate void FinishActivationEventHandler(LeftNavigationButton button,
													  NaviButtonActivatingEventArgs args);

	public class NaviButtonActivatingEventArgs : EventArgs
	{
		public string UserControlName { get; private set; }

		/// <summary>
		/// Says which process GUI type the activation is for.
		/// </summary>
		public ProcessGuiType ProcessGuiType { get; private set; }

		public NaviButtonActivatingEventArgs(string usercontrol, ProcessGuiType processGuiType)
		{
			UserControlName = usercontrol;
			ProcessGuiType = processGuiType;
		}

		private readonly LeftNavigationButton _button;

		/// <summary>
		/// Raised by a left navigation button that is asked to become active.
		/// </summary>
		internal NaviButtonActivatingEventArgs(LeftNavigationButton button)
		{
			_button = button;
		}

		/// <summary>
		/// Lets the waiting button finish its activation, which selects it.
		/// </summary>
		internal void FinishActivating()
		{
			if (_button != null)
			{
				_button.FinishActivation();
			}
		}
	}
}
