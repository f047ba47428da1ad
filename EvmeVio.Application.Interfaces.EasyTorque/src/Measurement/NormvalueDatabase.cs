/*
 * Side and gender choices; CreateMeasurementFromValue takes the side type.
 */
namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
{
  public enum NormvalueMeasureType
  {
    Left,
    Both,
    Right
  }

  public enum NormvalueGender
  {
    Male,
    Female
  }
}
