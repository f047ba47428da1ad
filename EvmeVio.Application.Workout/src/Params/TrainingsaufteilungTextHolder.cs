/*
 * Holds a training split as a list of per-set values, turns it into a pie chart image, and
 * converts itself to and from XML for printing. CreateParams flattens a param set into
 * XmlSerializerValues entries, and each entry resolves its localized name, colors and icon from
 * the set configuration. ToXml renders the chart and loads the icons into a shared image
 * dictionary keyed by this instance's image id, then serializes the whole object. FromXml reads
 * back only the parameter list. The image id gets a fresh GUID suffix per instance, so several
 * holders can put images into one dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Properties;
using EvmeVio.Localization;

namespace EvmeVio.Application.Workout.Params
{
    [XmlRoot("Trainingsaufteilung")]
    public class TrainingsaufteilungTextHolder : TextHolder, IXmlConvertable
    {
        #region fields

        [XmlElement("parameter")]
        public XmlSerializerValues[] Parameter { get; set; } = new XmlSerializerValues[0];

        /// <summary>
        /// Base id for the chart image; each constructor appends a new GUID, giving
        /// "trainingsaufteilung.grafik.&lt;guid&gt;", and readonly keeps it fixed afterwards.
        /// </summary>
        private readonly string _imageId = "trainingsaufteilung.grafik";

        #endregion fields

        #region constructors

        public TrainingsaufteilungTextHolder()
        {
            _imageId = _imageId + "." + Guid.NewGuid();
        }

        public TrainingsaufteilungTextHolder(TrainingsaufteilungParamSet aufteilung)
        {
            _imageId = _imageId + "." + Guid.NewGuid();
            CreateParams(aufteilung);
        }

        #endregion constructors

        #region properties

        [XmlAttribute("image")]
        public string ImageId
        {
            get => _imageId;
            // The setter ignores its value, so the id is written to XML but never read back; a
            // deserialized holder carries its own new GUID instead.
            set { }
        }

        [XmlIgnore]
        public override String Text
        {
            get => "Trainingsaufteilung";
            set { }
        }

        #endregion properties

        #region public methods

        /// <summary>
        /// Built once and shared by all instances for both ToXml and FromXml.
        /// </summary>
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(TrainingsaufteilungTextHolder));

        /// <summary>
        /// Leaves Parameter untouched when paramset is null; otherwise replaces it with one entry
        /// per non-null DB row, in the order ToTrainingsaufteilungDB yields them.
        /// </summary>
        public void CreateParams(TrainingsaufteilungParamSet paramset)
        {
            List<XmlSerializerValues> paramList = new List<XmlSerializerValues>();

            if (paramset == null)
                return;
            foreach (TrainingsaufteilungDB param in paramset.ToTrainingsaufteilungDB())
            {
                if (param != null)
                    paramList.Add(new XmlSerializerValues(param.SetId, param.Value));
            }
            Parameter = paramList.ToArray();
        }

        public Image RenderDiagram(int width, int height)
        {
            return RenderDiagram(width, height, 1.0f);
        }

        public Image RenderDiagram(int width, int height, float pensize)
        {
            Image image = null;

            if (Parameter != null)
            {
                List<DiagrammValue> values = new List<DiagrammValue>();
                double sum = 0.0;

                foreach (XmlSerializerValues value in Parameter)
                {
                    // Warm-up/cool-down and functional sets are not part of the pie. An entry with
                    // a value of -1 or without a drawing color is left out too; an entry lacks a
                    // drawing color when it was built without an application instance.
                    if (value.SetId != "warmupcooldown" && value.SetId != "functional")
                    {
                        double wert = value.Value;
                        if (wert != -1 && value.DrawingColor != null)
                        {
                            // DrawingColor is parsed as hex after its first character, so
                            // "#FF3366CC" becomes 0xFF3366CC, an opaque ARGB color.
                            values.Add(new DiagrammValue(wert, Color.FromArgb(Convert.ToInt32(value.DrawingColor.Substring(1), 16))));
                            sum += wert;
                        }
                    }
                }

                // Slices are drawn only when their total is above 0 and at most 100. For example,
                // 40+35+25=100 draws three slices, while 60+50=110 falls back to a null value
                // array.
                if (sum > 0 && sum <= 100) image = DiagrammRenderer.RenderTorte(values.ToArray(), width, height, pensize);
                else image = DiagrammRenderer.RenderTorte(null, width, height, pensize);
            }
            else
            {
                image = DiagrammRenderer.RenderTorte(null, width, height, pensize);
            }
            return image;
        }

        public string ToXml(Dictionary<string, Image> images)
        {
            if (images != null && Parameter != null)
            {
                // Keys are added only when absent, so a second ToXml call on the same dictionary
                // keeps the first images; the chart is rendered at 709x473 with a pen size of
                // 4.1666.
                if (!images.ContainsKey(_imageId))
                    images.Add(_imageId, RenderDiagram(709, 473, 4.1666f));

                foreach (XmlSerializerValues values in Parameter)
                {
                    // Icon keys join the image id and IconId without a separator. The image is the
                    // resource named "icon" + IconId, cast with as, so a resource that is not an
                    // Image is stored as null.
                    string id = _imageId + values.IconId;
                    if (!images.ContainsKey(id))
                        images.Add(id, Resources.ResourceManager.GetObject("icon" + values.IconId) as Image);
                }
            }

            using (StringWriter writer = new StringWriter())
            {
                // Serializes the whole holder, so ImageId and each entry's attributes appear in
                // the XML and match the keys put into images.
                _serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public void FromXml(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                TrainingsaufteilungTextHolder holder = _serializer.Deserialize(reader) as TrainingsaufteilungTextHolder;
                // Only Parameter is taken over; this instance keeps its own image id.
                Parameter = holder.Parameter;
            }
        }

        public Type GetDataType()
        {
            return typeof(TrainingsaufteilungTextHolder);
        }

        #endregion public methods

        #region public classes

        public class XmlSerializerValues
        {
            #region fields

            private readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(XmlSerializerValues));

            #endregion fields

            #region constructors

            public XmlSerializerValues()
            {
            }

            public XmlSerializerValues(string setId, double value)
            {
                // SetName comes from the System dictionary under "sets." + setId and is filled
                // even when the configuration lookup below fails.
                SetName = Globalization.GlobalizationManager.Instance.GetString("workout", Globalization.DictionaryType.System, "sets." + setId);

                // Without an application instance the colors and icon stay null, which makes
                // RenderDiagram skip this entry.
                if (EvmeVioApplication.Instance != null)
                {
                    WorkoutSetConfiguration config = WorkoutManager.Instance.GetSetConfiguration(setId);
                    if (config == null)
                    {
                        _log.Error("Config is null");
                        // Returning here leaves Value at 0 and SetId null for this entry.
                        return;
                    }

                    // Substring(3) drops the "#" and the two alpha digits, so "#FF3366CC" prints
                    // as "#3366CC" while DrawingColor keeps the full string.
                    PrintingColor = "#" + config.Color.Substring(3);
                    DrawingColor = config.Color;
                    IconId = config.IconId.ToString();
                }
                Value = value;
                SetId = setId;
            }

            #endregion constructors

            #region properties

            [XmlAttribute("drawingColor")]
            public string DrawingColor;

            [XmlAttribute("iconId")]
            public string IconId;

            [XmlAttribute("printColor")]
            public string PrintingColor;

            [XmlAttribute("setId")]
            public string SetId;

            [XmlAttribute("setName")]
            public string SetName;

            [XmlText]
            public double Value;

            #endregion properties
        }

        #endregion public classes
    }
}
