/*
 * Shows modal dialogs that host the easy-mode selection controls and turns their outcome into enum
 * values, with any dialog result other than OK becoming NotSet.
 */
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.Aerolution.Controls
{
    internal static class AerolutionUI
    {
		#region Aerolution Modus
		/// <summary>
		/// With OkVisible false, the outcome depends on what the hosted control sets;
		/// queryControl.Result is read only when ShowDialog returns OK.
		/// </summary>
		internal static AerolutionChallengeLevel QueryChallengeLevel(Control parent)
		{
			var queryControl = new AerolutionChallengeLevelControl();
			var md = new EvmeVioDialog {
				Content = queryControl,
				OkVisible = false,
				Headline = GlobalizationManager.Instance.GetString(typeof (AerolutionChallengeLevelControl), "headline"),
				Height = 476,
				Width = 530
			};
			var result = md.ShowDialog(parent);
			if (result != DialogResult.OK)
			{
				return AerolutionChallengeLevel.NotSet;
			}
			else
			{
				return queryControl.Result;
			}
		}

		/// <summary>
		/// Follows the same steps for the device picker: a click on buttonRudern, for example,
		/// gives OK and Rudern, and any other result gives NotSet.
		/// </summary>
		internal static AerolutionDiscipline QueryDiscipline(Control parent)
		{
			var queryControl = new AerolutionEasyModeControl();
			var md = new EvmeVioDialog
			{
				Content = queryControl,
				OkVisible = false,
				Headline = GlobalizationManager.Instance.GetString(typeof(AerolutionEasyModeControl), "headline"),
				Height = 565,
				Width = 410
			};
			var result = md.ShowDialog(parent);
			if (result != DialogResult.OK)
			{
				return AerolutionDiscipline.NotSet;
			}
			else
			{
				return queryControl.Result;
			}
		}
		#endregion
	}
}
