
namespace EvmeVio.Application.Interfaces.Tanita
{
    /// <summary>
    /// Input parameter container class for setting up TanitaController.TanitaInterfaceProtocols to the measurement situation. 
    /// </summary>
    public class Mc980MAParameterSet : BodyFatParameterSet
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Mc980MAParameterSet" /> class.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="gender">The gender.</param>
        /// <param name="bodytype">The bodytype.</param>
        /// <param name="size">The size.</param>
        /// <param name="age">The age.</param>
        /// <param name="taraValue">The tara value.</param>
        /// <param name="targetPercentage">The target percentage.</param>
        /// <param name="weightOnly">If set to<c>true</c> [weight only].</param>
        public Mc980MAParameterSet(int mode, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double size, int age, double taraValue, int targetPercentage, bool weightOnly)
            : base(mode, gender, bodytype, size, age, taraValue, targetPercentage, weightOnly)
        {
            // The values are assigned again after the base constructor, so these property setters
            // run even if the base constructor already stored the values.
            Mode = mode;
            Gender = gender;
            Bodytype = bodytype;
            Size = size;
            Age = age;
            TaraValue = taraValue;
            TargetPercentage = targetPercentage;
            WeightOnly = weightOnly;
        }


    }
}
