/*
 * Keeps per-exercise overrides (name, description, level, number, active flag, attribute template,
 * group) in a dictionary keyed by exercise id. The dictionary is stored as XML under one
 * user-configuration key, compressed and marked with a "Base64_" prefix. On construction it is
 * read from that key; when the key is empty, the user override file, or failing that the internal
 * one, is copied into it. ConfigureExerciseInfo applies an entry to an exercise.
 * SaveExerciseOverrides writes current internal-pool values into the dictionary, saves it and
 * rebuilds it from the saved XML; import and export move overrides between that store and files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.Tools;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Workout.Exercises
{
    /// <summary>
    /// holds all overrides
    /// </summary>
    [XmlRoot("ExerciseOverrides")]
    public class ExerciseOverrides
    {
        /// <summary>
        /// Shared by all four read and write methods, so each uses the same ExerciseOverrides XML
        /// shape.
        /// </summary>
        private static readonly XmlSerializer _xs = new XmlSerializer(typeof(ExerciseOverrides));

        [XmlElement("OverrideData")]
        public ExerciseOverrideData[] Overrides = new ExerciseOverrideData[0];

        public ExerciseOverrides() { }

        internal ExerciseOverrides(ExerciseOverrideData[] overrides)
        {
            Overrides = overrides;
        }

        public static ExerciseOverrides FromStream(Stream s)
        {
            // The as cast gives null only when the root is not ExerciseOverrides; malformed XML
            // makes Deserialize throw.
            return _xs.Deserialize(s) as ExerciseOverrides;
        }

        public static ExerciseOverrides FromXml(string s)
        {
            using (var stringReader = new StringReader(s))
            {
                return _xs.Deserialize(stringReader) as ExerciseOverrides;
            }
        }

        public void WriteToStream(Stream s)
        {
            _xs.Serialize(s, this);
        }

        public string ToXml()
        {
            using (var stringWriter = new StringWriter())
            {
                _xs.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }
        }
    }

    /// <summary>
    /// holds the overrides of a specific exercise
    /// </summary>
    public class ExerciseOverrideData
    {
        [XmlAttribute("level")]
        public int Level;

        [XmlAttribute("attributeTemplate")]
        public string AttributeTemplate;

        [XmlAttribute("category")]
        public string Category { get; set; }

        [XmlElement("description")]
        public string Description = "";

        /// <summary>
        /// -1 means no group; ConfigureExerciseInfo changes groups and UserCategoryId only when
        /// this is above -1.
        /// </summary>
        [XmlAttribute("group")]
        public int Group = -1;

        [XmlAttribute("id")]
        public string Id = "";

        [XmlAttribute("isActive")]
        public bool IsActive = true;

        [XmlAttribute("name")]
        public string Name = "";

        [XmlAttribute("no")]
        public string No = "";

        [XmlAttribute("userCategoryId")]
        public int UserCategoryId { get; set; } = -1;

        public ExerciseOverrideData() { }
    }

    /// <summary>
    /// This static class handles the configuration overrides of exercise id's.
    /// </summary>
    internal class ExerciseConfigurationManager
    {
        /// <summary>
        /// The single configuration key under which all overrides are stored.
        /// </summary>
        private const string configId = "internalExerciseOverrides";
        private readonly string _internalConfigPath;
        private readonly Dictionary<string, ExerciseOverrideData> _map;
        private readonly string _userConfigPath;

        /// <summary>
        /// Creates a new instance of <see cref="ExerciseConfigurationManager"/>.
        /// </summary>
        internal ExerciseConfigurationManager(WorkoutConfiguration config)
        {
            _internalConfigPath = ApplicationHelperTools.ProcessPath(config.InternalExerciseOverrideFile);
            _userConfigPath = ApplicationHelperTools.ProcessPath(config.UserExerciseOverrideFile);
            _map = new Dictionary<string, ExerciseOverrideData>();
            ReloadDictionary();
        }

        /// <summary>
        /// Source order: stored configuration, then the user file, then the internal file. A file
        /// that is read is saved straight into the configuration, so later starts read the
        /// configuration. If no source exists, the dictionary stays empty.
        /// </summary>
        private void ReloadDictionary()
        {
            var s = LoadConfiguration();

            if (s == null)
            {
                // falls keine userExerciseOverride existiert und die internal vorhanden ist soll diese kopiert werden
                if (!File.Exists(_userConfigPath))
                {
                    if (File.Exists(_internalConfigPath))
                    {
                        using (var sr = new StreamReader(_internalConfigPath, true))
                        {
                            s = sr.ReadToEnd();
                            SaveConfiguration(s);
                        }
                    }
                }
                else
                {
                    using (var sr = new StreamReader(_userConfigPath, true))
                    {
                        s = sr.ReadToEnd();
                        SaveConfiguration(s);
                    }
                }
            }

            CreateDictionary(s);
        }

        /// <summary>
        /// Values starting with "Base64_" have those 7 characters stripped and are unzipped, for
        /// example "Base64_ABC" decodes "ABC"; other values are returned as plain XML. Null means
        /// nothing is stored.
        /// </summary>
        private static string LoadConfiguration()
        {
            var result = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(configId);
            if (result != null)
            {
                if (!result.StartsWith("Base64_"))
                {
                    return result;
                }
                return ZipUtil.ConvertToUnzippedString(result.Substring(7));
            }
            return null;
        }

        /// <summary>
        /// Clears and refills the map; null XML leaves it empty, and on duplicate ids the first
        /// entry is kept.
        /// </summary>
        private void CreateDictionary(string xml)
        {
            ExerciseOverrides overrides = null;
            _map.Clear();
            if (xml != null)
            {
                overrides = ExerciseOverrides.FromXml(xml);
            }
            if (overrides != null && overrides.Overrides != null)
            {
                foreach (var exerciseOverride in overrides.Overrides)
                {
                    if (!_map.ContainsKey(exerciseOverride.Id))
                    {
                        _map.Add(exerciseOverride.Id, exerciseOverride);
                    }
                }
            }
        }

        internal void ConfigureExerciseInfo(ref ExerciseInfo exerciseInfo)
        {
            // if the exerciseId has no override configured, do nothing
            if (!_map.ContainsKey(exerciseInfo.Id))
                return;

            var data = _map[exerciseInfo.Id];
            // OverrideApplied compares only name, description, attribute template and level, taken
            // before they are overwritten; number and active flag are copied but not compared.
            exerciseInfo.OverrideApplied = exerciseInfo.Name != data.Name
                                           || exerciseInfo.Description != data.Description
                                           || exerciseInfo.RecommendedSetId != data.AttributeTemplate
                                           || exerciseInfo.Level != data.Level;

            exerciseInfo.Name = data.Name;
            exerciseInfo.Description = data.Description;
            exerciseInfo.Level = data.Level;
            exerciseInfo.Number = data.No;
            exerciseInfo.IsActive = data.IsActive;

            // An empty attribute template in the override keeps the exercise's current
            // recommendation.
            if (!string.IsNullOrEmpty(data.AttributeTemplate))
            {
                exerciseInfo.RecommendedSetId = data.AttributeTemplate;
            }
            if (data.Group > -1)
            {
                exerciseInfo.UserCategoryId = data.UserCategoryId;
                var newGroups = new List<Indication>(exerciseInfo.Groups);
                var group = exerciseInfo.Groups.FirstOrDefault(g => g.Group == data.Group && g.Category == data.Category);
                // A group missing from the exercise is inserted first: Groups [{speed, 2}] with an
                // override of Group 3, Category "ems" become [{ems, 3}, {speed, 2}]. Without a
                // category, nothing is inserted.
                if (group == null && !string.IsNullOrEmpty(data.Category))
                {
                    newGroups.Insert(0, new Indication { Category = data.Category, Group = data.Group });
                    exerciseInfo.Groups = newGroups.ToArray();

                }

                if (string.IsNullOrEmpty(exerciseInfo.RecommendedSetId))
                {
                    // With no recommendation, the first group's category is used, which after an
                    // insert above is the override's own category.
                    var tmp = exerciseInfo.Groups.FirstOrDefault();
                    if (tmp != null)
                        exerciseInfo.RecommendedSetId = tmp.Category;
                }
            }
        }

        /// <summary>
        /// Changes only the in-memory map; unlike CreateDictionary, a later duplicate id replaces
        /// the earlier one. Nothing is saved here.
        /// </summary>
        public void IntegratePoolOverrides(ExerciseOverrides overrides)
        {
            // save in dictionary
            if (overrides != null && overrides.Overrides != null)
            {
                foreach (var exerciseOverride in overrides.Overrides)
                {
                    if (!_map.ContainsKey(exerciseOverride.Id))
                    {
                        _map.Add(exerciseOverride.Id, exerciseOverride);
                    }
                    else
                    {
                        _map[exerciseOverride.Id] = exerciseOverride;
                    }
                }
            }
        }

        internal void ImportExerciseOverrides(string fileName)
        {
            try
            {
                // The file is parsed first, so an unreadable file fails before the map or the
                // stored configuration change.
                var overrides = ExerciseOverrides.FromXml(File.ReadAllText(fileName));
                // The internal pools are written first, so the imported fields take precedence
                // for the exercises in those pools.
                SaveExerciseOverrides(WorkoutManager.Instance.Factory.GetExercisePools(ExercisePool.PoolTypes.Internal));
                IntegratePoolOverrides(overrides);
                // An empty pool array skips the merge step, so the map with the imported entries
                // is saved as it is and rebuilt from the saved XML.
                SaveExerciseOverrides(new ExercisePool[0]);
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is shown to the user with the full exception
                // text; earlier steps that already ran stay saved.
                EvmeVioUI.Instance.ShowError(
                    Localization.Application.Workout_LoadOverridesFailedMessage,
                    Localization.Application.WorkoutTools_ImportFailedDescription + "\r\n\r\n" + ex.ToString(),
                    ex,
                    false);
            }
        }

        /// <summary>
        /// Writes the current values of one internal pool to a file, built in a separate map so the
        /// stored overrides are not touched; other pool types return without writing anything.
        /// </summary>
        internal void ExportExerciseOverrides(ExercisePool pool, string fileName)
        {
            try
            {
                var map = new Dictionary<string, ExerciseOverrideData>();
                if (pool.PoolType != ExercisePool.PoolTypes.Internal)
                    return;
                foreach (var tool in pool.Exercises)
                {
                    // If the pool lists an id twice, the later exercise's values end up in the
                    // file.
                    if (!map.ContainsKey(tool.Id))
                    {
                        map.Add(tool.Id, new ExerciseOverrideData());
                    }
                    var data = map[tool.Id];
                    data.Description = tool.Description;
                    // Only the first group of the exercise is recorded; with no groups, Category
                    // is empty and Group is -1, which ConfigureExerciseInfo treats as no group.
                    data.Category = tool.Groups.Length > 0
                                   ? tool.Groups[0].Category
                                   : string.Empty;
                    data.UserCategoryId = tool.UserCategoryId;
                    data.Group = tool.Groups.Length > 0
                                     ? tool.Groups[0].Group
                                     : -1;
                    data.Id = tool.Id;
                    data.IsActive = tool.IsActive;
                    data.Level = tool.Level;
                    data.Name = tool.Name;
                    data.No = tool.Number;
                    data.AttributeTemplate = tool.RecommendedSetId;
                }
                var overrides = new ExerciseOverrides(new List<ExerciseOverrideData>(map.Values).ToArray());
                string xml = overrides.ToXml();
                File.WriteAllText(fileName, xml);
            }
            catch (Exception ex)
            {
                EvmeVioUI.Instance.ShowError(
                    Localization.Application.Workout_SaveOverridesFailedMessage,
                    Localization.Application.WorkoutTools_ImportFailedDescription + "\r\n\r\n" + ex.ToString(),
                    ex,
                    false);
            }
        }

        /// <summary>
        /// Merges the exercises of the internal pools into the overrides and saves them to the user configuration.
        /// </summary>
        internal void SaveExerciseOverrides(ExercisePool[] pools)
        {
            foreach (var pool in pools)
            {
                if (pool.PoolType != ExercisePool.PoolTypes.Internal)
                    continue;
                foreach (var tool in pool.Exercises)
                {
                    if (!_map.ContainsKey(tool.Id))
                    {
                        _map.Add(tool.Id, new ExerciseOverrideData());
                    }
                    // Each field of an existing entry is overwritten with the exercise's current
                    // value; entries for exercises outside these pools are kept.
                    var data = _map[tool.Id];
                    data.Description = tool.Description;
                    data.Category = tool.Groups.Length > 0
                                   ? tool.Groups[0].Category
                                   : string.Empty;
                    data.UserCategoryId = tool.UserCategoryId;
                    data.Group = tool.Groups.Length > 0
                                     ? tool.Groups[0].Group
                                     : -1;
                    data.Id = tool.Id;
                    data.IsActive = tool.IsActive;
                    data.Level = tool.Level;
                    data.Name = tool.Name;
                    data.No = tool.Number;
                    data.AttributeTemplate = tool.RecommendedSetId;
                }
            }
            var overrides = new ExerciseOverrides(new List<ExerciseOverrideData>(_map.Values).ToArray());
            string xml = overrides.ToXml();
            SaveConfiguration(xml);
            // Rebuilding from the saved XML leaves the map holding fresh objects that match
            // exactly what was stored.
            CreateDictionary(xml);
        }

        internal void ResetGlobalExerciseOverrides()
        {
            // Clearing first means only the current internal-pool values are saved; overrides for
            // exercises outside those pools are dropped.
            _map.Clear();
            SaveExerciseOverrides(WorkoutManager.Instance.Factory.GetExercisePools(ExercisePool.PoolTypes.Internal));
        }

        /// <summary>
        /// Removes the pool's entries from the map only; the stored configuration keeps them until
        /// the next SaveExerciseOverrides.
        /// </summary>
        internal void ResetExerciseOverrides(ExercisePool pool)
        {
            foreach (var exercise in pool.Exercises)
            {
                if (_map.ContainsKey(exercise.Id))
                {
                    _map.Remove(exercise.Id);
                }
            }
        }

        private static void SaveConfiguration(string xml)
        {
            string encodedXml = ZipUtil.ConvertToZippedBase64(xml);
            // The prefix lets LoadConfiguration tell compressed values from plain XML, which it
            // still accepts and which is written back compressed on the next save.
            encodedXml = "Base64_" + encodedXml;
            EvmeVioApplication.Instance.Configuration.SaveUserConfiguration(configId, encodedXml);
        }
    }
}
