/*
 * Turns stored workout content rows into editor list elements, drives drag and drop in the
 * exercise list, and filters and sorts exercises. A stored row carries a type name and XML
 * content: the type is resolved, instantiated, filled from the XML and mapped to a matching list
 * element control. For drag and drop, SetListDragDropEventType first sets the effect from the
 * payload type (Copy for a plain content object, Move for an existing list element).
 * CreateDragElement then branches on that effect, so it must run after the effect is set.
 * CurrentSortOption is shared static state that SortExercises reads on every comparison.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;
using EvmeVio.GUI.Workout.Exercises.ExerciseList;
using EvmeVio.GUI.Workout.Exercises.ExerciseList.ListElements;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Exercises
{
    public static class ExerciseEditorTools
    {
        /// <summary>
        /// Shared by every caller for the whole process; set it before starting a sort, because
        /// SortExercises reads it on each comparison and a change mid-sort would mix two orderings.
        /// </summary>
        public static ExerciseSortOptions CurrentSortOption;

        #region ListElement tools

        /// <summary>
        /// Builds one element per row, in row order. Rows whose resolved type is not one of the
        /// nine types mapped in ListelementFactory are silently dropped, so the result can be
        /// shorter than dbContent; an empty array gives an empty list.
        /// </summary>
        public static List<IListElement>  CreateListElementsFromDbObjects(Control parent, WorkoutContentDBObject[] dbContent)
        {
            var result = new List<IListElement>();

            foreach (var workoutContentDBObject in dbContent)
            {
                // The stored name is suffixed with the assembly name so Type.GetType looks in that
                // assembly rather than only the calling one; a stored name N becomes
                // "N,EvmeVio.Application.Workout".
                var repType = workoutContentDBObject.RepresentingType + ",EvmeVio.Application.Workout";
                var representingType = System.Type.GetType(repType);
                // When the instance is not an IXmlConvertable, converter stays null and no XML is
                // parsed, but the factory below still gets the resolved type and may build an
                // element holding null data.
                var converter = representingType.TryCreateInstance() as IXmlConvertable;
                if (converter != null)
                    converter.FromXml(workoutContentDBObject.Content);
                var listElement = ListelementFactory(parent, representingType, converter);
                if (listElement != null)
                    result.Add(listElement);
            }
            return result;
        }

        /// <summary>
        /// Resolves and fills a content object the same way as the loop in
        /// CreateListElementsFromDbObjects, but returns the object itself instead of a list
        /// element; the result is null when the instance is not an IXmlConvertable.
        /// </summary>
        public static IXmlConvertable CreateContextObject(WorkoutContentDBObject dbObject)
        {
            var converter = System.Type.GetType(dbObject.RepresentingType + ",EvmeVio.Application.Workout").TryCreateInstance() as IXmlConvertable;
            if (converter != null)
                converter.FromXml(dbObject.Content);
            return converter;
        }


        /// <summary>
        /// Matches by exact type equality, so a subclass of one of these types falls through to
        /// null. Each "as" cast yields null when conv is missing or of another type, and the
        /// element is then built with null data.
        /// </summary>
        private static IListElement ListelementFactory(Control parent, System.Type listElementType, IXmlConvertable conv)
        {
            if (listElementType == typeof(ExerciseData))
                return new ExerciseListElement(parent, conv as ExerciseData);
            if (listElementType == typeof(Headline))
                return new HeadlineListElement(parent, conv as Headline);
            if (listElementType == typeof(SubHeadline))
                return new SubHeadlineListElement(parent, conv as SubHeadline);
            if (listElementType == typeof(SeitenumbruchTextHolder))
                return new SeitenumbruchListElement(parent, conv as SeitenumbruchTextHolder);
            if (listElementType == typeof(DescriptionText))
                return new DescriptionElement(parent, conv as DescriptionText);
            if (listElementType == typeof(TrainingszieleTextHolder))
                return new TrainingszieleListElement(parent, conv as TrainingszieleTextHolder);
            if (listElementType == typeof(TrainingspulseTextHolder))
                return new TrainingspulseListElement(parent, conv as TrainingspulseTextHolder);
            if (listElementType == typeof(ZaltaTecTextHolder))
                return new ZaltaTecListElement(parent, conv as ZaltaTecTextHolder);
            if (listElementType == typeof(TrainingsaufteilungTextHolder))
                return new TrainingsaufteilungListElement(parent, conv as TrainingsaufteilungTextHolder);
            return null;
        }

        /// <summary>
        /// Both outputs start as null and are set only for Copy or Move, so any other effect
        /// (including None from SetListDragDropEventType) leaves both null. Copy means a new
        /// content object dropped from outside the list, so only dragElement is set. Move means an
        /// element already in the list, which is handed back in listElement so the caller can
        /// relocate it.
        /// </summary>
        internal static void CreateDragElement(Control parent, DragEventArgs drgevent, out DragElement dragElement, out AbstractListElement listElement)
        {
            dragElement = null;
            listElement = null;
            if (drgevent.Effect == DragDropEffects.Copy)
            {
                dragElement = DragElementFactory(parent, drgevent);
            }
            else if (drgevent.Effect == DragDropEffects.Move)
            {
                listElement = AbstractListElementFactory(drgevent);
                dragElement = new DragElement(parent, listElement);
            }
        }

        /// <summary>
        /// Checks the list element types in a fixed order and returns the first one present; null
        /// when the payload holds none of the nine types.
        /// </summary>
        private static AbstractListElement  AbstractListElementFactory(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(typeof(ExerciseListElement)))
                return drgevent.Data.GetData(typeof(ExerciseListElement)) as ExerciseListElement;
            if (drgevent.Data.GetDataPresent(typeof(HeadlineListElement)))
                return drgevent.Data.GetData(typeof(HeadlineListElement)) as HeadlineListElement;
            if (drgevent.Data.GetDataPresent(typeof(SubHeadlineListElement)))
                return drgevent.Data.GetData(typeof(SubHeadlineListElement)) as SubHeadlineListElement;
            if (drgevent.Data.GetDataPresent(typeof(SeitenumbruchListElement)))
                return drgevent.Data.GetData(typeof(SeitenumbruchListElement)) as SeitenumbruchListElement;
            if (drgevent.Data.GetDataPresent(typeof(DescriptionElement)))
                return drgevent.Data.GetData(typeof(DescriptionElement)) as DescriptionElement;
            if (drgevent.Data.GetDataPresent(typeof(TrainingszieleListElement)))
                return drgevent.Data.GetData(typeof(TrainingszieleListElement)) as TrainingszieleListElement;
            if (drgevent.Data.GetDataPresent(typeof(TrainingspulseListElement)))
                return drgevent.Data.GetData(typeof(TrainingspulseListElement)) as TrainingspulseListElement;
            if (drgevent.Data.GetDataPresent(typeof(ZaltaTecListElement)))
                return drgevent.Data.GetData(typeof(ZaltaTecListElement)) as ZaltaTecListElement;
            if (drgevent.Data.GetDataPresent(typeof(TrainingsaufteilungListElement)))
                return drgevent.Data.GetData(typeof(TrainingsaufteilungListElement)) as TrainingsaufteilungListElement;
            return null;
        }

        /// <summary>
        /// Wraps the first content object found, checking the same nine types in the same order as
        /// the first group in ValidDragDropDataType; null when none is present.
        /// </summary>
        private static DragElement DragElementFactory(Control parent, DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(typeof(ExerciseData)))
                return new DragElement(parent, drgevent.Data.GetData(typeof(ExerciseData)) as ExerciseData);
            if (drgevent.Data.GetDataPresent(typeof(Headline)))
                return new DragElement(parent, drgevent.Data.GetData(typeof(Headline)) as Headline);
            if (drgevent.Data.GetDataPresent(typeof(SubHeadline)))
                return new DragElement(parent, drgevent.Data.GetData(typeof(SubHeadline)) as SubHeadline);
            if (drgevent.Data.GetDataPresent(typeof(SeitenumbruchTextHolder)))
                return new DragElement(parent, drgevent.Data.GetData(typeof(SeitenumbruchTextHolder)) as SeitenumbruchTextHolder);
            if (drgevent.Data.GetDataPresent(typeof(DescriptionText)))
                return new DragElement(parent, drgevent.Data.GetData(typeof(DescriptionText)) as DescriptionText);
            if (drgevent.Data.GetDataPresent(typeof(TrainingszieleTextHolder)))
                return new DragElement(parent, drgevent.Data.GetData(typeof(TrainingszieleTextHolder)) as TrainingszieleTextHolder);
            if (drgevent.Data.GetDataPresent(typeof(TrainingspulseTextHolder)))
                return new DragElement(parent, drgevent.Data.GetData(typeof(TrainingspulseTextHolder)) as TrainingspulseTextHolder);
            if (drgevent.Data.GetDataPresent(typeof(ZaltaTecTextHolder)))
                return new DragElement(parent, drgevent.Data.GetData(typeof(ZaltaTecTextHolder)) as ZaltaTecTextHolder);
            if (drgevent.Data.GetDataPresent(typeof(TrainingsaufteilungTextHolder)))
                return new DragElement(parent, drgevent.Data.GetData(typeof(TrainingsaufteilungTextHolder)) as TrainingsaufteilungTextHolder);

            return null;
        }

        /// <summary>
        /// True when the payload holds any of 18 types: the nine content object types that can be
        /// copied in, or the nine list element types that can be moved within the list.
        /// </summary>
        internal static bool ValidDragDropDataType(DragEventArgs drgevent)
        {
            return drgevent.Data.GetDataPresent(typeof(ExerciseData))
                || drgevent.Data.GetDataPresent(typeof(Headline))
                || drgevent.Data.GetDataPresent(typeof(SubHeadline))
                || drgevent.Data.GetDataPresent(typeof(SeitenumbruchTextHolder))
                || drgevent.Data.GetDataPresent(typeof(DescriptionText))
                || drgevent.Data.GetDataPresent(typeof(TrainingszieleTextHolder))
                || drgevent.Data.GetDataPresent(typeof(TrainingspulseTextHolder))
                || drgevent.Data.GetDataPresent(typeof(ZaltaTecTextHolder))
                || drgevent.Data.GetDataPresent(typeof(TrainingsaufteilungTextHolder))

                || drgevent.Data.GetDataPresent(typeof(ExerciseListElement))
                || drgevent.Data.GetDataPresent(typeof(HeadlineListElement))
                || drgevent.Data.GetDataPresent(typeof(SubHeadlineListElement))
                || drgevent.Data.GetDataPresent(typeof(SeitenumbruchListElement))
                || drgevent.Data.GetDataPresent(typeof(DescriptionElement))
                || drgevent.Data.GetDataPresent(typeof(TrainingszieleListElement))
                || drgevent.Data.GetDataPresent(typeof(TrainingspulseListElement))
                || drgevent.Data.GetDataPresent(typeof(ZaltaTecListElement))
                || drgevent.Data.GetDataPresent(typeof(TrainingsaufteilungListElement));
        }

        /// <summary>
        /// Content object types are tested before list element types, so a payload carrying both
        /// kinds gets Copy. Anything unrecognized gets None, which makes CreateDragElement produce
        /// nothing.
        /// </summary>
        internal static void SetListDragDropEventType(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(typeof(ExerciseData)))
                drgevent.Effect = DragDropEffects.Copy;
            else if (drgevent.Data.GetDataPresent(typeof(Headline)))
                drgevent.Effect = DragDropEffects.Copy;
            else if (drgevent.Data.GetDataPresent(typeof(SubHeadline)))
                drgevent.Effect = DragDropEffects.Copy;
            else if (drgevent.Data.GetDataPresent(typeof(SeitenumbruchTextHolder)))
                drgevent.Effect = DragDropEffects.Copy;
            else if (drgevent.Data.GetDataPresent(typeof(DescriptionText)))
                drgevent.Effect = DragDropEffects.Copy;
            else if (drgevent.Data.GetDataPresent(typeof(TrainingszieleTextHolder)))
                drgevent.Effect = DragDropEffects.Copy;
            else if (drgevent.Data.GetDataPresent(typeof(TrainingspulseTextHolder)))
                drgevent.Effect = DragDropEffects.Copy;
            else if (drgevent.Data.GetDataPresent(typeof(ZaltaTecTextHolder)))
                drgevent.Effect = DragDropEffects.Copy;
            else if (drgevent.Data.GetDataPresent(typeof(TrainingsaufteilungTextHolder)))
                drgevent.Effect = DragDropEffects.Copy;

            else if (drgevent.Data.GetDataPresent(typeof(ExerciseListElement)))
                drgevent.Effect = DragDropEffects.Move;
            else if (drgevent.Data.GetDataPresent(typeof(HeadlineListElement)))
                drgevent.Effect = DragDropEffects.Move;
            else if (drgevent.Data.GetDataPresent(typeof(SubHeadlineListElement)))
                drgevent.Effect = DragDropEffects.Move;
            else if (drgevent.Data.GetDataPresent(typeof(SeitenumbruchListElement)))
                drgevent.Effect = DragDropEffects.Move;
            else if (drgevent.Data.GetDataPresent(typeof(DescriptionElement)))
                drgevent.Effect = DragDropEffects.Move;
            else if (drgevent.Data.GetDataPresent(typeof(TrainingszieleListElement)))
                drgevent.Effect = DragDropEffects.Move;
            else if (drgevent.Data.GetDataPresent(typeof(TrainingspulseListElement)))
                drgevent.Effect = DragDropEffects.Move;
            else if (drgevent.Data.GetDataPresent(typeof(ZaltaTecListElement)))
                drgevent.Effect = DragDropEffects.Move;
            else if (drgevent.Data.GetDataPresent(typeof(TrainingsaufteilungListElement)))
                drgevent.Effect = DragDropEffects.Move;
            else
                drgevent.Effect = DragDropEffects.None;

        }
        #endregion

        #region Exercise list tools

        /// <summary>
        /// Drops words equal, ignoring case, to any entry of filter; the match is on the whole
        /// word, so "ERNST" is removed but "Ernster" is kept.
        /// </summary>
        public static IEnumerable<IWord>   FilterTags(IEnumerable<IWord>   tagWords)
        {
            string[] filter = new[]{"Ernst", ExerciseInfo.TagWord_Top, ExerciseInfo.TagWord_Standard };
            // ToList materializes the result so later enumerations do not rerun the filter over
            // tagWords.
            return tagWords.Where(w => filter.All(f => !f.Equals(w.Text, System.StringComparison.InvariantCultureIgnoreCase))).ToList();
        }
        #endregion


        /// <summary>
        /// Has the Comparison&lt;ExerciseInfo&gt; shape, so it can be passed to List.Sort.
        /// TagTopLevel is always the primary key, ascending. Ties are then broken by name or by
        /// Level, depending on CurrentSortOption.
        /// </summary>
        public static int SortExercises(ExerciseInfo info1, ExerciseInfo info2)
        {
            if(info1.TagTopLevel != info2.TagTopLevel)
                return info1.TagTopLevel.CompareTo(info2.TagTopLevel);

            if (CurrentSortOption == ExerciseSortOptions.Alphanumeric || CurrentSortOption == ExerciseSortOptions.ByPool)
                return string.Compare(info1.Name.ToLower(), info2.Name.ToLower(), System.StringComparison.Ordinal);

            // Any other sort option orders by Level ascending.
            return info1.Level.CompareTo(info2.Level);
        }

        /// <summary>
        /// Maps the values 0 to 4 to localized group headlines, and any other value, including
        /// negatives, to the dash text. Because SortExercises sorts by TagTopLevel ascending first,
        /// a list sorted with it runs through these groups in case order: 0 first, then 1, and so
        /// on up to 4.
        /// </summary>
        internal static string  GetExerciseTagTopLevelHeadline(int tagTopLevel)
        {
            switch (tagTopLevel)
            {
                case 0:
                    return SystemStrings.ExerciseTopLevel_User;
                case 1:
                    return SystemStrings.ExerciseTopLevel_Standard;
                case 2:
                    return SystemStrings.ExerciseTopLevel_Top;
                case 3:
                    return SystemStrings.ExerciseTopLevel_Preferred;
                case 4:
                    return SystemStrings.ExerciseTopLevel_More;
                default:
                    return SystemStrings.ExerciseTopLevel_Dash;
            }
        }
    }
}
