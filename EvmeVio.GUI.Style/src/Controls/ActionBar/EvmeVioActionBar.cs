using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.DPIAwarenessTools;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Style.Controls.ActionBar
{
	/// <summary>
	/// An action bar on the left side of the DataMapper Gui.
	/// </summary>
	public class EvmeVioActionBar : Panel
	{
		public enum ActionBarDisplayStyle { Vertical = 0, Horizontal = 1, ActionButton = Vertical, ActionMenuDropDown = Vertical, AllFullHeightButtons = Vertical, Default = Vertical, IconOnly = Vertical, ImageOnly = Horizontal, Icons = Vertical, IconsOnly = Vertical, IconsOnlyButtons = Vertical, ImageText = Vertical, Normal = Vertical, ShowBorder = Vertical, Small = Vertical, VerticalText = Vertical }
		/// <summary>
		/// Logical button size in pixels before DPI scaling. Buttons are square.
		/// </summary>
		private const int ButtonSize = 40;

		/// <summary>
		/// ActionBarDisplayStyle of bar. Vertical or horizontal?
		/// </summary>
		/// <value>The display style.</value>
		public ActionBarDisplayStyle DisplayStyle { get; set; }

		/// <summary>
		/// Dimensions of the action bar
		/// </summary>
		public SizeF AutoScaleDimensions { get; set; } = DPIAwarenessTools.GetDPI();

		public EvmeVioActionBar()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Resets this instance by removing all action's.
		/// </summary>
		public void Reset()
		{
			// Copies the controls to an array first, because disposing a child removes it from
			// Controls while it is being walked.
			foreach (Control disposableControl in Controls.Cast<Control>().ToArray())
			{
				IDisposable d = disposableControl;
				d?.Dispose();
			}

			Controls.Clear();
			// Drops tooltips still registered for the disposed buttons.
			_toolTip.RemoveAll();
		}

		/// <summary>
		/// Adds an action.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="icon">The icon.</param>
		/// <param name="runAction">The run action.</param>
		/// <param name="shortCut">Short cut.</param>
		/// <returns>The added button.</returns>
		public EvmeVioActionBarButton AddAction(string text, Image icon, Action runAction, Keys shortCut)
		{
			// Position and colour both come from the current control count, so buttons stack in
			// the order they are added. Removing a single button leaves a gap.
			var actionBarButton = new EvmeVioActionBarButton
			                      	{
										  Icon = this.AutoScaleImage(icon, AutoScaleDimensions), 
										  RunAction = runAction, 
			                      		  Graduation = (ColorGraduations) (100 - Math.Min(Controls.Count, 6)*15),
                                          Top = DisplayStyle == ActionBarDisplayStyle.Vertical ? Controls.Count * this.AutoScaleHeight(ButtonSize, AutoScaleDimensions) : 0,
                                          Left = DisplayStyle == ActionBarDisplayStyle.Horizontal ? Controls.Count * this.AutoScaleWidth(ButtonSize, AutoScaleDimensions) : 0,
                                          Width = this.AutoScaleWidth(ButtonSize, AutoScaleDimensions),
										  Height = this.AutoScaleHeight(ButtonSize, AutoScaleDimensions),
			                      		  Anchor = AnchorStyles.Left | AnchorStyles.Top,
			                      		  GlobalShortCut = shortCut
			                      	};

			// The shortcut is shown in brackets only when there is one. The key name is localised
			// through the "Key_" prefix.
			_toolTip.SetToolTip(actionBarButton, (int) shortCut == 0 ? text : string.Format("{0} [{1}]", text, Tools.GetLocalizedSystemString(shortCut.ToString(), "Key_")));
			Controls.Add(actionBarButton);
			return actionBarButton;
		}

		/// <summary>
		/// Adds an action.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="icon">The icon.</param>
		/// <param name="runAction">The run action.</param>
		/// <returns>The added button.</returns>
		public EvmeVioActionBarButton AddAction(string text, Image icon, Action runAction)
		{
			// Keys.None means no shortcut, so the tooltip shows only the text.
			return AddAction(text, icon, runAction, Keys.None);
		}

		#region Component Designer generated code

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			_toolTip = new System.Windows.Forms.ToolTip(components);
			this.SuspendLayout();
			// 
			// EvmeVioActionBar
			// 
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private ToolTip _toolTip;
	}
}
