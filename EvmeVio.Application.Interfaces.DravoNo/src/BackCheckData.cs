using System;
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.DravoNo
{
    /// <summary>
    /// represents a backcheckData
    /// </summary>
    [XmlRoot("BackCheckCheckUp")]
    public class BackCheckData
    {
        /// <summary>
        /// One serializer instance is built once per type and reused, because constructing an
        /// XmlSerializer generates code and is costly.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(BackCheckData));

        /// <summary>
        /// get the measurement
        /// </summary>
        /// <param name="stream">a stream</param>
        /// <returns></returns>
        public static BackCheckData FromStream(Stream stream) { return (BackCheckData)Serializer.Deserialize(stream); }

        /// <summary>
        /// the date/time oft main meassure stop
        /// </summary>
        [XmlElement("DateTimeOfMeasurement")]
        public DateTime DateOfMeasurement;

        /// <summary>
        /// the height of the person
        /// </summary>
        [XmlElement("PersonHeight")]
        public double PersonHeight;

        /// <summary>
        /// the weight of the Person
        /// </summary>
        [XmlElement("PersonWeight")]
        public double PersonWeight;

        /// <summary>
        /// the score of the complete test
        /// </summary>
        [XmlElement("BackCheckScore")]
        public double BackCheckScore;

        /// <summary>
        /// the muscle groups
        /// </summary>
        [XmlArray("Areas")]
        [XmlArrayItem("Area")]
        public BackCheckArea[] Areas;

    }

    /// <summary>
    /// One region of the body as reported in the result file, holding its own score and the
    /// measurement groups that belong to it.
    /// </summary>
    public class BackCheckArea
    {
        /// <summary>
        /// name of the area (region)
        /// </summary>
        [XmlElement("RegionName")]
        public string RegionName;

        /// <summary>
        /// name of the muscle group
        /// </summary>
        [XmlElement("Name")]
        public string Name;

        /// <summary>
        /// the ID of the muscle group
        /// </summary>
        [XmlElement("ID")]
        public int Id;

        /// <summary>
        /// the score of the group
        /// </summary>
        [XmlElement("AreaScore")]
        public double AreaScore;

        /// <summary>
        /// the measurements of the target group
        /// </summary>
        [XmlArray("MeasurementGroups")]
        [XmlArrayItem("MeasurementGroup")]
        public BackCheckMeasurementGroup[] MeasurementGroups;
    }

    /// <summary>
    /// A group of measurements inside an area, with a group score and the force relation values for
    /// the group.
    /// </summary>
    public class BackCheckMeasurementGroup
    {
        /// <summary>
        /// name of the muscle group
        /// </summary>
        [XmlElement("Name")]
        public string Name;

        /// <summary>
        /// the ID of the muscle group
        /// </summary>
        [XmlElement("ID")]
        public int Id;

        /// <summary>
        /// the score of the group
        /// </summary>
        [XmlElement("GroupScore")]
        public double GroupScore;

        /// <summary>
        /// score of the force group
        /// </summary>
        [XmlElement("ForceRelationScore")]
        public double ForceRelationScore;

        /// <summary>
        /// the ratio of value indicators
        /// </summary>
        [XmlElement("ForceRelation")]
        public double ForceRelation;

        /// <summary>
        /// recommendation for not valid forcerelations
        /// </summary>
        [XmlElement("ForceRelationRecommendation")]
        public double ForceRelationRecommendation;

        /// <summary>
        /// the measurements of the target group
        /// </summary>
        [XmlArray("Measurements")]
        [XmlArrayItem("Measurement")]
        public BackCheckMeasureData[] Measurements;

    }

    /// <summary>
    /// A single measurement inside a group, read from a Measurement element of the result file.
    /// </summary>
    public class BackCheckMeasureData
    {
        /// <summary>
        /// the name of the measurement
        /// </summary>
        [XmlElement("Name")]
        public string Name;

        /// <summary>
        /// the ID of the measurement
        /// </summary>        
        [XmlElement("ID")]
        public int Id;

        /// <summary>
        /// the score of the measurement
        /// </summary>
        [XmlElement("MeasurementScore")]
        public double MeasurementScore;

        /// <summary>
        /// the index value of the measurement
        /// </summary>
        [XmlElement("ForceValue")]
        public double ForceValue;

        /// <summary>
        ///  the recommendation of the measurement if contraindications are valid
        /// </summary>
        [XmlElement("ForceRecommendation")]
        public double ForceRecommendation;
    }
}
