/*
 * Holds the ordered list of scale blocks that ScaleRenderer draws left to right, and builds the
 * preset scales that the renderer's type switch picks from. A structure is filled either by the
 * XmlSerializer through the Blocks setter, reading "block" elements under a "scale" root, or in
 * code through AddBlock, which every preset uses. Both paths keep the cached block count equal to
 * the list length. The renderer reads that count to split its width into equal units and to report
 * its maximum value as count minus one. Each preset builds a new instance on every access, so no
 * two accesses return the same object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace EvmeVio.GUI.Controls
{
    /// <summary>
    /// The structure of a scale. Optimized to use with the XmlSerializer, but also presettings available, e.g. <see cref="ScaleStructure.Colored100PercentScale"/>.
    /// </summary>
    [XmlRoot("scale")]
    public class ScaleStructure
    {
        /// <summary>
        /// The ID for this scale. Only set and used when using this structure in the XmlSerializer.
        /// </summary>
        [XmlAttribute("id")]
        public string Id { get; set; }

        /// <summary>
        /// The serializer maps each "block" child element to a DefaultScaleBlock. The getter copies
        /// the list into a new array on every call, so changing an element slot of the returned
        /// array does not change the structure. The setter turns null into an empty list with a
        /// count of 0; otherwise it copies the given array into a new list and recounts it.
        /// </summary>
        [XmlElement("block", typeof(DefaultScaleBlock))]
        /// <summary>
        /// The block structure to assign to the <see cref="ScaleRenderer"/>.
        /// </summary>
        public ScaleBlock[] Blocks { get { return _blocks.ToArray(); } set { if (value == null) { _blocks = new List<ScaleBlock>(); _count = 0; } else { _blocks = new List<ScaleBlock>(value); _count = _blocks.Count; } } }

        /// <summary>
        /// Cached copy of the list length, read through BlockCount. The Blocks setter and AddBlock
        /// both reset it after changing the list, so a new way of changing _blocks must update it
        /// too.
        /// </summary>
        private int _count = 0;

        /// <summary>
        /// Starts empty, so a structure built with new and no blocks reports a count of 0 and an
        /// empty Blocks array.
        /// </summary>
        private List<ScaleBlock> _blocks = new List<ScaleBlock>();

        /// <summary>
        /// ScaleRenderer divides its rectangle width by this count with integer division. For
        /// example, a width of 200 with the 10 blocks of Colored100PercentScale gives a unit of 20.
        /// </summary>
        internal int BlockCount { get { return _count; } }

        #region preset scale structures
        /// <summary>
        /// Gets the Colored 100 Percent Scale structure.
        /// </summary>
        public static ScaleStructure Colored100PercentScale
        {
            get
            {
                // A new structure is built on each get, so callers may keep or change the result
                // without affecting later accesses.
                ScaleStructure structure = new ScaleStructure();
                // Ten blocks in all, indices 0 to 9, so a renderer using this preset reports a
                // MaxValue of 9. Value 7 on a 200 wide rectangle selects the ScaleLightGreen
                // block, drawn at X + 140 with width 19 at scalar 1.
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray2));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkOrange, EvmeVioColors.ScaleGray3));
                // ScaleGray3 is paired with two neighbouring colors here, and ScaleGray4 with the
                // three yellow blocks that follow.
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleOrange, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkYellow, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleLightYellow, EvmeVioColors.ScaleGray4));

                // The last three blocks run from light green to dark green, so the colored scale
                // rises from dark red at index 0 to dark green at index 9.
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleLightGreen, EvmeVioColors.ScaleGray5));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray5));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkGreen, EvmeVioColors.ScaleGray6));

                return structure;
            }
        }

        /// <summary>
        /// Gets the Red to Green to Red 0 To 10 scale structure.
        /// </summary>
        public static ScaleStructure RedToGreenToRed0To10Scale
        {
            get
            {
                // Eleven blocks, indices 0 to 10, mirrored around ScaleGreen at index 5. Index 4
                // and index 6 both hold ScaleLightGreen with ScaleGray5.
                var structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkRed,
                                                         EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray2));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleOrange,
                                                         EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow,
                                                         EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleLightGreen,
                                                         EvmeVioColors.ScaleGray5));
                // The centre block, the only one using ScaleGray6 in this preset; every block
                // after it repeats an earlier one in reverse order.
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray6));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleLightGreen,
                                                         EvmeVioColors.ScaleGray5));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow,
                                                         EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleOrange,
                                                         EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray2));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkRed,
                                                         EvmeVioColors.ScaleGray1));
                return structure;
            }
        }

        /// <summary>
        /// Gets the red to green to red structure.
        /// </summary>
        public static ScaleStructure RedYellowGreenYellowRed
        {
            get
            {
                // Five blocks mirrored around ScaleGreen at index 2, so values 1 and 3 map to the
                // same yellow block colors.
                ScaleStructure structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                return structure;
            }
        }

        /// <summary>
        /// Gets the green yellow red structure
        /// </summary>
        public static ScaleStructure GreenYellowRed()
        {
            // Unlike the other presets this is a method, not a property; ScaleRenderer calls it
            // with parentheses. It returns three blocks, so MaxValue is 2.
            ScaleStructure structure = new ScaleStructure();
            structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
            structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
            structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
            return structure;
        }

        /// <summary>
        /// Gets the darkred red orange yellow green darkgreen structure.
        /// </summary>
        public static ScaleStructure DarkredRedOrangeYellowGreenDarkgreen
        {
            get
            {
                // Six blocks whose gray constants run ScaleGray0 to ScaleGray5 in order.
                // ScaleRenderer also uses this preset as its initial custom structure.
                ScaleStructure structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkRed, EvmeVioColors.ScaleGray0));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleOrange, EvmeVioColors.ScaleGray2));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkGreen, EvmeVioColors.ScaleGray5));
                return structure;
            }
        }

        /// <summary>
        /// Gets the darkred red orange yellow green structure.
        /// </summary>
        public static ScaleStructure DarkredRedOrangeYellowGreen
        {
            get
            {
                // Same as the previous preset without the final dark green block, giving five
                // blocks and a MaxValue of 4.
                ScaleStructure structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkRed, EvmeVioColors.ScaleGray0));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleOrange, EvmeVioColors.ScaleGray2));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                return structure;
            }
        }

        /// <summary>
        /// Gets the darkred red yellow green structure.
        /// </summary>
        public static ScaleStructure DarkredRedYellowGreen
        {
            get
            {
                // Four blocks; ScaleOrange and its ScaleGray2 pairing are left out, so the gray
                // steps jump from ScaleGray1 to ScaleGray3.
                ScaleStructure structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkRed, EvmeVioColors.ScaleGray0));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                return structure;
            }
        }

        /// <summary>
        /// Gets the darkred red orange yellow green darkgreen darkdarkgreen structure.
        /// </summary>
        public static ScaleStructure DarkredRedOrangeYellowGreenDarkgreenDarkDarkgreen
        {
            get
            {
                // Seven blocks, indices 0 to 6, extending the six-block dark red to dark green
                // preset with ScaleDarkDarkGreen and ScaleGray6 at the end.
                ScaleStructure structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkRed, EvmeVioColors.ScaleGray0));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleOrange, EvmeVioColors.ScaleGray2));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkGreen, EvmeVioColors.ScaleGray5));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkDarkGreen, EvmeVioColors.ScaleGray6));
                return structure;
            }
        }

        /// <summary>
        /// Gets the red yellow green structure.
        /// </summary>
        public static ScaleStructure RedYellowGreen
        {
            get
            {
                // Three blocks, so MaxValue is 2.
                ScaleStructure structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                return structure;
            }
        }

        /// <summary>
        /// Gets the red green red structure.
        /// </summary>
        public static ScaleStructure RedGreenRed
        {
            get
            {
                // Three blocks with the same red pairing at index 0 and index 2, so only the
                // middle value shows green.
                ScaleStructure structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                return structure;
            }
        }

        /// <summary>
        /// Gets the red yellow green darkgreen structure.
        /// </summary>
        public static ScaleStructure RedYellowGreenDarkgreen
        {
            get
            {
                // Four blocks, indices 0 to 3.
                ScaleStructure structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkGreen, EvmeVioColors.ScaleGray5));
                return structure;
            }
        }

        /// <summary>
        /// Gets the red yellow green <see cref="ScaleStructure"/> object with the blocks: red, yellow, green, darkgreen, darkdarkgreen.
        /// </summary>
        public static ScaleStructure RedYellowGreenDarkgreenDarkdarkgreen
        {
            get
            {
                // Five blocks, extending the previous preset with ScaleDarkDarkGreen at index 4.
                ScaleStructure structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkGreen, EvmeVioColors.ScaleGray5));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkDarkGreen,
                                                         EvmeVioColors.ScaleGray6));
                return structure;
            }
        }

        /// <summary>
        /// Gets the Darkred Red Yellow Green Darkgreen <see cref="ScaleStructure"/> structure.
        /// </summary>
        public static ScaleStructure DarkredRedYellowGreenDarkgreen
        {
            get
            {
                // Five blocks, the six-block dark red to dark green preset without the orange
                // step.
                ScaleStructure structure = new ScaleStructure();
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkRed, EvmeVioColors.ScaleGray0));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkGreen, EvmeVioColors.ScaleGray5));
                return structure;
            }
        }

        /// <summary>
        /// Gets the Beige Darkgreen Green Yellow Orange Red Darkred structure.
        /// </summary>
        public static ScaleStructure BeigeDarkgreenGreenYellowOrangeRedDarkRed
        {
            get
            {
                ScaleStructure structure = new ScaleStructure();

                // The first block passes ScaleBeige as both of its constants, so it keeps the same
                // id whether the scale is drawn in color or in gray. The remaining six blocks run
                // from dark green to dark red.
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleBeige, EvmeVioColors.ScaleBeige));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkGreen,
                                                         EvmeVioColors.ScaleGray5));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleOrange,
                                                         EvmeVioColors.ScaleGray2));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkRed, EvmeVioColors.ScaleGray0));

                return structure;
            }
        }

        /// <summary>
        /// Gets the Darkgreen Green Yellow Orange Red Darkred structure.
        /// </summary>
        public static ScaleStructure DarkgreenGreenYellowOrangeRedDarkRed
        {
            get
            {
                ScaleStructure structure = new ScaleStructure();

                // Six blocks in exactly the reverse order of DarkredRedOrangeYellowGreenDarkgreen,
                // with the same color and gray pairings.
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkGreen,
                                                         EvmeVioColors.ScaleGray5));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleOrange,
                                                         EvmeVioColors.ScaleGray2));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray1));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkRed, EvmeVioColors.ScaleGray0));

                return structure;
            }
        }

        /// <summary>
        /// Gets the Darkgreen Green Yellow red structure.
        /// </summary>
        public static ScaleStructure GYMixDarkgreenGreenYellowRed
        {
            get
            {
                ScaleStructure structure = new ScaleStructure();

                // A TwoColorsScaleBlock takes its ids in the order color1, gray1, color2, gray2,
                // so this block alternates ScaleDarkGreen and ScaleYellow stripes. It splits its
                // rectangle into six equal stripes, and its BlockColors returns both colors.
                structure.AddBlock(new TwoColorsScaleBlock(EvmeVioColors.ScaleDarkGreen,
                                                         EvmeVioColors.ScaleGray5, EvmeVioColors.ScaleYellow,
                                                         EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleDarkGreen,
                                                         EvmeVioColors.ScaleGray5));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                // Here ScaleRed is paired with ScaleGray2, while most other presets pair it with
                // ScaleGray1.
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray2));

                return structure;
            }
        }
        /// <summary>
        /// Gets the Darkdarkgreen Green Yellow red structure.
        /// </summary>
        public static ScaleStructure GYMixGreenYellowRed
        {
            get
            {
                ScaleStructure structure = new ScaleStructure();

                // Four blocks; the striped first block alternates ScaleDarkDarkGreen with
                // ScaleYellow and keeps ScaleGray5 and ScaleGray3 as its grays.
                structure.AddBlock(new TwoColorsScaleBlock(EvmeVioColors.ScaleDarkDarkGreen,
                                                         EvmeVioColors.ScaleGray5, EvmeVioColors.ScaleYellow,
                                                         EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleGreen, EvmeVioColors.ScaleGray4));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleYellow, EvmeVioColors.ScaleGray3));
                structure.AddBlock(new DefaultScaleBlock(EvmeVioColors.ScaleRed, EvmeVioColors.ScaleGray2));

                return structure;
            }
        }

        #endregion

        /// <summary>
        /// Add a block to the structure (only use when using <see cref="ScaleRenderer"/>, not in the Serializer context).
        /// </summary>
        public void AddBlock(ScaleBlock block)
        {
            // Appends at the end, so the order of AddBlock calls is the left to right order the
            // renderer draws and the index a Value selects.
            _blocks.Add(block);
            // Recounted after every add so BlockCount stays equal to the number of blocks the
            // Blocks getter returns.
            _count = _blocks.Count;
        }
    }
}
