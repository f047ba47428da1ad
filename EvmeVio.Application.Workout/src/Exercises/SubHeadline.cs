/*
 * Sub-headline text element for the exercise preview that serializes itself to and from XML with a
 * text and a color. It mirrors Headline but uses its own root element name and default text; the
 * color is kept as a Color and reaches XML only as an HTML color string, and FromXml copies text
 * and color from a freshly deserialized instance into this one.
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
    [XmlRoot("SubHeadline")]
    public class SubHeadline : TextHolder, IXmlConvertable
    {
        private Color _color = Color.Black;
        /// <summary>
        /// New sub-headlines start with a localized default text until a constructor or the setter
        /// replaces it.
        /// </summary>
        private string _text = Localization.Application.Workout_SubHeadlineElementDefault;

        public SubHeadline()
        {
        }

        public SubHeadline(Color color)
        {
            _color = color;
        }

        public SubHeadline(string text, Color color)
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
            // gives "Black" and RGB 0,0,255 gives "#0000FF"; reading accepts both forms.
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

        private static XmlSerializer _serializer = new XmlSerializer(typeof(SubHeadline));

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
                SubHeadline headline = _serializer.Deserialize(reader) as SubHeadline;
                // If the XML yields no SubHeadline, this instance keeps its current text and
                // color.
                if (headline != null)
                {
                    _text = headline._text;
                    _color = headline._color;
                }
            }
        }

        public Type GetDataType()
        {
            return typeof(SubHeadline);
        }

        #endregion

        #endregion
    }
}
