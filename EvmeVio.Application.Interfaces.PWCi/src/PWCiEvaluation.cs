/*
 * Holds the evaluation values in an XML shape with root PWCiEvaluation. Its element names match
 * PWCiExternalEvaluationResult, which uses the root PWCEvaluation instead.
 */
using System;
using System.Xml.Serialization;

namespace EvmeVio.Application.Interfaces.PWCi
{
    [XmlRoot("PWCiEvaluation")]
    public class PWCiEvaluation
    {

        /// <summary>
        /// There is no initializer, so a missing element leaves Handicap at 0, which is no
        /// FFHandicap member, rather than at Undefined.
        /// </summary>
        [XmlElement("handicap")]
        public Enums.FFHandicap Handicap;

        /// <summary>
        /// -1 marks a value the XML did not provide.
        /// </summary>
        [XmlElement("evaluation")]
        public Int32 Evaluation = -1;

        [XmlElement("trainPulseBicycle")]
        public Int32 TrainPulseBicycle = -1;

        [XmlElement("trainPulseFatBurnerBicycle")]
        public Int32 TrainPulseFatBurnerBicycle = -1;

        [XmlElement("trainPulseRowingMachine")]
        public Int32 TrainPulseRowingMachine = -1;

        [XmlElement("trainPulseFatBurnerRowingMachine")]
        public Int32 TrainPulseFatBurnerRowingMachine = -1;

        [XmlElement("trainPulseFullBodyMovement")]
        public Int32 TrainPulseFullBodyMovement = -1;

        [XmlElement("trainPulseFatBurnerFullBodyMovement")]
        public Int32 TrainPulseFatBurnerFullBodyMovement = -1;

        [XmlElement("trainPulseRecom")]
        public Int32 TrainPulseRecom = -1;

        [XmlElement("trainPulseUpperbody")]
        public Int32 TrainPulseUpperBodyErgometer = -1;
    }
}
