/*
 * Holds one BMI range read from XML attributes: Value is the result for a BMI in [Min, Max), and
 * -1 leaves a bound open.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
    public class ScaleValueConfiguration
    {
        #region Fields

        [XmlAttribute("value")]
        public int Value = -1;

        [XmlAttribute("min")]
        public double Min = -1;

        [XmlAttribute("max")]
        public double Max = -1;

        #endregion
        }
}
