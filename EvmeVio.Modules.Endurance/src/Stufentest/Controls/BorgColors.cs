/*
 * Maps ratings on the Borg scale (6–20) and on a 0–10 RPE scale onto one shared table of 15
 * colors, running from green through yellow to red. Any rating that falls outside the table yields
 * white.
 */
using System;

using System.Drawing;

namespace EvmeVio.Modules.Endurance.Stufentest.Controls
{
    public static class BorgColors
    {
        /// <summary>
        /// Holds 15 entries, one for each Borg value from 6 to 20, with index 0 for Borg 6. The RPE
        /// mapping indexes the same table.
        /// </summary>
        static Color[] _colors = new Color[] 
        {
            Color.FromArgb(93, 188, 96),
            Color.FromArgb(128, 208, 111),
            Color.FromArgb(139, 217, 118),
            Color.FromArgb(165, 233, 122),
            Color.FromArgb(175, 232, 117),
            Color.FromArgb(208, 247, 120),
            Color.FromArgb(245, 253, 118),
            Color.FromArgb(254, 254, 104),
            Color.FromArgb(255, 247, 113),
            Color.FromArgb(251, 215, 105),
            Color.FromArgb(248, 181, 100),
            Color.FromArgb(249, 142, 96),
            Color.FromArgb(238, 118, 94),
            Color.FromArgb(234, 106, 93),
            Color.FromArgb(232, 98, 95)

        };

        static public Color GetColor(int borg)
        {
            // Shifts the rating so that Borg 6 becomes index 0. For example, Borg 13 becomes index
            // 7.
            borg = borg - 6;
            if ((borg < 0) || (borg > 14))
                return Color.White;

            return _colors[borg];
        }

        static public Color GetRPEColor(int rpe)
        {
            // the rpe are between 0 - 10, try to map it -> 6 - 20
            float d = 1.4f;
            // Scales 0–10 up to 0–14 and rounds to the nearest index. For example, RPE 4 gives 5.6
            // and index 6, and RPE 10 gives index 14. RPE 11 gives 15, which fails the check below
            // and returns white.
            int  borg = (int)Math.Round((rpe *d),0);

            if ((borg < 0) || (borg > _colors.Length-1))
                return Color.White;

            return _colors[borg];
        }

    }
}
