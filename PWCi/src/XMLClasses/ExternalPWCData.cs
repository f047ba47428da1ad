/*
 * XML shapes for the PWC input and the evaluation output. A field keeps its initial -1 or
 * Undefined when its element is missing, and Gender falls back to Male, its zero value.
 */
using System.Xml.Serialization;

namespace PWCi.XMLClasses
{
    [XmlRoot("PWCData")]
    public class ExternalPWCData
    {
        /// <summary>
        /// XmlSerializer needs this constructor; the field initializers still run and set the -1
        /// defaults.
        /// </summary>
        public ExternalPWCData()
        {

        }

        [XmlElement("gender")]
        public Enums.GenderType Gender;

        [XmlElement("powerPerKG")]
        public double PowerPerKG = -1;

        [XmlElement("trainlevel")]
        public Enums.Trainlevels Trainlevels = Enums.Trainlevels.Undefined;

        [XmlElement("neutralHeartRate")]
        public double NeutralHeartRate = -1;

        [XmlElement("weight")] 
        public double Weight = -1;

        [XmlElement("age")]
        public int Age=-1;
    }

    /// <summary>
    /// Root element written by CreateExternalXml; every field starts at -1, the no-result value.
    /// </summary>
    [XmlRoot("PWCEvaluation")]
    public class ExternalPWCEvaluationResult
    {
        public ExternalPWCEvaluationResult()
        {
        }

        /// <summary>
        /// Each fat-burner pulse is its base pulse minus 10, so 132 gives 122 and the -1 fallback
        /// gives -11. The Recom and upper-body values have no fat-burner field.
        /// </summary>
        public ExternalPWCEvaluationResult(int evaluation, int trainPulseBike, int trainPulseRowingMachine, int trainPulseFullBodyMovement, int trainPulseRecom, int trainPulseUpperBodyErgometer)
        {
            Evaluation = evaluation;
            TrainPulseBicycle = trainPulseBike;
            TrainPulseFatBurnerBicycle = trainPulseBike - 10;
            TrainPulseFullBodyMovement = trainPulseFullBodyMovement;
            TrainPulseFatBurnerFullBodyMovement = trainPulseFullBodyMovement - 10;
            TrainPulseRowingMachine = trainPulseRowingMachine;
            TrainPulseFatBurnerRowingMachine = trainPulseRowingMachine - 10;
            TrainPulseRecom = trainPulseRecom;
            TrainPulseUpperBodyErgometer = trainPulseUpperBodyErgometer;
        }

        [XmlElement("evaluation")]
        public int Evaluation = -1;

        [XmlElement("trainPulseBicycle")]
        public int TrainPulseBicycle = -1;

        [XmlElement("trainPulseFatBurnerBicycle")]
        public int TrainPulseFatBurnerBicycle = -1;

        [XmlElement("trainPulseRowingMachine")]
        public int TrainPulseRowingMachine = -1;

        [XmlElement("trainPulseFatBurnerRowingMachine")]
        public int TrainPulseFatBurnerRowingMachine = -1;

        [XmlElement("trainPulseFullBodyMovement")]
        public int TrainPulseFullBodyMovement = -1;

        [XmlElement("trainPulseFatBurnerFullBodyMovement")]
        public int TrainPulseFatBurnerFullBodyMovement = -1;

        [XmlElement("trainPulseRecom")]
        public int TrainPulseRecom = -1;

        [XmlElement("trainPulseUpperbody")]
        public int TrainPulseUpperBodyErgometer = -1;
    }
}
