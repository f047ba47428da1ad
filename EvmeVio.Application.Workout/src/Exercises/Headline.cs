/*
 * Headline text element for the exercise preview that serializes itself to and from XML with a
 * text and a color. The color is kept as a Color and reaches XML only as an HTML color string, and
 * FromXml copies text and color from a freshly deserialized instance into this one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace EvmeVio.Application.Workout.Exercises
{
    /// <summary>
    ///     Serializable Headline element for exercise preview
    /// </summary>
    [XmlRoot("Headline")]
    public class Headline : TextHolder, IXmlConvertable
    {
        private Color _color = Color.Black;
        /// <summary>
        /// New headlines start with a localized default text until a constructor or the setter
        /// replaces it.
        /// </summary>
        private string _text = Localization.Application.Workout_HeadLineElementDefault;

        public Headline()
        {
        }

        public Headline(Color color)
        {
            _color = color;
        }

        public Headline(string text, Color color)
        {
            _text = text;
            _color = color;
        }

        #region acessors

        [XmlElement("text")]
        public override string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        [XmlAttribute("color")]
        public string HtmlColor
        {
            // ColorTranslator writes known colors by name and others as hex, e.g. Color.Black
            // gives "Black" and RGB 255,0,0 gives "#FF0000"; reading accepts both forms.
            get { return ColorTranslator.ToHtml(_color); }
            set { _color = ColorTranslator.FromHtml(value); }
        }

        [XmlIgnore]
        public Color Color
        {
            get { return _color; }
        }

        #endregion

        #region IXmlConvertable

        private static XmlSerializer _serializer = new XmlSerializer(typeof(Headline));

        #region IXmlConvertable Members

        /// <summary>
        /// The images argument is not used; only this element is written.
        /// </summary>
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
                Headline headline = _serializer.Deserialize(reader) as Headline;
                // If the XML yields no Headline, this instance keeps its current text and color.
                if (headline != null)
                {
                    _text = headline._text;
                    _color = headline._color;
                }
            }
        }

        public Type GetDataType()
        {
            return typeof(Headline);
        }

        #endregion

        #endregion
    }
}
