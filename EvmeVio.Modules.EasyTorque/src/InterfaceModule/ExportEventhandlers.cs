using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Application.Interfaces.EasyTorque.Measurement;
using EvmeVio.Application.Interfaces.EasyTorque.Configuration;
using System.Drawing;

namespace EvmeVio.Modules.EasyTorque.InterfaceModule
{
    /// <summary>
    /// Receives a message to fill an MC with measured data supplied by the given data set.
    /// </summary>
    /// <param name="moduleId">The internal Id of the module.</param>
    /// <param name="measurementId">The internal Id of the measurement.</param>
    /// <param name="sideDescriptor">The side descriptor. Client must ensure this corresponds to the correct module.</param>
    /// <param name="data">The measured data.</param>
    public delegate void ReceiveFillDataHandler(string moduleId, string measurementId, string sideDescriptor, EasyTorqueDataSet data);
    /// <summary>
    /// Message to create a new measurement within the given module.
    /// </summary>
    /// <param name="moduleId">The internal Id of the module.</param>
    /// <param name="measurementId">The Id to be used to reference the measurement (in for example the call to fill the data).</param>
    /// <param name="name">The name under which the measurement should be displayed to the user.</param>
    /// <param name="testImage">The Image to be displayed for each MC in the list.</param>
    /// <param name="singleSided">Is false if the MC contains a right and a left side, true if it is only measured for one side.</param>
    /// <param name="sensorConfig">Describes the necessary sensor configuration to be shown during measurement.</param>
    /// <param name="propertyPreset">Describes property presets.</param>
    public delegate void CreateMeasurementHandler(string moduleId, string measurementId, string name, Image testImage, bool singleSided, 
        EasyCheckSensorConfig sensorConfig, PropertyConfiguration propertyPreset);
    /// <summary>
    /// Message to create a new measurement data orientation within the given measurement.
    /// </summary>
    /// <param name="moduleId">The internal Id of the module.</param>
    /// <param name="measurementId">The internal Id of the measurement.</param>
    /// <param name="name">The name or Id of the orientation. For example "left" or "Keine Bewegung" or "0".</param>
    /// <param name="type">The type of the measurement. A normvalue measurement should have exactly three such orientations, 
    /// one "-30°" (max. -30), one "0°" and one "+30°" (max. 30).</param>
    /// <param name="max">Defines the maximum value of this data range.</param>
    public delegate void CreateMeasurementDataHandler(string moduleId, string measurementId, string name, NormvalueMeasureType type, double max);
}
