/*
 * Builds the parameter set for the MC-780MA by handing all eight arguments to the
 * BodyFatParameterSet constructor, then assigning each one again to its inherited member.
 */
namespace EvmeVio.Application.Interfaces.Tanita
{
    /// <summary>
    /// Die Parameterklasse für die MC-780MA
    /// </summary>
    public class MC780MAParameterSet : BodyFatParameterSet
    {
        public MC780MAParameterSet(int mode, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double size, int age, double taraValue, int targetPercentage, bool weightOnly)
            : base (mode, gender, bodytype, size, age, taraValue, targetPercentage, weightOnly) 
        {
            // These assignments run after the base constructor has finished, so if it stored a
            // changed value in any of these members, the raw argument replaces it here.
            this.Mode = mode;
            this.Gender = gender;
            this.Bodytype = bodytype;
            this.Size = size;
            this.Age = age;
            this.TaraValue = taraValue;
            this.TargetPercentage = targetPercentage;
            this.WeightOnly = weightOnly;
        }
    }
}
