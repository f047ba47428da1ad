/*
 * Holds one text value and turns it into XML and back through a single XmlSerializer shared by
 * every instance. ToXml writes the whole object into a string, with Text as a "text" element.
 * FromXml parses such a string into a temporary instance and copies only its Text into this one.
 */
namespace EvmeVio.Application.Workout.Exercises
{
    using EvmeVio.Localization;

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Xml.Serialization;

    [XmlRoot("DescriptionText")]
    public class DescriptionText : TextHolder, IXmlConvertable
    {
        /// <summary>
        /// Starts from a text taken from the localization resources, so an instance built without
        /// text still shows something.
        /// </summary>
        private string _text = Application.Workout_TextElementDefault;

        public DescriptionText()
        {
        }

        public DescriptionText(string text)
        {
            this.Text = text;
        }

        [XmlElement("text")]
        public override string Text
        {
            get
            {
                return this._text;
            }

            set
            {
                this._text = value;
            }
        }

        public string ToXml(Dictionary<string, Image> images)
        {
            using (var sw = new StringWriter())
            {
                _serializer.Serialize(sw, this);
                return sw.ToString();
            }
        }

        public void FromXml(string xml)
        {
            var sr = new StringReader(xml);

            try
            {
                var description = _serializer.Deserialize(sr) as DescriptionText;

                // When the parsed result is not a DescriptionText, the current Text is kept
                // unchanged.
                if (description != null)
                {
                    this.Text = description.Text;
                }
            }
            finally
            {
                sr?.Dispose();
            }
        }

        public Type GetDataType()
        {
            return typeof(DescriptionText);
        }

        /// <summary>
        /// Static, so every call to ToXml and FromXml reuses one serializer instead of building a
        /// new one each time.
        /// </summary>
        private static XmlSerializer _serializer = new XmlSerializer(typeof(DescriptionText));
    }
}
