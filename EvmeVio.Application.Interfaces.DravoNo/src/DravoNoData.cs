using System;
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.DravoNo
{
    /// <summary>
    /// represents a mobeofitData data
    /// </summary>
    [XmlRoot("DataCompressor")]
    public class DravoNoData
    {
        /// <summary>
        /// One shared serializer for the DataCompressor root, reused on every read.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(DravoNoData));

        /// <summary>
        /// get the measurement
        /// </summary>
        /// <param name="stream">a stream</param>
        /// <returns></returns>
        public static DravoNoData FromStream(Stream stream) { return (DravoNoData)Serializer.Deserialize(stream); }

        /// <summary>
        /// the date/time oft main meassure stop
        /// </summary>
        [XmlAttribute("DateOfMeasurement")]
        public DateTime DateOfMeasurement;
      
        
        /// <summary>
        /// the id of the costumer from an other system
        /// </summary>
        [XmlAttribute("ForeignCustomerID")]
        public string ForeignCustomerId;

        /// <summary>
        /// name of the foreign system
        /// </summary>
        [XmlAttribute("ForeignSystemName")]
        public string ForeignSystemName;

        /// <summary>
        /// tells about the harmony
        /// </summary>
        [XmlAttribute("HarmonyIsValid")]
        public bool HarmonyIsValid;

        /// <summary>
        /// harmony score
        /// </summary>
        [XmlAttribute("HarmonyScore")]
        public double HarmonyScore;

        /// <summary>
        /// lists of the mesurement
        /// </summary>
        [XmlArray("DetailedItemList")]
        [XmlArrayItem("DetailMeasurementResultItem")]
        public SellazoMeasureResultItem[] MeasureResultItems = null;

        /// <summary>
        /// a sub score
        /// </summary>
        [XmlAttribute("RoMAllOverScore")]
        public double RoMAllOverScore;
   

        /// <summary>
        /// another sub score
        /// </summary>
        [XmlAttribute("SymmetryAllOverScore")]
        public double SymmetryAllOverScore;


        /// <summary>
        /// calculated core over all
        /// </summary>
        [XmlAttribute("TotalScore")]
        public double TotalScore;
    }

    /// <summary>
    /// One muscle result with left and right values. The skip flags say whether each side was
    /// measured.
    /// </summary>
    public class SellazoMeasureResultItem
    {
        /// <summary>
        /// tells if left item was measured
        /// </summary>
        [XmlElement("IsLeftSkipped")]
        public bool IsLeftSkipped;

        /// <summary>
        /// tells if right item was measured
        /// </summary>
        [XmlElement("IsRightSkipped")]
        public bool IsRightSkipped;

        /// <summary>
        /// switch between left and right value
        /// </summary>
        [XmlElement("IsSwitched")]
        public bool IsSwitched;

        /// <summary>
        /// name of the muscle group
        /// </summary>
        [XmlElement("MuscleName")]
        public string MuscleName;

        /// <summary>
        /// The same muscle name in a translated form, as supplied by the result file.
        /// </summary>
        [XmlElement("MuscleNameTranslation")]
        public string MuscleNameTranslation;

        /// <summary>
        /// reference value bad
        /// </summary>
        [XmlAttribute("RefValueBad")]
        public int RefValueBad;


        /// <summary>
        /// reference value fair
        /// </summary>
        [XmlAttribute("RefValueFair")]
        public int RefValueFair;

        /// <summary>
        /// referencevalue gut
        /// </summary>
        [XmlAttribute("RefValueGood")]
        public int RefValueGood;


        /// <summary>
        /// referencevalue poor
        /// </summary>
        [XmlAttribute("RefValuePoor")]
        public int RefValuePoor;

        /// <summary>
        /// degree of resuly left
        /// </summary>
        [XmlElement("ResultDegreeLeft")]
        public int ResultDegreeLeft;

        /// <summary>
        /// degree of result right
        /// </summary>
        [XmlElement("ResultDegreeRight")]
        public int ResultDegreeRight;

        /// <summary>
        /// index result left
        /// </summary>
        [XmlElement("ResultIndexLeft")]
        public double ResultIndexLeft;

        /// <summary>
        /// index result right
        /// </summary>
        [XmlElement("ResultIndexRight")]
        public double ResultIndexRight;

        /// <summary>
        /// score of the result
        /// </summary>
        [XmlElement("ResultScore")]
        public double ResultScore;


        /// <summary>
        /// The range-of-motion part of the result score for this item.
        /// </summary>
        [XmlElement("RoMScore")]
        public double RoMScore;


        /// <summary>
        /// The C# name is spelled correctly, but the XML element keeps the spelling SymmertyScore,
        /// so it must match the file as written.
        /// </summary>
        [XmlElement("SymmertyScore")]
        public double SymmetryScore;
    }
}
