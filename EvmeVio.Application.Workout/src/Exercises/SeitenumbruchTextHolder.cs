/*
 * Page-break element for the exercise preview that carries no data: its text is fixed and excluded
 * from XML, so ToXml writes only an empty root element.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Workout.Exercises
{
    [XmlRoot("Seitenumbruch")]
    public class SeitenumbruchTextHolder : TextHolder, IXmlConvertable
    {
        private static XmlSerializer _serializer = new XmlSerializer(typeof(SeitenumbruchTextHolder));

        #region IXmlConvertable Members

        public string ToXml(Dictionary<string, Image> images)
        {
            using (var writer = new StringWriter())
            {
                _serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public void FromXml(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                // The XML is parsed, so malformed input throws, but the result is discarded
                // because there is nothing to copy.
                _serializer.Deserialize(reader);
            }
        }

        public Type GetDataType()
        {
            return typeof (SeitenumbruchTextHolder);
        }

        #endregion

        [XmlIgnore]
        public override string Text
        {
            get { return "Seitenumbruch"; }

            // Assignments are ignored so the text always stays fixed.
            set { }
        }
    }
}
