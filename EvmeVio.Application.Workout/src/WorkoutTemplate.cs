using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;

namespace EvmeVio.Application.Workout
{
    /// <summary>
    /// Serializable object for storing workout templates.
    /// </summary>
    [XmlRoot("WorkoutTemplate")]
    public class WorkoutTemplate:AbtractWorkoutDB
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public WorkoutTemplate ()
        {}

        /// <summary>
        /// Serializer object for this object
        /// </summary>
        private static XmlSerializer _serializer=new XmlSerializer(typeof(WorkoutTemplate));

        /// <summary>
        /// Array of trainingsloops
        /// </summary>
        [XmlArray("Blocks")]
        [XmlArrayItem("Block")]
        public TemplateBlock[] Blocks=new TemplateBlock[0];

        /// <summary>
        /// Array of trainings durations for different set types
        /// </summary>
        [XmlArray("Trainingsaufteilung")]
        [XmlArrayItem("Set")]
        public TrainingsaufteilungDB[] Trainingsaufteilung;

        /// <summary>
        /// Level Parameters
        /// </summary>
        [XmlElement ("Trainingslevel")]
        public TrainingslevelParamSet Trainingslevel;

        /// <summary>
        /// Number of tabataas or circles
        /// </summary>
        [XmlElement ("NumberOfTabatasOrCircles")]
        public int NumberOfTabatasOrCircles=-1;

        /// <summary>
        /// Name of the template
        /// </summary>
        [XmlElement("Name")]
        public string Name=string.Empty;

        /// <summary>
        /// Type of the associated workout plan
        /// </summary>
        [XmlElement("WorkoutType")]
        public TrainingplanType WorkoutType;

        /// <summary>
        /// Stored verbatim; its format is not checked here.
        /// </summary>
        [XmlElement("RecurrenceRule")]
        public string RecurrenceRule;

        [XmlElement("StartDate")]
        public DateTime StartDate;

        [XmlElement("EndDate")]
        public DateTime EndDate;

        /// <summary>
        /// Serializes this object as an XML string
        /// </summary>
        /// <returns>An XML string</returns>
        public string ToXml()
        {
            // StringWriter reports UTF-16, so the XML declaration in the returned string says
            // utf-16.
            using (StringWriter sw=new StringWriter())
            {
                _serializer.Serialize(sw,this);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Deserializes this object from an XML string
        /// </summary>
        /// <param name="xml">An XML string that represents this object.</param>
        /// <returns>A deserialized object from the XML string.</returns>
        public static WorkoutTemplate FromXml(string xml)
        {
            // With REST logging on, the raw XML goes to the debug output before parsing.
            if(EvmeVioApplication.Instance.RESTLogging)
                ApplicationHelperTools.SvensDebugs(xml);
            using (StringReader sr=new StringReader(xml))
            {
                // Malformed XML throws from Deserialize; the "as" cast cannot yield null here
                // because the serializer is built for WorkoutTemplate.
                return _serializer.Deserialize(sr) as WorkoutTemplate;
            }
        }

        /// <summary>
        /// Writes the serialized object to a stream.
        /// </summary>
        /// <param name="s">A <see cref="System.IO.Stream"/> object.</param>
        public void WriteToStream(Stream s)
        {
            // The stream is neither flushed nor closed; the caller owns it.
            _serializer.Serialize(s, this);
        }
    }

    [Serializable]
    public class TemplateBlock
    {
        /// <summary>
        /// Defaults to the "default" attribute template when the attribute is absent.
        /// </summary>
        [XmlAttribute("AttributeTemplate")]
        public string AttributeTemplate = "default";

        [XmlElement("Content")]
        public WorkoutContentDBObject[] Content;
    }
}
