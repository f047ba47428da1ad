/*
 * Declares the contract for an EasyTorque measurement device. It exposes the current measure
 * status and calibration calls. It also offers two ways to build EasyTorqueDataSet arrays: from a
 * recorded test with images, sensor setting and property preset, or from a single maximum value of
 * a norm value side type.
 */
using EvmeVio.Application.Interfaces.EasyTorque.Configuration;
using EvmeVio.Application.Interfaces.EasyTorque.Measurement;
using System.Drawing;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.EasyTorque
{
  public interface IEasyTorque
  {
    Measure.Status CurrentState
    {
      get;
    }

    void PrepareCalibration();

    void StartMeasuring();

    CalibrationData EndCalibration();

    EasyTorqueDataSet[] CreateMeasurement(string moduleId, string measurementId, string name, Image testImage,
      bool singleSided, EasyCheckSensorConfig sensorSetting, double weight, TonusWorkoutStatus trainingslevel,
      Customer customer, TonusDeviceTypeEnum deviceType, PropertyConfiguration propertyPreset, Image propertyImage);

    EasyTorqueDataSet[] CreateMeasurementFromValue(string moduleId, string measurementId,
      NormvalueMeasureType type, double max, double weight, TonusWorkoutStatus trainingslevel, Customer customer);
  }

  /// <summary>
  /// Sensor setting passed to CreateMeasurement, with LR, L and R as its only values.
  /// </summary>
  public enum EasyCheckSensorConfig
  {
      LR,
      L,
      R
  }
}
