/*
 * The two device kinds CreateMeasurement accepts as deviceType.
 */
namespace EvmeVio.Application.Interfaces.EasyTorque
{
  public enum TonusDeviceTypeEnum
  {
    EasyTorque,
    EasyCheck
  }
}
