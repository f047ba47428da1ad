/*
 * Maps an FMS sum score to a scale value through score ranges read from the module's XML
 * configuration, which also holds watcher settings. Configuration.FromXml deserializes a "module"
 * node into Configuration, and the calculator reads the result through Module.Configuration.
 */
using System.Xml;
using System.Xml.Serialization;
using WarningLevel = EvmeVio.GUI.Controls.BodyView.Warning.WarningLevel;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSSumScore
{
	public static class Calculator
	{
        /// <summary>
        /// Returns -1 for a sum of -1, for missing configuration, and when no range matches.
        /// </summary>
        public static int GetScaleValueFMSSumScore(int sum)
        {
            int retVal = -1;


		        if(sum == -1)
		        {
		            return -1;
		        }

                //check for null because of sample data
                if (Module.Configuration == null)
                {
                    return -1;
                }

                // The loop does not stop at a match, so when ranges overlap the last matching
                // entry in configuration order wins.
                foreach (Configuration.ScaleValueConfiguration value in Module.Configuration.ScaleValues)
		        {
		            // Min is inclusive and Max exclusive, and -1 leaves that side open; with min 5
		            // and max 15, a sum of 14 matches and 15 does not. An entry with both bounds
		            // -1 never matches.
		            if ((value.Min != -1 && sum >= value.Min && value.Max != -1 && sum < value.Max)
		                || (value.Min == -1 && value.Max != -1 && sum < value.Max)
		                || (value.Min != -1 && sum >= value.Min && value.Max == -1))
		            {
		                retVal = value.Value;
		            }
		        }

            return retVal;
        }
    }

    [XmlRoot("module")]
    public class Configuration
    {
        [XmlArray("scaleValues")]
        [XmlArrayItem("scaleValue")]
        public ScaleValueConfiguration[] ScaleValues = new ScaleValueConfiguration[0];

        [XmlElement("watcher")]
        public FMSWatcherConfiguration Watcher = new FMSWatcherConfiguration();

        public static Configuration FromXml(XmlNode node)
	{
	    XmlSerializer serializer = new XmlSerializer(typeof(Configuration));

	    return serializer.Deserialize(new XmlNodeReader(node)) as Configuration;
	}

        /// <summary>
        /// One "scaleValue" element: min, max, value and warningLevel come from attributes and the
        /// warning text from the element body.
        /// </summary>
        public class ScaleValueConfiguration
        {
            [XmlAttribute("warningLevel")]
            public WarningLevel WarningLevel;

            [XmlAttribute("min")]
            public double Min = -1;

            [XmlAttribute("max")]
            public double Max = -1;

            [XmlAttribute("value")]
            public int Value = -1;

            [XmlText]
            public string Warning = "";
        }
    }


    [XmlRoot("watcher")]
    public class FMSWatcherConfiguration
    {
        [XmlAttribute("observeChanges")]
        public bool ObserverChanges = false;

        [XmlArray("watchModules")]
        [XmlArrayItem("watchModule")]
        public string[] Modules = new string[0];
    }
}
