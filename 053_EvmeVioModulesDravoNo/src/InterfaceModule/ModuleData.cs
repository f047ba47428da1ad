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
    /// <summary>
    /// Each field below maps to a column of this table. -1 is the stored default for a missing
    /// score.
    /// </summary>
    [DataTable( "DravoNoInterface" )]
    public class ModuleData : AbstractModuleData
    {
        [DataField( "TotalScore", true, DataFieldTypes.Double )]
        public double TotalScore = -1;

        [DataField( "HarmonieScore", true, DataFieldTypes.Double )]
        public double HarmonieScore = -1;

        [DataField( "IsHarmonieValid", true, DataFieldTypes.Boolean )]
        public bool IsHarmonieValid = true;

        [DataField( "SymmetrieScore", true, DataFieldTypes.Double )]
        public double SymmetrieScore = -1;

        [DataField( "RomScore", true, DataFieldTypes.Double )]
        public double RoMScore = -1;

        protected override XmlNode AbstractContentAsXmlNode( IModule module, XmlDocument doc,
                                                             Dictionary<string, Image> images )
        {
            var book = doc.CreateElement( "dataitem" );

            // "N1" uses the current culture's digit grouping and decimal separator, so the
            // exported text depends on the machine's locale.
            book.SetAttribute( "totalScore", String.Format( "{0:N1}", TotalScore.TruncateDigits( 1 ) ) );
            book.SetAttribute( "harmonieScore", String.Format( "{0:N1}", HarmonieScore.TruncateDigits( 1 ) ) );
            book.SetAttribute( "isHarmonyValid", String.Format( "{0}", IsHarmonieValid ) );
            book.SetAttribute( "symmetrieScore", String.Format( "{0:N1}", SymmetrieScore.TruncateDigits( 1 ) ) );
            book.SetAttribute( "RoMScore", String.Format( "{0:N1}", RoMScore.TruncateDigits( 1 ) ) );
            // -1 marks a score that was not measured. The value attributes above are still written
            // for it, so the "Available" flag is what tells the report whether to show the score.
            if (TotalScore != -1)
            {
                book.SetAttribute("totalScoreAvailable", "true");
                book.SetAttribute("totalScaleId", "sellazo.totalScore");
                CreateScale(TotalScore, "sellazo.totalScore", images);
            }
            else
            {
                book.SetAttribute("totalScoreAvailable", "false");
            }

            if (HarmonieScore != -1)
            {
                book.SetAttribute("harmonyScoreAvailable", "true");
                book.SetAttribute("harmonyScaleId", "sellazo.harmonyScore");
                CreateScale(HarmonieScore, "sellazo.harmonyScore", images);
            }
            else
            {
                book.SetAttribute("harmonyScoreAvailable", "false");
            }

            if (SymmetrieScore != -1)
            {
                book.SetAttribute("symmetrieScoreAvailable", "true");
                book.SetAttribute("symmetrieScaleId", "sellazo.symmetrieScore");
                CreateScale(SymmetrieScore, "sellazo.symmetrieScore", images);
            }
            else
            {
                book.SetAttribute("symmetrieScoreAvailable", "false");
            }

            if (RoMScore != -1)
            {
                book.SetAttribute("RoMScoreAvailable", "true");
                book.SetAttribute("romScaleId", "sellazo.romScore");
                CreateScale(RoMScore, "sellazo.romScore", images);
            }
            else
            {
                book.SetAttribute("RoMScoreAvailable", "false");
            }
            

            book.SetAttribute( "mobeelogo", "mobeelogo" );
            // This also throws if images already holds "mobeelogo". Each call therefore needs a
            // fresh dictionary.
            images.Add( "mobeelogo", Resources.sellazoLogo_de );
            return book;
        }

        private void CreateScale(double value, String scaleId, Dictionary<string, Image> images)
        {
            // Scores below -1 pass the availability check in the caller but get no image. The
            // report then has a scale id with no matching entry in images.
            if (value > -1)
            {
                ScaleRenderer renderer = new ScaleRenderer(ScaleType.Colored100PercentScale, DravoNoScaleConverter.GetScaleIndex(value));
                Image emptyStandardImg = new Bitmap(900, 60);
                Graphics g = Graphics.FromImage(emptyStandardImg);
                g.Clear(Color.White);
                // The render area is the top-left third of the bitmap: 900x60 gives 300x20.
                Rectangle rect = new Rectangle(0, 0, emptyStandardImg.Width / 3, emptyStandardImg.Height / 3);
                RectangleF usedRect = renderer.RenderScale(g, rect, true, 0xff, 3);
                renderer.RenderValue(g, usedRect, 0xff, 3);
                g.Dispose();
                // Dictionary.Add throws on a duplicate key, so every score needs its own scale id,
                // and images must not already hold that id.
                images.Add(scaleId, emptyStandardImg);
            }            
        }
    }
}
