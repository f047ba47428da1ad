
/*
 * Holds the inputs for one scale measurement in public fields filled by the constructor. These are
 * tara weight, gender, body type, size, age, target percentage, mode and the weight-only flag. The
 * protocol's StartMeasurement reads all of them except Mode.
 */
namespace EvmeVio.Application.Interfaces.Tanita
{
    public class BodyFatParameterSet
    {
        public int Age;

        public TanitaBodytype Bodytype;

        public TanitaController.TanitaGender Gender;

        public int Mode;

        public double Size;

        public double TaraValue;

        public int TargetPercentage;

        public bool WeightOnly;

        public BodyFatParameterSet(int mode, TanitaController.TanitaGender gender, TanitaBodytype bodytype,
                                   double size, int age, double taraValue, int targetPercentage, bool weightOnly)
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
