/*
 * Maps the embedded MeasurementConfiguration.xml resource onto objects with XmlSerializer. The
 * root holds measurement entries, each with app and arm factors, an id and norm entries keyed by
 * gender and type. Both lookups return the first match via FirstOrDefault, or null.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.EasyTorque.Measurement
{
	[XmlRoot("easytorque")]
	public class MeasurementConfigurationRoot
	{
		/// <summary>
		/// Starts with an empty array, so a root created here, with no entries, answers lookups
		/// with null.
		/// </summary>
		public MeasurementConfigurationRoot()
		{
			Measurements = new MeasurementConfiguration[0];
		}

		/// <summary>
		/// Gets the measurement configuration (armfactor, norms, etc)
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public MeasurementConfiguration GetMeasurementConfiguration(string id)
		{
			return Measurements.FirstOrDefault(config => config.Id == id);
		}

		/// <summary>
		/// Loads the configuration out of the XML (MeasurementConfiguration.xml)
		/// </summary>
		/// <returns></returns>
		public static MeasurementConfigurationRoot GetConfiguration()
		{
			var ser = new XmlSerializer(typeof (MeasurementConfigurationRoot));
			// The resource name is resolved within the namespace of MeasurementConfigurationRoot,
			// so the XML must be embedded under that namespace.
			using (var stream = typeof (MeasurementConfigurationRoot).Assembly.GetManifestResourceStream(typeof(MeasurementConfigurationRoot), "MeasurementConfiguration.xml"))
			{
				return ser.Deserialize(stream) as MeasurementConfigurationRoot;
			}
		}

		/// <summary>
		/// Measurements
		/// </summary>
		[XmlElement("measurement")]
		public MeasurementConfiguration[] Measurements;
	}

	public class MeasurementConfiguration
	{
		[XmlAttribute("appfactor")]
		public double AppFactor;

		[XmlAttribute("armfactor")]
		public double ArmFactor;

		[XmlAttribute("id")]
		public string Id;

		/// <summary>
		/// Die Normwerte zu einer Messung
		/// </summary>
		[XmlElement("norm")]
		public NormvalueConfiguration[] NormValues = new NormvalueConfiguration[0];

		public NormvalueConfiguration GetNormConfig(NormvalueMeasureType type, NormvalueGender gender)
		{
			return NormValues.FirstOrDefault(config => config.Gender == gender && type == config.Type);
		}
	}

	public class NormvalueConfiguration
	{
		/// <summary>
		/// When the type attribute is absent, Type stays Both.
		/// </summary>
		[XmlAttribute("type")]
		public NormvalueMeasureType Type = NormvalueMeasureType.Both;

		[XmlAttribute("gender")]
		public NormvalueGender Gender;

		[XmlAttribute("weightfactor")]
		public double WeightFactor;
	}
}
