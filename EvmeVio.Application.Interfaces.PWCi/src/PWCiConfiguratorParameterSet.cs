/*
 * Carries the customer data sent to the external configurator, which ToXml serializes into the
 * customer info file. The root element is the class name because no XmlRoot is given. -1 or
 * Undefined marks a value that was not supplied.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace EvmeVio.Application.Interfaces.PWCi
{
  
    public class PWCiConfiguratorParameterSet
    {

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof (PWCiConfiguratorParameterSet));

        public enum Trainlevels
        {
            Undefined = -1,
            Untrained = 0,
            SomeTraining = 1,
            MediumTraining = 2,
            WellTrained = 3,
            ExtremelyTrained = 4
        }

        [XmlElement("gender")]
        public Enums.GenderType Gender;

        [XmlElement("weight")]
        public Double Weight = -1;

        [XmlElement("age")]
        public Int32 Age = -1;

        [XmlElement("trainlevel")]
        public Trainlevels Trainlevel = Trainlevels.Undefined;

        [XmlElement("neutralHeartRate")]
        public Int32 NeutralHeartRate = -1;

        [XmlElement("sizeCm")]
        public Int32 sizeCm = -1;

        /// <summary>
        /// Writes to a writer that the caller opens and closes.
        /// </summary>
        internal void ToXml(StreamWriter stream)
        {
            Serializer.Serialize(stream, this );
        }
    }
}
