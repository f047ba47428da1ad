/*
 * Builds a body-fat parameter set from the caller's mode, body data, taraValue, target percentage
 * and weight-only flag, handing them to the base constructor and then setting the properties.
 */
namespace EvmeVio.Application.Interfaces.Tanita
{
    public class MC580MAParameterSet : BodyFatParameterSet
    {
        public MC580MAParameterSet(int mode, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double size, int age, double taraValue, int targetPercentage, bool weightOnly)
            : base(mode, gender, bodytype, size, age, taraValue, targetPercentage, weightOnly)
        {
            // These assignments run after the base constructor, so the properties end up holding
            // these argument values whatever the base stored.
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
