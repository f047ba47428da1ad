/*
 * Extends the shared anamnesis module with six question types, all registered under the
 * "Risikofaktoren" group, each pairing a dotted key with the question class that handles it.
 */
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using EvmeVio.Modules.Anamnesis.RiscAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.RiscAnamnesis
{
	public class Module : CommonAnamnesis.Module
	{
		/// <summary>
		/// The base module calls this with its registration delegate; each call's first argument
		/// groups entries and the second gives each type its own key.
		/// </summary>
		protected override void RegisterAdditionalServices(RegisterQuestionType registerQuestionType)
		{
			registerQuestionType("Risikofaktoren", "risikofaktoren.bewegung", typeof(Bewegung));
			registerQuestionType("Risikofaktoren", "risikofaktoren.raucher", typeof(Raucher));
			registerQuestionType("Risikofaktoren", "risikofaktoren.vorbelastung", typeof(Familienbelastung));
			registerQuestionType("Risikofaktoren", "risikofaktoren.diabetes", typeof(Diabetes));
			registerQuestionType("Risikofaktoren", "risikofaktoren.cholesterin", typeof(Cholesterin));
			registerQuestionType("Risikofaktoren", "risikofaktoren.frauen", typeof(Frauen));
		}
	}
}
