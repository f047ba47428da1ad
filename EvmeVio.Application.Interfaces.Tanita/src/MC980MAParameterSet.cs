/*
 * Builds a body-fat parameter set for one measurement: the constructor hands all eight arguments
 * to the BodyFatParameterSet constructor, then assigns each one again to the same-named property,
 * so those properties hold exactly the arguments once construction returns.
 */
using System;

namespace EvmeVio.Application.Interfaces.Tanita
{
  public class MC980MAParameterSet : BodyFatParameterSet
  {
    // ********************************************************************
    // Construction.
    // ********************************************************************
    public MC980MAParameterSet( int mode, TanitaController.TanitaGender gender, TanitaBodytype bodytype, double size,
      int age, double taraValue, int targetPercentage, Boolean weightOnly)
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
