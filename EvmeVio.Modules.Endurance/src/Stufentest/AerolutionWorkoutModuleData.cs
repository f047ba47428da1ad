/*
 * Stores one Aerolution workout result as a row of the StufenTestAerolutionData table: fat-max and
 * RQ1 values, per-zone load and pulse maxima, and a result image kept as PNG bytes in a blob
 * field. ResultImage converts between that byte array and an Image on every access, so each read
 * returns a new Image and each write replaces the bytes. Conversion errors are logged and never
 * propagate to the caller.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using System.Xml;
using EvmeVio.Application.Modules;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using log4net;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Tools.Imaging;

namespace EvmeVio.Modules.Endurance.Stufentest
{
    [DataTable("StufenTestAerolutionData")]
    public class AerolutionWorkoutModuleData : AbstractModuleData
    {
        /// <summary>
        /// Used for logging
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(CustomerImageDB));

        public Image ResultImage
        {
            get
            {
                // ImageData is typed object for the blob mapping; anything that is not a non-empty
                // byte array reads as no image.
                byte[] bytes = ImageData as byte[];

                if (bytes == null || bytes.Length == 0)
                {
                    return null;
                }

                Image image = null;

                try
                {
                    using (MemoryStream ms = new MemoryStream(bytes))
                    {
                        // CopyImage is called inside the using block, while the stream that
                        // Image.FromStream depends on is still open.
                        image = ImageTools.CopyImage(Image.FromStream(ms));
                    }
                }
                catch (Exception ex)
                {
                    if (_logger.IsWarnEnabled)
                    {
                        _logger.Warn("Error while converting from Stream to Image: " + ex.Message);
                    }
                    _logger.Error(ex.Message, ex);
                }

                // The result stays null when decoding failed, so callers must handle null for
                // corrupt data as well as for empty data.
                return image;
            }

            set
            {
                if (value == null)
                {
                    this.ImageData = new byte[0];
                    return;
                }

                // Clearing first means a failed Save leaves an empty array rather than the
                // previous image's bytes.
                this.ImageData = new byte[0];

                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Any input format is re-encoded as PNG, which the getter decodes again.
                        value.Save(ms, ImageFormat.Png);
                        this.ImageData = ms.ToArray();
                    }
                }
                catch (Exception ex)
                {
                    if (_logger.IsWarnEnabled)
                    {
                        _logger.Warn("Error while converting from Image to Stream: " + ex.Message);
                    }
                    _logger.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// This record adds no XML content of its own.
        /// </summary>
        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images)
        {
            return null;
        }

        /// <summary>
        /// Each DataField maps the field to the named column with the stated type; the numeric
        /// fields stay 0 until they are set or loaded.
        /// </summary>
        [DataField("LoadFatMax", false, DataFieldTypes.Double)]
        public double LoadFatMax = 0;

        [DataField("HeartRateFatMax", false, DataFieldTypes.Double)]
        public double HeartRateFatMax = 0;

        [DataField("FatMax", false, DataFieldTypes.Double)]
        public double FatMax = 0;

        [DataField("LoadRQ1", false, DataFieldTypes.Double)]
        public double LoadRQ1 = 0;

        [DataField("HeartRateRQ1", false, DataFieldTypes.Double)]
        public double HeartRateRQ1 = 0;

        [DataField("TBRegSet", false, DataFieldTypes.Boolean)]
        public bool TBRegSet = false;

        [DataField("TBRegLoadMax", false, DataFieldTypes.Double)]
        public double TBRegLoadMax = 0;

        [DataField("TBRegPulsMax", false, DataFieldTypes.Double)]
        public double TBRegPulsMax = 0;

        [DataField("TB1LoadMax", false, DataFieldTypes.Double)]
        public double TB1LoadMax = 0;

        [DataField("TB1PulsMax", false, DataFieldTypes.Double)]
        public double TB1PulsMax = 0;

        [DataField("TB2LoadMax", false, DataFieldTypes.Double)]
        public double TB2LoadMax = 0;

        [DataField("TB2PulsMax", false, DataFieldTypes.Double)]
        public double TB2PulsMax = 0;

        [DataField("TB3LoadMax", false, DataFieldTypes.Double)]
        public double TB3LoadMax = 0;

        [DataField("TB3PulsMax", false, DataFieldTypes.Double)]
        public double TB3PulsMax = 0;

        /// <summary>
        /// An empty array by default, which ResultImage reads as null.
        /// </summary>
        [DataField("ImageData", false, DataFieldTypes.Blob)]
        public object ImageData = new byte[0];
    }
}
