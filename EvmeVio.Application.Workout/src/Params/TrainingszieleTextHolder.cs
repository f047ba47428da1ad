/*
 * Holds a primary and a secondary workout-goal string under a fixed localized title, and
 * round-trips them through XML with one shared XmlSerializer. The property setters map null or
 * empty input to Common.None_, and XML deserialization goes through those setters, so FromXml
 * never copies an empty goal. The two-argument constructor writes the fields directly and keeps
 * whatever it is given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Localization;

namespace EvmeVio.Application.Workout.Params
{
    [XmlRoot("Trainingsziele")]
    public class TrainingszieleTextHolder : TextHolder, IXmlConvertable

    {
        #region fields

        private static XmlSerializer _serializer = new XmlSerializer(typeof(TrainingszieleTextHolder));
        private string _primaer = Common.None_;

        private string _sekundaer = Common.None_;

        #endregion fields

        #region constructors

        public TrainingszieleTextHolder()
        { }

        public TrainingszieleTextHolder(string primaer, string sekundaer)
        {
            _primaer = primaer;
            _sekundaer = sekundaer;
        }

        #endregion constructors

        #region properties

        [XmlIgnore]
        public override String Text
        {
            // The title is always the localized workout-goals text and assignments are discarded,
            // which is why it is excluded from XML.
            get => EvmeVio.Localization.Application.Workout_Goals;
            set { }
        }

        [XmlElement("primaer")]
        public string Primaer
        {
            get => _primaer;
            set
            {
                _primaer = value;
                if (_primaer == string.Empty || _primaer == null)
                    _primaer = Common.None_;
            }
        }

        [XmlElement("sekundaer")]
        public string Sekundaer
        {
            get => _sekundaer;
            set
            {
                _sekundaer = value;
                if (_sekundaer == string.Empty || _sekundaer == null)
                    _sekundaer = Common.None_;
            }
        }

        #endregion properties

        #region public methods

        /// <summary>
        /// The images dictionary is not used; the output is just the serialized primaer and
        /// sekundaer elements under the Trainingsziele root.
        /// </summary>
        public string ToXml(Dictionary<string, Image> images)
        {
            using (StringWriter writer = new StringWriter())
            {
                _serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public void FromXml(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                TrainingszieleTextHolder holder = _serializer.Deserialize(reader) as TrainingszieleTextHolder;
                // If the XML does not yield this type, both goals are left unchanged.
                if (holder != null)
                {
                    _sekundaer = holder.Sekundaer;
                    _primaer = holder.Primaer;
                }
            }
        }

        public Type GetDataType()
        {
            return typeof(TrainingszieleTextHolder);
        }

        #endregion public methods
    }
}
