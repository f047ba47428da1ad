/*
 * Holds fixed tables of string codes for the health care manager. Each array is positional, so the
 * order of its entries decides which index gives which code; reordering entries changes what any
 * index-based lookup returns.
 */
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    public static class HealthCareManagerConstants
    {
        public static string[] StringGender =
            { "MALE", "FEMALE" };
        /// <summary>
        /// Index 0 is an empty string, so the named activity levels start at index 1.
        /// </summary>
        public static string[] StringPysicalActivity =
            { "", "LOW", "AVERAGE", "INTENSIVE" };
        public static string[] StringWeightUnit =
            { "KG-CM", "LB-INCH", "ST-INCH" };
        public static string[] StringVisible =
            { "NO", "YES" };

        /// <summary>
        /// Nine states, with "ERROR" at index 0 and "UNBOUND" at index 8.
        /// </summary>
        public static string[] ListStates =
        {
                "ERROR",
                "ONLINE",
                "OFFLINE",
                "CONNECTING",
                "REFRESHING",
                "LATE",
                "BINDING",
                "UNBINDING",
                "UNBOUND"
        };
    }
}
