/*
 * Stores the DravoNo interface results (total, harmony, symmetry and RoM scores plus a harmony
 * validity flag) as database fields, and turns them into a "dataitem" XML element for output. A
 * score of -1 means "not available". For each available score, the element gets a scale id, and
 * CreateScale draws a bitmap into the shared images dictionary under that same id. The logo image
 * is added on every call.
 */
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Modules;
using EvmeVio.Modules.DravoNo.Properties;
using System;
using System.Drawing;
using System.Collections.Generic;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.DravoNo.InterfaceModule
{
    [DataTable( "DravoNoInterface" )]
    public class ModuleData : AbstractModuleData
    {
        /// <summary>
        /// Each score starts at -1, the sentinel that AbstractContentAsXmlNode checks before it
        /// adds a scale.
        /// </summary>
        [DataField( "TotalScore", true, DataFieldTypes.Double )]
        public double TotalScore = -1;

        [DataField( "HarmonieScore", true, DataFieldTypes.Double )]
        public double HarmonieScore = -1;

        /// <summary>
        /// Defaults to true, so a record whose harmony check never ran counts as valid.
        /// </summary>
        [DataField( "IsHarmonieValid", true, DataFieldTypes.Boolean )]
        public bool IsHarmonieValid = true;

        [DataField( "SymmetrieScore", true, DataFieldTypes.Double )]
        public double SymmetrieScore = -1;

        [DataField( "RomScore", true, DataFieldTypes.Double )]
        public double RoMScore = -1;

        protected override XmlNode AbstractContentAsXmlNode( IModule module, XmlDocument doc,
                                                             Dictionary<string, Image> images )
        {
            var node = doc.CreateElement( "dataitem" );

            // Each score goes through TruncateDigits(1) and then the N1 format, which gives one
            // decimal place with the current culture's separators.
            node.SetAttribute( "totalScore", String.Format( "{0:N1}", TotalScore.TruncateDigits( 1 ) ) );
            node.SetAttribute( "harmonieScore", String.Format( "{0:N1}", HarmonieScore.TruncateDigits( 1 ) ) );
            node.SetAttribute( "isHarmonyValid", String.Format( "{0}", IsHarmonieValid ) );
            node.SetAttribute( "symmetrieScore", String.Format( "{0:N1}", SymmetrieScore.TruncateDigits( 1 ) ) );
            node.SetAttribute( "RoMScore", String.Format( "{0:N1}", RoMScore.TruncateDigits( 1 ) ) );
            // The exact comparison with -1 decides between "true" with a scale id plus an image,
            // or "false" with no scale id; the same pattern repeats for the other three scores.
            if (TotalScore != -1)
            {
                node.SetAttribute("totalScoreAvailable", "true");
                node.SetAttribute("totalScaleId", "sellazo.totalScore");
                CreateScale(TotalScore, "sellazo.totalScore", images);
            }
            else
            {
                node.SetAttribute("totalScoreAvailable", "false");
            }

            if (HarmonieScore != -1)
            {
                node.SetAttribute("harmonyScoreAvailable", "true");
                node.SetAttribute("harmonyScaleId", "sellazo.harmonyScore");
                CreateScale(HarmonieScore, "sellazo.harmonyScore", images);
            }
            else
            {
                node.SetAttribute("harmonyScoreAvailable", "false");
            }

            if (SymmetrieScore != -1)
            {
                node.SetAttribute("symmetrieScoreAvailable", "true");
                node.SetAttribute("symmetrieScaleId", "sellazo.symmetrieScore");
                CreateScale(SymmetrieScore, "sellazo.symmetrieScore", images);
            }
            else
            {
                node.SetAttribute("symmetrieScoreAvailable", "false");
            }

            if (RoMScore != -1)
            {
                node.SetAttribute("RoMScoreAvailable", "true");
                node.SetAttribute("romScaleId", "sellazo.romScore");
                CreateScale(RoMScore, "sellazo.romScore", images);
            }
            else
            {
                node.SetAttribute("RoMScoreAvailable", "false");
            }
            

            node.SetAttribute( "mobeelogo", "mobeelogo" );
            // Dictionary.Add throws if "mobeelogo" is already a key, so each images dictionary can
            // only take one call.
            images.Add( "mobeelogo", Resources.sellazoLogo_de );
            return node;
        }

        /// <summary>
        /// Draws one score's scale image; only values above -1 produce an image.
        /// </summary>
        private void CreateScale(double value, String scaleId, Dictionary<string, Image> images)
        {
            if (value > -1)
            {
                // DravoNoScaleConverter maps the score to the index that the renderer shows on its
                // colored scale.
                ScaleRenderer renderer = new ScaleRenderer(ScaleType.Colored100PercentScale, DravoNoScaleConverter.GetScaleIndex(value));
                Image emptyStandardImg = new Bitmap(900, 60);
                Graphics g = Graphics.FromImage(emptyStandardImg);
                g.Clear(Color.White);
                // The drawing area is a third of the bitmap in each dimension, for example 300 by
                // 20 pixels for the 900 by 60 bitmap.
                Rectangle rect = new Rectangle(0, 0, emptyStandardImg.Width / 3, emptyStandardImg.Height / 3);
                RectangleF usedRect = renderer.RenderScale(g, rect, true, 0xff, 3);
                // The value is drawn into the area that RenderScale returned, not into the full
                // rectangle.
                renderer.RenderValue(g, usedRect, 0xff, 3);
                g.Dispose();
                // The key matches the scale id that the caller writes to the XML, which is how the
                // image and the attribute are paired.
                images.Add(scaleId, emptyStandardImg);
            }            
        }
    }
}
