/*
 * Builds one layout category for each configured classic set of the active attribute template,
 * recording which attributes the set shows and how many rows and columns its grid has. The only
 * instance is made through CreateInstance, which disposes any earlier instance first, and reading
 * Instance before that throws. Assigning CurrentTemplate clears the category list and rebuilds it.
 * Orientation, fields per attribute and field index offset all come from a layout object created
 * by reflection from the first set definition's Layout type name, with fixed defaults when that
 * fails. Static helpers map a flat data field index to a grid cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Workout.Exercises;

namespace EvmeVio.Application.Workout
{
    public class WorkoutAttributeTemplateManager : IDisposable
    {
        public enum WorkoutTemplateAttributeOrientation
        {
            AttributesInRows,
            AttributesInColumns
        }
        private static WorkoutAttributeTemplateManager _instance;
        public static WorkoutAttributeTemplateManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    throw new ArgumentException("WorkoutAttributeTemplateManager has not been initialized.");
                }
                return _instance;
            }
            private set { _instance = value; }
        }

        public List<WorkoutSetCategory> CurrentWorkoutTemplateLayoutCategories { get; private set; }

        private AttributeTemplate _currentTemplate;
        public AttributeTemplate CurrentTemplate
        {
            get { return _currentTemplate; }
            set
            {
                // The template is stored before parsing because the parse reads CurrentTemplate.
                // Each assignment gives the property a new list, so a reference taken earlier
                // keeps the old categories.
                _currentTemplate = value;
                CurrentWorkoutTemplateLayoutCategories = new List<WorkoutSetCategory>();
                ParseCurrentAttributeTemplate();
            }
        }


        private WorkoutAttributeTemplateManager(AttributeTemplate template)
        {
            CurrentTemplate = template;
            CurrentWorkoutTemplateLayoutCategories = new List<WorkoutSetCategory>();
            ParseCurrentAttributeTemplate();
        }

        public void Dispose()
        {
            
        }

        public static void CreateInstance(AttributeTemplate template)
        {
            // The current instance is disposed before a new one takes its place.
            if (_instance != null)
            {
                Instance.Dispose();
            }
            Instance = new WorkoutAttributeTemplateManager(template);
        }

        private void ParseCurrentAttributeTemplate()
        {
            foreach (var classicSet in WorkoutManager.Configuration.WorkoutClassicSets)
            {
                // The set with Id "tools" never gets a category.
                if (classicSet.Id == "tools")
                    continue;

                var d = new WorkoutSetCategory(classicSet.Id, classicSet.IconName, classicSet.GetSetName(),
                    GetCurrentWorkoutTemplateOrientation());
                // The field count goes on the axis across from the attributes. In columns
                // orientation each attribute is a column and its fields fill the rows. In rows
                // orientation each attribute is a row and its fields fill the columns.
                if (GetCurrentWorkoutTemplateOrientation() == WorkoutTemplateAttributeOrientation.AttributesInColumns)
                {
                    d.Rows = GetNumberOfFieldsPerAttribute();
                }
                else
                {
                    d.Columns = GetNumberOfFieldsPerAttribute();
                }
                foreach (var t in CurrentTemplate.SetDefinitions)
                {
                    if (t.Id != classicSet.Id)
                        continue;

                    int actualAttributesCount = 0;

                    foreach (var a in t.Attributes)
                    {
                        d.Attributes.Add(a);

                        // In rows orientation, attributes of type Wiederholungen are kept in the
                        // list but take no row. In columns orientation every attribute counts. For
                        // example, three attributes with one Wiederholungen give Rows 2 in rows
                        // orientation, or Columns 3 in columns orientation.
                        if (a.Type != ExerciseDataType.Wiederholungen || d.AttributeOrientation == WorkoutTemplateAttributeOrientation.AttributesInColumns)
                        {
                            actualAttributesCount++;
                        }
                    };

                    if (GetCurrentWorkoutTemplateOrientation() ==
                        WorkoutTemplateAttributeOrientation.AttributesInColumns)
                    {
                        d.Columns = actualAttributesCount;
                    }
                    else
                    {
                        d.Rows = actualAttributesCount;
                    }
                }
                CurrentWorkoutTemplateLayoutCategories.Add(d);
            }
        }

        private int GetNumberOfFieldsPerAttribute()
        {
            // Falls back to 4 fields when there are no set definitions or the layout object cannot
            // be created.
            if (CurrentTemplate != null && CurrentTemplate.SetDefinitions != null && CurrentTemplate.SetDefinitions.Length > 0)
            {
                var layout = CurrentTemplate.SetDefinitions[0].Layout;
                var layoutPrototype = CreateLayoutPrototype(layout);
                if (layoutPrototype != null)
                {
                    return layoutPrototype.GetNumberOfFieldsPerAttribute();
                }
                else
                {
                    return 4;
                }
            }
            else
            {
                return 4;
            }
        }
        
        private IExerciseLayout CreateLayoutPrototype(string layoutType)
        {
            // Type.GetType returns null for a name it cannot resolve. Any exception while creating
            // the instance or casting it is also turned into null, so callers only have to check
            // for null.
            var typeLayout = Type.GetType(layoutType);
            if (typeLayout != null)
            {
                try
                {
                    return (IExerciseLayout)typeLayout.TryCreateInstance();
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        public WorkoutTemplateAttributeOrientation GetCurrentWorkoutTemplateOrientation()
        {
            if (CurrentTemplate != null && CurrentTemplate.SetDefinitions != null && CurrentTemplate.SetDefinitions.Length > 0)
            {
                var layout = CurrentTemplate.SetDefinitions[0].Layout;
                var layoutPrototype = CreateLayoutPrototype(layout);
                // If the layout cannot be created, rows orientation is used, the same as when
                // there are no definitions.
                if (layoutPrototype == null)
                    return WorkoutTemplateAttributeOrientation.AttributesInRows;
                return layoutPrototype.GetWorkoutTemplateOrientation();
            }
            else
            {
                return WorkoutTemplateAttributeOrientation.AttributesInRows;
            }
        }

        public static int GetColumnOfDatafieldIndex(int indexOfDatafield, WorkoutSetCategory category)
        {
            // The field index runs row by row, so with Columns 3, index 7 is column 1. A category
            // with Columns 0 throws DivideByZeroException here and in the row helper.
            return (indexOfDatafield % category.Columns);
        }

        public static int GetRowOfDatafieldIndex(int indexOfDatafield, WorkoutSetCategory category)
        {
            // With Columns 3, index 7 falls in row 2, since integer division drops the remainder.
            return (indexOfDatafield / category.Columns);
        }

        public int NumberOfAttributes(TemplateSetDefinition setDefinition)
        {
            // Returns the Columns of the first category whose id matches the definition, or 0 when
            // none matches.
            return CurrentWorkoutTemplateLayoutCategories.Where(category => category.CategoryID == setDefinition.Id).Select(category => category.Columns).FirstOrDefault();
        }

        public int GetFieldIndexOffsetForOldExerciseLayouts()
        {
            if (CurrentTemplate != null && CurrentTemplate.SetDefinitions != null && CurrentTemplate.SetDefinitions.Length > 0)
            {
                var layout = CurrentTemplate.SetDefinitions[0].Layout;
                var layoutPrototype = CreateLayoutPrototype(layout);
                // The offset is 0 when the layout cannot be created or the template has no
                // definitions.
                if (layoutPrototype == null)
                    return 0;
                return layoutPrototype.GetFieldIndexOffset();
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Holds one set's display data: its identity fields, its orientation and the attributes copied
    /// from the matching template definitions.
    /// </summary>
    public class WorkoutSetCategory
    {
        public List<SetAttributeConfiguration> Attributes;
        public WorkoutSetCategory(string id, string iconId, string setName,
            WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation attributeOrientation)
        {
            SetName = setName;
            CategoryID = id;
            IconID = iconId;
            AttributeOrientation = attributeOrientation;
            Attributes = new List<SetAttributeConfiguration>();
        }
        /// <summary>
        /// Rows and Columns start at 0 and are filled in by the manager's parse, one axis from the
        /// layout's field count and the other from the attribute count.
        /// </summary>
        public int Rows { get; set; }
        public int Columns { get; set; }
        public WorkoutAttributeTemplateManager.WorkoutTemplateAttributeOrientation AttributeOrientation { get; private set; }
        public string SetName { get; private set; }
        public string IconID { get; private set; }
        public string CategoryID { get; private set; }
    }
}
