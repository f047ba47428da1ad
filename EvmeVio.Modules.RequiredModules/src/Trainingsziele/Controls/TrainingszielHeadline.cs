/*
 * Draws the header strip above the training goal rows. The designer part places two fixed labels.
 * The constructor makes the background transparent so the parent panel shows through, and replaces
 * both label texts with localized strings.
 */
using System.Windows.Forms;
using EvmeVio.Localization;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele.Controls
{
	public partial class TrainingszielHeadline : UserControl
	{
		#region Eigenschaften

		readonly TrainingszielConfig _config;

		#endregion

		#region Member

		protected bool _over = false;
		#endregion

		#region Konstruktor

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="TrainingszielHeadline"/>-Klasse.
		/// </summary>
		public TrainingszielHeadline()
		{
			InitializeComponent();
			BackColor = System.Drawing.Color.Transparent;
			labelOther.Text = EvmeVio.Localization.Application.SecondaryIndication;
			labelPrimary.Text = EvmeVio.Localization.Application.PrimaryIndication;
		}
		#endregion
	}
}
