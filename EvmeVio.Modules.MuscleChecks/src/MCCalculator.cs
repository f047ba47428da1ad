/*
 * Sorts a muscle-check percentage into one of six scale classes, from 0 to 5, or returns -1 when
 * there is no value.
 */
using System.Xml.Serialization;

using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.MuscleChecks {
    public static class MCCalculator {
        public static int GetScaleValue(int value, bool locked) {
            int result = -1;

            // Only positive values and the special value -2 get a class. Zero and any other
            // negative value give -1. For example, -2 gives 0, 65 gives 2, 109 gives 4, and 110 or
            // above gives 5.
            if (value > 0 || value == -2) {
                if (value >= -2 && value < 30) {
                    result = 0;
                }
                else if (value >= 30 && value < 50) {
                    result = 1;
                }
                else if (value >= 50 && value < 70) {
                    result = 2;
                }
                else if (value >= 70 && value < 90) {
                    result = 3;
                }
                else if (value >= 90 && value < 110) {
                    result = 4;
                }
                else {
                    result = 5;
                }
            }
            else {
                result = -1;
            }

            return result;
        }
    }
}
