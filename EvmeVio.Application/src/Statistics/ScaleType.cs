/*
 * Names colour scales for statistics values by their colour sequence, with explicit values 0 to
 * 18.
 */
using Newtonsoft.Json.Serialization;


namespace EvmeVio.Application.Statistics
{
    public enum ScaleType
    {
        RedYellowGreenYellowRed = 0,
        DarkredRedOrangeYellowGreen = 1,
        DarkredRedOrangeYellowGreenDarkgreen = 2,
        DarkredRedOrangeYellowGreenDarkgreenDarkDarkgreen = 3,
        DarkredRedYellowGreen = 4,
        RedYellowGreen = 5,
        RedGreenRed = 6,
        GreenYellowRed = 7,
        GYMixDarkgreenGreenYellowRed = 8,
        BeigeDarkgreenGreenYellowOrangeRedDarkRed = 9,
        DarkgreenGreenYellowOrangeRedDarkRed = 10,
        RedYellowGreenDarkgreen = 11,
        RedYellowGreenDarkgreenDarkdarkgreen = 12,
        DarkredRedYellowGreenDarkgreen = 13,
        /// <summary>
        /// Values are explicit, so a new member needs a fresh number, 19 onward, to keep the
        /// existing values unchanged.
        /// </summary>
        Colored100PercentScale = 14,
        Custom = 15,
        None = 16,
        GYMixGreenYellowRed = 17,
        RedToGreenToRed0To10Scale = 18
    }
}
