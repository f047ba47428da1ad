/*
 * Reads the evaluator's result file into handicap, evaluation and training pulse values. FromXml
 * logs and returns null when the file is missing or malformed, and numbers absent from the XML
 * stay at -1.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace EvmeVio.Application.Interfaces.PWCi
{
    [XmlRoot("PWCEvaluation")]
    public class PWCiExternalEvaluationResult
    {
        private static XmlSerializer _serializer =
            new XmlSerializer(typeof (PWCiExternalEvaluationResult));

        /// <summary>
        /// Left at 0 when the element is missing, a number outside FFHandicap rather than
        /// Undefined. The text must be a member name such as Handicap7 or Anwaerter.
        /// </summary>
        [XmlElement("handicap")]
        public Enums.FFHandicap Handicap;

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

        /// <summary>
        /// The element is named trainPulseUpperbody although the field name differs, and the XML
        /// must use the element name.
        /// </summary>
        [XmlElement("trainPulseUpperbody")]
        public Int32 TrainPulseUpperBodyErgometer = -1;

        public static PWCiExternalEvaluationResult FromXml(string externalPWCEvalFile)
        {
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(externalPWCEvalFile);
                return (PWCiExternalEvaluationResult)_serializer.Deserialize(sr);
            }
            catch(Exception e)
            {
                PWCiController.LogError("PWCi: Error reading externalPWCEvaluation file " + externalPWCEvalFile + "\r\n" + e + "\r\n" + e.InnerException);
            }
            finally
            {
                if(sr != null)
                {
                    // Closing here also covers the early return from inside the try.
                    sr.Close();
                }
            }
            return null;
        }
    }
}
