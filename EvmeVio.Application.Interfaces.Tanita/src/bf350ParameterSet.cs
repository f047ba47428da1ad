/*
 * Gives the BF350 protocol a concrete parameter set. ParameterSetFactory creates it from customer
 * values, and the constructor passes every value to the base constructor and also assigns each one
 * to its inherited property.
 */
namespace EvmeVio.Application.Interfaces.Tanita
{
    public class bf350ParameterSet : BodyFatParameterSet
    {
        public bf350ParameterSet(int mode, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double size, int age, double taraValue, int targetPercentage, bool weightOnly)
            : base(mode, gender, bodytype, size, age, taraValue, targetPercentage, weightOnly)
        {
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
