/*
 * Turns one exercise's text attributes into lanvario 3 parameter sets.
 * TranslateParametersToLanvaRio3 walks exercise.Data once. A Saetze attribute sets the set count,
 * and a Pulsbereich attribute becomes minpuls/maxpuls values. Every other non-blank attribute runs
 * through GetUnit (GetAllowedUnits plus DetermineUnit), then ParameterPrecision, then SetValue, in
 * that order, because the unit decides the precision and the precision decides whether the number
 * is truncated. The collected parameters form one template set, which ExpandParameterSet splits
 * into one set per exercise set unless the category is single-set and at most one set is asked
 * for. Failures come back as null plus an out failMessage built from localized texts, and the
 * class keeps no static state.
 */
using log4net;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.Application.Workout.lanvaRio {
    using Application = EvmeVio.Localization.Application;

    /// <summary>
    /// Only TranslateParametersToLanvaRio3, LanvaRioParameterType and GetAllowedUnits are public;
    /// every other member is a private static helper that works only on its arguments and fresh
    /// local collections.
    /// </summary>
    public static class ParameterConversion {

        /// <summary>
        /// Converts one exercise into lanvario 3 parameter sets. On any validation failure it
        /// returns null and sets failMessage to a localized text that names the exercise. On
        /// success failMessage stays null and at least one set is usually returned. The set count
        /// comes from numberOfTabatasOrCircles when it is positive, otherwise from a "Saetze"
        /// attribute, otherwise from the highest number of same-type parameters.
        /// </summary>
        public static ParameterSet[] TranslateParametersToLanvaRio3(ExerciseData exercise, int numberOfTabatasOrCircles, out string failMessage) {
            // The same failMessage variable is passed as the out argument of GetNumberOfSets,
            // GetUnit and ParameterPrecision, and each of them resets it to null first, so a
            // non-empty value after any of these calls means stop.
            failMessage = null;
            // Collects every parameter from all attributes. It is returned as it is only in the
            // single-set case; otherwise it is the template that ExpandParameterSet splits up.
            ParameterSet set = new ParameterSet() { Id = Guid.NewGuid() };
            List<ExerciseParameter> standardParameters = new List<ExerciseParameter>();

            // Zero means no count is given yet, and negative tabata/circle counts are clamped to
            // 0. A Saetze attribute may replace the value below, and ExpandParameterSet treats
            // anything of 1 or less as "use the size of the largest same-type group".
            int numberOfExerciseSets = numberOfTabatasOrCircles > 0 ? numberOfTabatasOrCircles : 0;

            // Tabata and Circle need a pause-value
            bool hasPause = false;
            // Set once a Wiederholungen attribute with text has been seen, so that a later blank
            // Wiederholungen attribute is blanked out instead of just skipped.
            bool hasRepetition = false;

            // Handle old legacy-behaviour: search for exercise-attribute "Saetze" to determine number exercise sets.

            foreach (var attribute in exercise.Data) {
                // Null entries in exercise.Data are skipped without any message.
                if (attribute != null) {
                    if (attribute.Type == ExerciseDataType.Saetze) {
                        // With a positive tabata/circle count, GetNumberOfSets just returns that
                        // count, so the Saetze text cannot override it. When several Saetze
                        // attributes exist, the last one that succeeds decides the count.
                        numberOfExerciseSets = GetNumberOfSets(attribute, numberOfTabatasOrCircles, out failMessage);
                        if (!string.IsNullOrEmpty(failMessage)) {
                            // The helper's message is wrapped together with the exercise name. A
                            // Saetze text with no numeric token, such as "drei", ends here and
                            // aborts the whole conversion, even though the helper itself returned
                            // 1.
                            failMessage = string.Format(Application.LanvaRio3_ParameterContainsNoValue, failMessage, exercise.Info.Name);
                            return null;
                        }
                        // Allow empty "Saetze"-parameter
                        continue;
                    }

                    // A Wiederholungen attribute with text sets hasRepetition and then falls
                    // through to the generic path below, where it becomes a wiederholungen
                    // parameter with the empty unit.
                    if (attribute.Type == ExerciseDataType.Wiederholungen) {

                        // Null, empty and whitespace-only content all count as blank here, because
                        // of the null-conditional Trim.
                        if (!string.IsNullOrEmpty(attribute.Content?.Trim())) {
                            hasRepetition = true;
                        } else {
                            // Content is known to be blank at this point, so the test reduces to
                            // !hasRepetition: a blank Wiederholungen before any filled one is
                            // skipped. After a filled one, the blank attribute has its Content set
                            // to "" on the caller's own object and then yields no parameter,
                            // because the generic path skips blank content.
                            if (!(string.IsNullOrEmpty(attribute.Content?.Trim()) && hasRepetition)) {
                                continue;
                            }
                            // Workaround für EMS-Katalogübungen:
                            // Bedingung:  Ein Katalrog-Übung mit Kategorie-EMS hat entweder nur einen "Wiederholungen"-Parameter
                            // oder zwei Parameter, wovon der erste ausgebelndet ist. In diesem Fall ist das Attribute nicht nullable (Parser gibt empty statt null zurück)
                            // dann wird das Attribut geleert und nicht gesendet.
                            attribute.Content = "";
                        }
                    }

                    // Normal behaviour: Search for attribute-content like "8-12" and "8-12 w/kg-" to determine exerciseParameter-set-relation
                    // Special behaviour as of 19.05.2021: Every attribute-content is checked for the cotained values.
                    // Attributes: Distanz/Distance/Zeitraum/Watt/Belastung/Winkel/Inntesität
                    if (attribute.Type == ExerciseDataType.Pulsbereich) {
                        // Pulsbereich bypasses the unit and precision steps. TranslatePulsRange
                        // returns either one maxpuls or a minpuls/maxpuls pair, each already in
                        // bpm with precision 0.
                        List<ExerciseParameter> results = TranslatePulsRange(attribute);
                        if (results != null) {
                            foreach (ExerciseParameter param in results) {
                                // Puls range must be min. 30 and max. 240
                                if (param.Value < 30 || param.Value > 240) {
                                    // Both bounds are inclusive, so 30 and 240 pass. Example:
                                    // "20-140" gives minpuls 20, which is below 30, so the message
                                    // names 20, the localized Pulsbereich name and the exercise,
                                    // and null is returned.
                                    failMessage = string.Format(Application.LanvaRio3_ValueOutOfRange, param.Value.ToString(), GetTypeName(ExerciseDataType.Pulsbereich), exercise.Info.Name);
                                    return null;
                                }
                            }
                            // Both pulse parameters join the same template set, so after expansion
                            // each set carries its own minpuls and maxpuls copies.
                            standardParameters.AddRange(results);
                        } else {
                            // A null result with blank content means the range was left empty,
                            // which is allowed. Only text that cannot be read as one or two
                            // dash-separated numbers is an error. Example: "120 bpm" has a single
                            // part that is not numeric, so it is reported here.
                            if (!string.IsNullOrEmpty(attribute.Content?.Trim())) {
                                // ERROR - Parser could not translate parameter and does not contain text
                                failMessage = string.Format(Application.LanvaRio3_ParameterContainsNoValue, string.Format(Application.LanvaRio3_ParameterConversion_ParameterHasNoValue, GetTypeName(ExerciseDataType.Pulsbereich)), exercise.Info.Name);
                                return null;
                            }
                        }
                        // Pulse attributes never reach the generic path, so
                        // LanvaRioParameterType's Pulsbereich entry is not used from this loop.
                        continue;
                    }


                    // Blank attributes of any other type produce no parameter at all. This also
                    // covers the Wiederholungen attributes blanked above.
                    if (!string.IsNullOrEmpty(attribute.Content?.Trim())) {
                        // The unit is picked before precision because ParameterPrecision keys on
                        // it. A mismatch message from DetermineUnit is returned as it is, naming
                        // the unknown token and the type but not the exercise.
                        ExerciseParameterUnit unit = GetUnit(attribute.Content?.Trim(), attribute.Type, out failMessage);
                        if (!string.IsNullOrEmpty(failMessage)) {
                            // We don't send content
                            return null;
                        }
                        // ParameterPrecision can rewrite unit through ref (m becomes min for
                        // Dauer, Pause and Zeitraum). The parameter below must therefore be built
                        // from unit after this call.
                        int precision = ParameterPrecision(ref unit, attribute.Type, out failMessage);
                        if (precision == -1 || !string.IsNullOrEmpty(failMessage)) {
                            // Unsupported type/unit combination
                            return null;
                        }
                        // Saetze and Pulsbereich never reach this point, so the Saetze case that
                        // throws in LanvaRioParameterType is not hit from this loop.
                        var param = new ExerciseParameter() {
                            Id = Guid.NewGuid(),
                            Type = LanvaRioParameterType(attribute.Type, exercise.AttributeTemplateId),
                            IsEditable = true, // Just to be one the safe side
                            Precision = precision,
                            Unit = unit
                        };

                        // A separate variable keeps the raw SetValue text apart from failMessage,
                        // so it can be wrapped with the exercise name before it is returned.
                        string failMessageSetValue;
                        // Precision has to be set before this call, because SetValue truncates to
                        // a non-negative integer when the precision is 0.
                        SetValue(ref param, attribute.Content?.Trim(), out failMessageSetValue);
                        if (!string.IsNullOrEmpty(failMessageSetValue)) {
                            failMessage = string.Format(Application.LanvaRio3_ParameterContainsNoValue, failMessageSetValue, exercise.Info.Name);
                            return null;
                        }
                        // Check for pause parameter > 0 to determine if tabata/circle pause parameter is ok.
                        if (param.Type == ExerciseParameterType.pause && param.Value > 0) {
                            // Only the Pause data type maps to the pause parameter type, and it
                            // counts only with a value above 0. "0 sec" therefore does not meet
                            // the tabata/circle requirement.
                            hasPause = true;
                        }

                        standardParameters.Add(param);
                    }
                }
            }

            // Checked after the loop because a pause may appear anywhere in the attribute list. A
            // tabata/circle count of zero or below skips the check.
            if (numberOfTabatasOrCircles > 0 && !hasPause) {
                // Pause for tabata and circle required
                failMessage = string.Format(Application.LanvaRio3_TabataAndCircleNeedsPause, exercise.Info.Name);
                return null;
            }

            // The array is taken only now, after every attribute has passed validation, so a
            // failure never leaves a partly filled set behind.
            set.Parameters = standardParameters.ToArray();

            // Single-Set-Exercises
            if (IsSingleSetExercise(exercise.CategoryId) && numberOfExerciseSets <= 1) {
                // IsSingleSetExercise is given the category id and returns false only for the
                // pyramid ids. Pyramid exercises therefore always go through expansion, as does
                // any exercise whose set count is above 1; a count of 0 or 1 with a single-set
                // category returns the template alone.
                List<ParameterSet> paramSets = new List<ParameterSet>() { set };
                return paramSets.ToArray();
            }
            // Example: 3 sets, one Wiederholungen of 12 and one Gewicht of 20 kg give three sets,
            // each holding its own copies of both parameters.
            return ExpandParameterSet(set, numberOfExerciseSets);
        }

        // Der "Standard-Fall" hier - 99% der Fälle incl. deaktivierter Tabata (Einfach > 1 Übung mit n-Sätzen, "Wiederholungen" alle gleich)
        // Erstellt für die übergebenen Ungstparameter eine Relation zu den Parametern in dieser Anzahl (expandToNumberOfSets)
        private static ParameterSet[] ExpandParameterSet(ParameterSet paramSet, int expandToNumberOfSets) {
            // The number of sets returned is the given count capped at 8 when that count is above
            // 1, otherwise the size of the largest same-type group. With no parameters and a count
            // of 1 or less, the array is empty.
            List<ParameterSet> expandedSets = new List<ParameterSet>();

            // Inline Distinct Values and Index Parameters (combination of type and index must be unique!)
            Dictionary<ExerciseParameterType, Dictionary<int, ExerciseParameter>> indexedParams = new Dictionary<ExerciseParameterType, Dictionary<int, ExerciseParameter>>();
            
            // Groups the parameters by type and numbers each one within its group from 0 in input
            // order, so the third wiederholungen becomes index 2 under that type.
            foreach (var p in paramSet.Parameters) {
                if (!indexedParams.ContainsKey(p.Type)) {
                    indexedParams.Add(p.Type, new Dictionary<int, ExerciseParameter>());
                }
                // The group's current Count is used as the next key, so keys run 0..n-1 with no
                // gaps, which the index lookups below rely on.
                indexedParams[p.Type].Add(indexedParams[p.Type].Count, p);
            }

            // How many repitions do we need (e.g "3x12")  ( X from X x 12) or get highest number of exercise-data-params
            int highestCount = 0;

            if (indexedParams.Count > 0) {
                // Without an override, a type with 3 values and another with 1 give 3 sets.
                highestCount = indexedParams.Max(e => e.Value.Count);
            }

            // Override if numberOfSets is given
            if (expandToNumberOfSets > 1) {
                // Example: a count of 12 yields 8 sets. A count of 3 yields 3 sets even if one
                // type holds 5 values, so that type's fourth and fifth values are not used.
                highestCount = Math.Min(8, expandToNumberOfSets);
            }

            {
                // 8 is max allowed number
                for (int i = 0; i < highestCount; i++) {
                    // Create ParameterSets (number is X)
                    List<ExerciseParameter> exerciseParams = new List<ExerciseParameter>(); // All values, which count is one
                    // Each set gets exactly one parameter per type. Example with wiederholungen
                    // [12, 10, 8], gewicht [20] and 4 sets: set 0 is (12, 20), set 1 is (10, 20),
                    // set 2 is (8, 20), and set 3 repeats the last values (8, 20).
                    foreach (var kvp in indexedParams) {
                        if (kvp.Value.Count == 1) {
                            // Single Parameter for all exercise paramsets
                            exerciseParams.Add(Copy(kvp.Value[0]));
                        } else {
                            if (kvp.Value.Count > i) {
                                // Single parameter for exercise params -> take matching one
                                exerciseParams.Add(Copy(kvp.Value[i]));
                            } else {
                                // Single parameter for exercise params -> take last one
                                exerciseParams.Add(Copy(kvp.Value[kvp.Value.Count - 1]));
                            }
                        }
                    }
                    // Every set gets a new Guid and fresh parameter copies, so no parameter object
                    // or Id is shared between sets or with the template set.
                    expandedSets.Add(new ParameterSet() {
                        Id = Guid.NewGuid(),
                        Parameters = exerciseParams.ToArray()
                    });

                }
            }

            return expandedSets.ToArray();
        }

        /// <summary>
        /// Copies Value, Unit, Type, Precision and IsEditable but assigns a new Id. Any other field
        /// of ExerciseParameter is not carried into expanded sets.
        /// </summary>
        private static ExerciseParameter Copy(ExerciseParameter exerciseParameter) {
            return new ExerciseParameter() {
                Id = Guid.NewGuid(),
                IsEditable = exerciseParameter.IsEditable,
                Precision = exerciseParameter.Precision,
                Type = exerciseParameter.Type,
                Unit = exerciseParameter.Unit,
                Value = exerciseParameter.Value
            };
        }

        /// <summary>
        /// Returns false only for the six pyramid ids. All other listed ids, and any other string
        /// including null, fall to a case that returns true.
        /// </summary>
        private static bool IsSingleSetExercise(string attributeTemplateId) {
            switch (attributeTemplateId) {
                case "mc_bodyweight1":
                case "mc_bodyweight2":
                case "mc_device1":
                case "mc_device2":
                case "mc_flex1":
                case "mc_flex2":
                case "mc_cardio":
                case "mc_speed":
                case "mc_coordination1":
                case "mc_coordination2":
                    return true;
                case "mc_pyramid_bodyweight_rep":
                    return false;
                case "mc_pyramid_bodyweight_dur":
                    return false;
                case "mc_pyramid_device_rep":
                    return false;
                case "mc_pyramid_device_weight":
                    return false;
                case "mc_pyramid_device_weightrep":
                    return false;
                case "mc_pyramid_device_dur":
                    return false;
                case "mc_empty":
                case "mc_undefined":
                case "mc_ems":
                case "mc_vibration":
                case "mc_tabata":
                    return true;
                default:
                    return true;
            }
        }

        // Gets first "saetze"-attribute and determines number of exercise sets
        private static int GetNumberOfSets(ExerciseDataSet attribute, int numberOfTabatasOrCircles, out string failMessage) {
            // Always assigned first, so a successful return leaves failMessage null for the
            // caller's check.
            failMessage = null;
            // A positive tabata/circle count wins over whatever the attribute text says.
            if (numberOfTabatasOrCircles > 0) {
                return numberOfTabatasOrCircles;
            }
            if (attribute.Type != ExerciseDataType.Saetze) {
                // -1 flags a wrong attribute type; TranslateParametersToLanvaRio3 only passes
                // Saetze attributes.
                return -1;
            }
            if (string.IsNullOrEmpty(attribute.Content)) {
                // Null or empty Saetze content means one set, without a message.
                return 1;
            }

            // Splits on single spaces and takes the first token that parses as a number. Example:
            // "3 Sätze" gives 3, "x 4" gives 4, and "-4" gives 4 because ConvertPulsePartToInt
            // keeps only the absolute value.
            string[] parts = attribute.Content.Trim().Split(' ');
            foreach (string part in parts) {

                if (IsANumber(part)) {
                    // The value is truncated toward zero and stripped of its sign before the cast,
                    // so the count is never negative.
                    return (int)ConvertPulsePartToInt(part).Value;
                }
            }
            // Reached when no token is numeric. Text such as "drei" sets failMessage, while
            // whitespace-only text trims to nothing and returns 1 quietly.
            if (!string.IsNullOrEmpty(attribute.Content?.Trim())) {
                failMessage = string.Format(Application.LanvaRio3_ParameterConversion_ParameterHasNoValue, GetTypeName(ExerciseDataType.Saetze));
                return 1; // Set to safe-value
            }
            // Fallthrough
            return 1; // Single attribute
        }

        /// <summary>
        /// Returns null for missing content, for content without numbers and for more than two
        /// numbers; the caller decides from the content whether null is an error.
        /// </summary>
        private static List<ExerciseParameter> TranslatePulsRange(ExerciseDataSet attribute) {
            if (string.IsNullOrEmpty(attribute.Content)) {
                return null;
            }

            // Splits on '-' only, so a minus sign also acts as a separator: "-120" gives the parts
            // "" and "120", the empty part is filtered out, and one value remains. Spaces around
            // the dash are tolerated because number parsing accepts surrounding white space.
            string[] parts = attribute.Content.Split('-');
            parts = parts.Where(p => IsANumber(p)).ToArray();
            if (parts.Length == 0) { // Min. 1, Max. 2 defined range
                return null;
            }
            List<ExerciseParameter> results = new List<ExerciseParameter>();


            // If pulse-range contains one value (e.g 120 bpm)
            if (parts.Length == 1) {
                // A single number is treated as the upper bound: "130" becomes one maxpuls of 130
                // and no minpuls.
                var p = ConvertPulsePartToInt(parts[0]);
                if (p == null) return null;
                p.Type = ExerciseParameterType.maxpuls;
                return new List<ExerciseParameter>() { p };
            }

            // If pulse-range contains two values (e.g 120 bpm - 140 bpm, convert to two pulse values 120 and 140
            if (parts.Length == 2) {
                // Example: "120 - 140" gives minpuls 120 and maxpuls 140. The order follows the
                // text, so "140-120" gives minpuls 140 and maxpuls 120 without a swap.
                var p2 = ConvertPulsePartToInt(parts[1]);
                p2.Type = ExerciseParameterType.maxpuls;
                var p1 = ConvertPulsePartToInt(parts[0]);
                p1.Type = ExerciseParameterType.minpuls;
                if (p1 == null || p2 == null) {
                    return null;
                }
                return new List<ExerciseParameter>() { p1, p2 };
            }
            // Three or more numbers, as in "100-120-140", give null, which the caller reports as
            // an error because the content is not blank.
            return null;
        }

        /// <summary>
        /// Null and empty tokens are not numbers. Other text is trimmed and parsed with
        /// double.TryParse in the current culture, so separators such as the decimal mark follow
        /// the thread culture.
        /// </summary>
        private static bool IsANumber(string text) {
            if (string.IsNullOrEmpty(text)) {
                return false;
            }
            return double.TryParse(text.Trim(), out _);
        }

        /// <summary>
        /// Used both for pulse values and for the Saetze count. The result is a bpm parameter with
        /// precision 0 whose Value is the absolute value truncated toward zero, for example -130
        /// becomes 130. Type is left for the caller to set.
        /// </summary>
        private static ExerciseParameter ConvertPulsePartToInt(string part) {
            bool success = double.TryParse(part, out double number);
            if (success) {
                return new ExerciseParameter() {
                    Id = Guid.NewGuid(),
                    IsEditable = false,
                    Precision = 0,
                    Unit = ExerciseParameterUnit.bpm,
                    Value = (int)Math.Abs(number)
                };
            }
            // Text that does not parse gives null; the callers pass only tokens already accepted
            // by IsANumber.
            return null;

        }

        /// <summary>
        /// Maps data types to lanvario 3 parameter types. Types without their own counterpart
        /// become "other". "Saetze" throws, because it controls the set count rather than being
        /// a parameter.
        /// </summary>
        public static ExerciseParameterType LanvaRioParameterType(ExerciseDataType type, string attributeTemplateId) {
            // Several data types share one target: Distance and Distanz map to distanz, Dauer and
            // Zeitraum to dauer, Belastung and Intensitaet to belastung, and Aerolution, Puls and
            // Pulsbereich to puls.
            switch (type) {
                case ExerciseDataType.Aerolution: return ExerciseParameterType.puls;
                case ExerciseDataType.Amplitude: return ExerciseParameterType.other;
                case ExerciseDataType.Belastung: return ExerciseParameterType.belastung;
                case ExerciseDataType.Custom: return ExerciseParameterType.other;
                case ExerciseDataType.Datum: return ExerciseParameterType.other;
                case ExerciseDataType.Dauer: return ExerciseParameterType.dauer;
                case ExerciseDataType.Distance: return ExerciseParameterType.distanz; 
                case ExerciseDataType.Distanz: return ExerciseParameterType.distanz;
                case ExerciseDataType.Einstellung1: return ExerciseParameterType.other;
                case ExerciseDataType.Einstellung2: return ExerciseParameterType.other;
                case ExerciseDataType.Einstellung3: return ExerciseParameterType.other;
                case ExerciseDataType.Empty: return ExerciseParameterType.other;
                case ExerciseDataType.Frequenz: return ExerciseParameterType.other;
                case ExerciseDataType.Gewicht: return ExerciseParameterType.gewicht;
                case ExerciseDataType.Intensitaet: return ExerciseParameterType.belastung;
                case ExerciseDataType.Invalid: return ExerciseParameterType.other;
                case ExerciseDataType.Pause: return ExerciseParameterType.pause;
                case ExerciseDataType.Puls: return ExerciseParameterType.puls;
                case ExerciseDataType.Pulsbereich: return ExerciseParameterType.puls;
                // Throws instead of returning a type, so callers must filter Saetze out first, as
                // TranslateParametersToLanvaRio3 does with its continue.
                case ExerciseDataType.Saetze: throw new Exception("Error handling exercise attribute 'Saetze'.");
                case ExerciseDataType.Speed: return ExerciseParameterType.geschwindigkeit;
                case ExerciseDataType.Titel: return ExerciseParameterType.other;
                case ExerciseDataType.Wiederholungen: return ExerciseParameterType.wiederholungen;
                case ExerciseDataType.Winkel: return ExerciseParameterType.other;
                case ExerciseDataType.Zeitraum: return ExerciseParameterType.dauer;
                default:
                    // Fallthrough for unknown attribute translation
                    return ExerciseParameterType.other;
            }
        }

        /// <summary>
        /// Every space-separated token that parses as a number is a candidate, and only the first
        /// is stored. With precision 0 it becomes a non-negative integer with any fraction cut off
        /// (for example "-3" stores 3); otherwise the parsed double is kept unchanged, sign
        /// included.
        /// </summary>
        private static void SetValue(ref ExerciseParameter exerciseParam, string content, out string failMessage) {
            failMessage = null;
            // Only the space character separates tokens, so "8-12" or "12kg" each stay one token.
            string[] strl = content.Split(' ');


            string[] numbers = strl.Where(p => IsANumber(p)).ToArray();
            string[] nonNumbersParts = strl.Where(p => !IsANumber(p)).ToArray();

            if (numbers.Length == 0) {
                // No number found
                if(nonNumbersParts.Length > 0) {
                    // Text with no numeric token fails here. Examples: "8-12" is a single token
                    // that is not a number, and so is "zwölf"; either way the message names the
                    // localized parameter type.
                    failMessage = string.Format(Application.LanvaRio3_ParameterConversion_ParameterHasNoValue, GetParameterType(exerciseParam.Type));
                    return; // Param without value
                }
                // Without any token at all, the value falls back to 0 and no message is set.
                exerciseParam.Value = 0;
                return;
            }
            if (numbers.Length > 1) {
                // Information only, ignored for lanvario 3 communication
                LogManager.GetLogger("lanvario 3 Workout").Error("Encountered more than one value in exercise parameter '" + content + "'. Only the first value will be transmitted.");
                ApplicationHelperTools.ShowWarning(Application.LanvaRio3_TooManyNumbersInParameterHeadline, string.Format(Application.LanvaRio3_TooManyNumbersInParameterInfo, content), false, false);
            }

            // Use first number element
            if (double.TryParse(numbers[0], out double val)) {
                // Truncate to positive int if precision is 0
                exerciseParam.Value = exerciseParam.Precision < 1 ? (int)Math.Abs(val) : val;
            } else {
                // If the first numeric token does not parse again here, it is logged and the value
                // is set to 0 without a failMessage.
                LogManager.GetLogger("lanvario 3 Workout").Error($"Could not parse value:'{numbers[0]} from field content '{content}'.");
                exerciseParam.Value = 0;
            }
        }

        private static ExerciseParameterUnit GetUnit(string content, ExerciseDataType type, out string failMessage) {
            failMessage = null;
            if (string.IsNullOrEmpty(content)) {
                // Empty content maps to the empty unit without looking at the allowed list.
                return ExerciseParameterUnit.empty;
            }

            // The unit is chosen from the allowed units of this data type, so the same token can
            // mean different units for different types.
            return DetermineUnit(content, GetAllowedUnits(type), type, out failMessage);
        }

        /// <summary>
        /// The first entry of each list is the default when the text names no unit, so order
        /// matters. Dauer "30" gets sec, Zeitraum "30" gets min, Gewicht "80" gets kg and Belastung
        /// "100" gets empty.
        /// </summary>
        public static List<ExerciseParameterUnit> GetAllowedUnits(ExerciseDataType type) {
            // !!! ACHTUNG - Neue Werte bitte auch GetUnitName hinzufügen !!!
            switch (type) {
                case ExerciseDataType.Aerolution: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.bpm };
                case ExerciseDataType.Amplitude: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                case ExerciseDataType.Belastung: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty, ExerciseParameterUnit.watt, ExerciseParameterUnit.kg, ExerciseParameterUnit.km, ExerciseParameterUnit.m, ExerciseParameterUnit.kmh, ExerciseParameterUnit.msec };
                case ExerciseDataType.Custom: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty }; // <Do Not Change>
                case ExerciseDataType.Datum: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                case ExerciseDataType.Dauer: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.sec, ExerciseParameterUnit.min, ExerciseParameterUnit.h };
                case ExerciseDataType.Distance: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.m, ExerciseParameterUnit.cm, ExerciseParameterUnit.km };
                case ExerciseDataType.Distanz: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.m, ExerciseParameterUnit.cm, ExerciseParameterUnit.km };
                case ExerciseDataType.Einstellung1: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                case ExerciseDataType.Einstellung2: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                case ExerciseDataType.Einstellung3: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                // "Empty" allows no unit at all, so DetermineUnit always returns "empty" for it.
                case ExerciseDataType.Empty: return new List<ExerciseParameterUnit>();
                case ExerciseDataType.Frequenz: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                case ExerciseDataType.Gewicht: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.kg, ExerciseParameterUnit.lbs };
                case ExerciseDataType.Intensitaet: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty, ExerciseParameterUnit.bpm, ExerciseParameterUnit.kmh, ExerciseParameterUnit.watt, ExerciseParameterUnit.msec, ExerciseParameterUnit.km, ExerciseParameterUnit.m };
                case ExerciseDataType.Invalid: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                case ExerciseDataType.Pause: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.sec, ExerciseParameterUnit.min, ExerciseParameterUnit.h };
                case ExerciseDataType.Puls: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.bpm };
                case ExerciseDataType.Pulsbereich: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.bpm };
                case ExerciseDataType.Saetze: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                case ExerciseDataType.Speed: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.msec, ExerciseParameterUnit.kmh, ExerciseParameterUnit.watt };
                case ExerciseDataType.Titel: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                case ExerciseDataType.Wiederholungen: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                case ExerciseDataType.Winkel: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
                case ExerciseDataType.Zeitraum: return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.min, ExerciseParameterUnit.h, ExerciseParameterUnit.sec };
                default:
                    return new List<ExerciseParameterUnit>() { ExerciseParameterUnit.empty };
            }
        }

        /// <summary>
        /// Looks up every space-separated token, case-insensitively, in a table built from the
        /// allowed units' enum names plus aliases. The first token that matches wins, wherever it
        /// stands in the text.
        /// </summary>
        private static ExerciseParameterUnit DetermineUnit(string content, List<ExerciseParameterUnit> allowedUnits, ExerciseDataType type, out string failMessage) {
            failMessage = null;
            // Magie: seperate Anzahl (1. Token) & Content-Type (Unit)
            string[] strl = content.Split(' ');
            // The table is rebuilt on every call from the allowed list, so aliases exist only for
            // units this type accepts.
            Dictionary<string, int> knowenUnits = new Dictionary<string, int>();
            if (knowenUnits != null) {
                // Commont unit-name-representations:
                // hours  - "h" 
                // minutes - "'", "´", "min", "m"
                // seconds - "''", "´´", "\"", "sec" "sek", "s"
                // pounds - "lb", "lbs"
                // kilograms - "kg"  (DataStore uses "kg")
                // BPM - "bpm"
                //  km/h "kmh" "km/h"
                //  watt   "watt"  "w"
                //  m/sek, kmh  m/s  m/sec,  m/\" ,  m/sek , msec

                // Add all allowed units
                foreach (ExerciseParameterUnit unit in allowedUnits) {
                    // Keys are the lower-case enum names, for example "kmh"; the stored int is
                    // cast back to the enum on a match.
                    if (!knowenUnits.ContainsKey(unit.ToString().Trim().ToLower())) {
                        knowenUnits.Add(unit.ToString().Trim().ToLower(), (int)unit);
                    }
                }
                // Aliases are added only when their target unit is allowed. So "m" means minutes
                // for Dauer, Pause and Zeitraum, but meters for Belastung, Distance, Distanz and
                // Intensitaet, which allow m and not min.
                if (knowenUnits.ContainsKey("h")) knowenUnits.Add("std", (int)ExerciseParameterUnit.h);
                if (knowenUnits.ContainsKey("min")) {
                    knowenUnits.Add("'", (int)ExerciseParameterUnit.min);
                    knowenUnits.Add("´", (int)ExerciseParameterUnit.min);
                    // Dictionary.Add throws on a duplicate key, so no allowed-unit list may hold
                    // both min and m; none in GetAllowedUnits does.
                    knowenUnits.Add("m", (int)ExerciseParameterUnit.min);
                }
                if (knowenUnits.ContainsKey("sec")) {
                    knowenUnits.Add("''", (int)ExerciseParameterUnit.sec);
                    knowenUnits.Add("´´", (int)ExerciseParameterUnit.sec);
                    knowenUnits.Add("\"", (int)ExerciseParameterUnit.sec);
                    knowenUnits.Add("sek", (int)ExerciseParameterUnit.sec);
                    knowenUnits.Add("s", (int)ExerciseParameterUnit.sec);
                }
                if (knowenUnits.ContainsKey("watt")) knowenUnits.Add("w", (int)ExerciseParameterUnit.watt);
                if (knowenUnits.ContainsKey("kmh")) knowenUnits.Add("km/h", (int)ExerciseParameterUnit.kmh);
                if (knowenUnits.ContainsKey("msec")) {
                    knowenUnits.Add("m/sec", (int)ExerciseParameterUnit.msec);
                    knowenUnits.Add("m/sek", (int)ExerciseParameterUnit.msec);
                    knowenUnits.Add("m/\"", (int)ExerciseParameterUnit.msec);
                    knowenUnits.Add("m/s", (int)ExerciseParameterUnit.msec);
                }
            }

            // Example: Zeitraum "45 min" matches "min", Distanz "5 KM" matches "km" after
            // lower-casing, and Speed "12 km/h" matches the alias added for kmh.
            foreach (var element in strl) {
                // Second element is type? Found element 
                if (knowenUnits.ContainsKey(element.Trim().ToLower())) {
                    // Number tokens never match, because every key is a unit name or a symbol.
                    return (ExerciseParameterUnit)knowenUnits[element.Trim().ToLower()];
                }
            }

            // Fallthrough: We don't know unit, save unit none

            if (allowedUnits.Count > 0) {
                // Attribute has a unit, we don't know it, nor did we find it below
                if(strl.Length > 1) {
                    // Reached only when the text has several tokens and none is a known unit. The
                    // second token is named in the message, so Gewicht "80 kilo" reports "kilo"
                    // and Wiederholungen "3 x 12" reports "x"; the caller then aborts. A single
                    // token such as "80" falls to the default below.
                    failMessage = string.Format(Application.LanvaRio3_UnitMismatch, strl[1], GetTypeName(type));
                    // We pass no unit
                    return ExerciseParameterUnit.empty;
                }
                // Use first registered unit of parameter
                return allowedUnits[0];
            }
            // Only a type whose allowed list is empty, which in GetAllowedUnits is Empty alone,
            // gets here.
            return ExerciseParameterUnit.empty;
        }

        #region unit-precision and value-truncation
        /// <summary>
        /// Returns the number of decimal places for a unit and type pair, or -1 with a UnitMismatch
        /// message when the pair has no entry. The outer switch is on the unit and the inner one on
        /// the data type. SetValue only tells 0 apart from higher values: at 0 it truncates to a
        /// non-negative integer.
        /// </summary>
        private static int ParameterPrecision(ref ExerciseParameterUnit unit, ExerciseDataType type, out string failMessage) {
            failMessage = null;
            // KeyValuePair<[Einheit], int>[Nachkommastelle] - Nicht enthalten Einheiten werden abgelehnt
            switch (unit) {
                case ExerciseParameterUnit.bpm:
                    // Puls/Pulsbereich/Speed/Frequenz
                    switch (type) {
                        case ExerciseDataType.Aerolution: return 0;
                        case ExerciseDataType.Belastung: return 0;
                        case ExerciseDataType.Custom: return 0;
                        case ExerciseDataType.Empty: return 0;
                        case ExerciseDataType.Frequenz: return 0;
                        case ExerciseDataType.Intensitaet: return 0;
                        case ExerciseDataType.Puls: return 0;
                        case ExerciseDataType.Pulsbereich: return 0;
                        case ExerciseDataType.Speed: return 0;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                case ExerciseParameterUnit.cm:
                    // Belastung/Custom/Intensität/Distanz
                    switch (type) {
                        case ExerciseDataType.Belastung: return 0;
                        case ExerciseDataType.Custom: return 0; // <DoNotChange>
                        case ExerciseDataType.Distance: return 0;
                        case ExerciseDataType.Distanz: return 0;
                        case ExerciseDataType.Einstellung1: return 1;
                        case ExerciseDataType.Einstellung2: return 1;
                        case ExerciseDataType.Einstellung3: return 1;
                        case ExerciseDataType.Empty: return 0;
                        case ExerciseDataType.Intensitaet: return 0;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                // For Dauer, Pause and Zeitraum the unit is rewritten to min through ref and two
                // decimals are used; every other type listed here keeps m.
                case ExerciseParameterUnit.m:
                    // Bei Zeitangaben wird die Einheit als Minuten übernommen
                    switch (type) {
                        case ExerciseDataType.Belastung: return 1;
                        case ExerciseDataType.Custom: return 2;
                        case ExerciseDataType.Dauer: unit = ExerciseParameterUnit.min; return 2;
                        case ExerciseDataType.Distance: return 1;
                        case ExerciseDataType.Distanz: return 1;
                        case ExerciseDataType.Einstellung1: return 2;
                        case ExerciseDataType.Einstellung2: return 2;
                        case ExerciseDataType.Einstellung3: return 2;
                        case ExerciseDataType.Empty: return 0;
                        case ExerciseDataType.Intensitaet: return 1;
                        case ExerciseDataType.Pause: unit = ExerciseParameterUnit.min; return 2;
                        case ExerciseDataType.Zeitraum: unit = ExerciseParameterUnit.min; return 2;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                // Pounds get no decimals for every type listed, so a pound value is cut to whole
                // pounds.
                case ExerciseParameterUnit.lbs:
                    // Belastung/Gewicht/Einstellung
                    switch (type) {
                        case ExerciseDataType.Belastung: return 0; // Belastung
                        case ExerciseDataType.Custom: return 0;
                        case ExerciseDataType.Einstellung1: return 0; // Einstellung
                        case ExerciseDataType.Einstellung2: return 0; // Einstellung
                        case ExerciseDataType.Einstellung3: return 0; // Einstellung
                        case ExerciseDataType.Empty: return 0;
                        case ExerciseDataType.Gewicht: return 0; // Gewicht
                        case ExerciseDataType.Intensitaet: return 0;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }

                case ExerciseParameterUnit.kg:
                    // Gewicht/Custom/Belastung/Intensität
                    switch (type) {
                        case ExerciseDataType.Belastung: return 1;
                        case ExerciseDataType.Custom: return 2; // <DoNotChange>
                        case ExerciseDataType.Distance: return 1;
                        case ExerciseDataType.Distanz: return 1;
                        case ExerciseDataType.Einstellung1: return 2;
                        case ExerciseDataType.Einstellung2: return 2;
                        case ExerciseDataType.Einstellung3: return 2;
                        case ExerciseDataType.Empty: return 0;
                        case ExerciseDataType.Gewicht: return 1;
                        case ExerciseDataType.Intensitaet: return 1;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                // Hours get two decimals for every listed type, so fractions of an hour are kept.
                case ExerciseParameterUnit.h:
                    switch (type) {
                        case ExerciseDataType.Belastung: return 2;
                        case ExerciseDataType.Custom: return 2;
                        case ExerciseDataType.Dauer: return 2;
                        case ExerciseDataType.Distance: return 2;
                        case ExerciseDataType.Distanz: return 2;
                        case ExerciseDataType.Einstellung1: return 2;
                        case ExerciseDataType.Einstellung2: return 2;
                        case ExerciseDataType.Einstellung3: return 2;
                        case ExerciseDataType.Empty: return 2;
                        case ExerciseDataType.Frequenz: return 2;
                        case ExerciseDataType.Intensitaet: return 2;
                        case ExerciseDataType.Pause: return 2;
                        case ExerciseDataType.Wiederholungen: return 2;
                        case ExerciseDataType.Zeitraum: return 2;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                case ExerciseParameterUnit.kmh:
                    switch (type) {
                        case ExerciseDataType.Belastung: return 1;
                        case ExerciseDataType.Custom: return 2; // <DoNotChange>
                        case ExerciseDataType.Einstellung1: return 2;
                        case ExerciseDataType.Einstellung2: return 2;
                        case ExerciseDataType.Einstellung3: return 2;
                        case ExerciseDataType.Empty: return 0;
                        case ExerciseDataType.Intensitaet: return 1;
                        case ExerciseDataType.Speed: return 1;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                case ExerciseParameterUnit.km:
                    switch (type) {
                        case ExerciseDataType.Belastung: return 2;
                        case ExerciseDataType.Custom: return 2; // <DoNotChange>
                        case ExerciseDataType.Dauer: return 2;
                        case ExerciseDataType.Distance: return 2;
                        case ExerciseDataType.Distanz: return 2;
                        case ExerciseDataType.Einstellung1: return 2;
                        case ExerciseDataType.Einstellung2: return 2;
                        case ExerciseDataType.Einstellung3: return 2;
                        case ExerciseDataType.Empty: return 2;
                        case ExerciseDataType.Intensitaet: return 2;
                        case ExerciseDataType.Speed: return 2;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                // Pause and Zeitraum in minutes get precision 0, so their minute values are
                // truncated to whole minutes, while Dauer keeps one decimal.
                case ExerciseParameterUnit.min:
                    // Duration/Time/Stopped-Pause, Dauer, Pulstimer
                    switch (type) {
                        case ExerciseDataType.Belastung: return 1;
                        case ExerciseDataType.Custom: return 2; // <DoNotChange>
                        case ExerciseDataType.Dauer: return 1; // Dauer
                        case ExerciseDataType.Einstellung1: return 2;
                        case ExerciseDataType.Einstellung2: return 2;
                        case ExerciseDataType.Einstellung3: return 2;
                        case ExerciseDataType.Empty: return 0;
                        case ExerciseDataType.Intensitaet: return 1;
                        case ExerciseDataType.Pause: return 0;
                        case ExerciseDataType.Zeitraum: return 0;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                case ExerciseParameterUnit.empty:
                    // Alle ausser Laktatwerte
                    switch (type) {
                        // Examples: Wiederholungen "12" ends here with precision 0 and stores 12,
                        // while Belastung "100" gets precision 1 and keeps any fraction.
                        case ExerciseDataType.Aerolution: return 0;
                        case ExerciseDataType.Amplitude: return 2;
                        case ExerciseDataType.Belastung: return 1;
                        case ExerciseDataType.Custom: return 2; // <DoNotChange>
                        case ExerciseDataType.Datum: return 0;
                        case ExerciseDataType.Dauer: return 1;
                        case ExerciseDataType.Distance: return 1;
                        case ExerciseDataType.Distanz: return 1;
                        case ExerciseDataType.Einstellung1: return 2;
                        case ExerciseDataType.Einstellung2: return 2;
                        case ExerciseDataType.Einstellung3: return 2;
                        case ExerciseDataType.Empty: return 0;
                        case ExerciseDataType.Frequenz: return 0;
                        case ExerciseDataType.Gewicht: return 1;
                        case ExerciseDataType.Intensitaet: return 1;
                        case ExerciseDataType.Invalid: return 0;
                        case ExerciseDataType.Pause: return 0;
                        case ExerciseDataType.Puls: return 0;
                        case ExerciseDataType.Pulsbereich: return 0;
                        case ExerciseDataType.Saetze: return 0;
                        case ExerciseDataType.Speed: return 1;
                        case ExerciseDataType.Titel: return 0;
                        case ExerciseDataType.Wiederholungen: return 0;
                        case ExerciseDataType.Winkel: return 0;
                        case ExerciseDataType.Zeitraum: return 0;
                        default:
                            // "empty" is accepted for every type. Unknown types get two decimal
                            // places instead of an error.
                            return 2; // Custom
                    }
                case ExerciseParameterUnit.msec:
                    // Belastung/Custom/Intensität/Speed/Puls
                    switch (type) {
                        case ExerciseDataType.Belastung: return 2;
                        case ExerciseDataType.Custom: return 2; // <DoNotChange>
                        case ExerciseDataType.Einstellung1: return 2;
                        case ExerciseDataType.Einstellung2: return 2;
                        case ExerciseDataType.Einstellung3: return 2;
                        case ExerciseDataType.Empty: return 2;
                        case ExerciseDataType.Intensitaet: return 2;
                        case ExerciseDataType.Puls: return 2;
                        case ExerciseDataType.Pulsbereich: return 2;
                        case ExerciseDataType.Speed: return 2;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                // Seconds always get precision 0, so second values are stored as whole,
                // non-negative numbers.
                case ExerciseParameterUnit.sec:
                    switch (type) {
                        case ExerciseDataType.Belastung: return 0;
                        case ExerciseDataType.Custom: return 0;
                        case ExerciseDataType.Dauer: return 0;
                        case ExerciseDataType.Distance: return 0;
                        case ExerciseDataType.Distanz: return 0;
                        case ExerciseDataType.Einstellung1: return 0;
                        case ExerciseDataType.Einstellung2: return 0;
                        case ExerciseDataType.Einstellung3: return 0;
                        case ExerciseDataType.Empty: return 0;
                        case ExerciseDataType.Intensitaet: return 0;
                        case ExerciseDataType.Pause: return 0;
                        case ExerciseDataType.Zeitraum: return 0;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                case ExerciseParameterUnit.watt:
                    switch (type) {
                        case ExerciseDataType.Amplitude: return 1; // Amplitude/Einstellung
                        case ExerciseDataType.Belastung: return 1;
                        case ExerciseDataType.Custom: return 2; // <DoNotChange>
                        case ExerciseDataType.Einstellung1: return 2; // Einstellung
                        case ExerciseDataType.Einstellung2: return 2; // Einstellung
                        case ExerciseDataType.Einstellung3: return 2; // Einstellung
                        case ExerciseDataType.Empty: return 0;
                        case ExerciseDataType.Gewicht: return 1;
                        case ExerciseDataType.Intensitaet: return 1;
                        case ExerciseDataType.Speed: return 1;
                        default:
                            failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                            return -1;
                    }
                // Any unit without a case of its own is rejected with -1.
                default:
                    failMessage = string.Format(Application.LanvaRio3_UnitMismatch, GetUnitName(unit), GetTypeName(type));
                    return -1;
            }
        }
        #endregion

        #region Specials
        /// <summary>
        /// Localized enum text, used only to build failure messages.
        /// </summary>
        private static string GetTypeName(ExerciseDataType type) {
            return Localization.Tools.GetLocalizedEnumValue(type);
        }

        private static string GetUnitName(ExerciseParameterUnit unit) {
            return Localization.Tools.GetLocalizedEnumValue(unit);
        }

        /// <summary>
        /// Names the target parameter type, rather than the source data type, in the message
        /// SetValue produces when no value is found.
        /// </summary>
        private static string GetParameterType(ExerciseParameterType type) {
            return Localization.Tools.GetLocalizedEnumValue(type);
        }
        #endregion



        private static ParameterSet[] MCBodyweightParameters(ExerciseData exercise, int subType) {
            return null;
        }

        /// <summary>
        /// Arbitrary values that should be transmitted to lanvario 3 using the standard lanvario 2 units that are not part of ExerciseParameterUnit.
        /// </summary>
        private enum AdditionalUnits {
            /// <summary>
            /// The degree unit (i.e°) is not part of lanvario 2 units and hence not part of ExerciseParameterUnit.
            /// However, strings with the pattern "X°" or "X degree" should still be recognized.
            /// </summary>
            Degree = 0,

            /// <summary>
            /// Repetitions are not part of lanvario 2 units and hence not part of ExerciseParameterUnit.
            /// </summary>
            Repetitions = 1,

            /// <summary>
            /// The Hertz unit (i.e Hz) is not part of lanvario 2 units and hence not part of ExerciseParameterUnit.
            /// </summary>
            Hz = 2
        }
    }
}
