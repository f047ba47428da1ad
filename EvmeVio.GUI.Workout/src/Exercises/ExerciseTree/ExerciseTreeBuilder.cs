/*
 * Fills a tree of muscle group nodes with the active exercises that match a search filter, grouped
 * under headlines and each tagged with a filter value from 0 to 2. CreateTree configures the root,
 * indexes its muscle group nodes by id (opening only the selected one), and collects the nodes
 * that carry a category filter. Each exercise is then entered into a primary table and a secondary
 * table, both keyed by muscle group id, from its Groups and ExtendedGroups indications. Every
 * table entry that has a matching node becomes child nodes of that node. Secondary entries appear
 * below a headline only when requested, and the root is initialized last.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using log4net;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Workout.Configuration;
using EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using Indication = EvmeVio.Application.Workout.Exercises.Indication;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    public static class ExerciseTreeBuilder
    {
        #region Private members
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ExerciseTreeBuilder));


        #endregion

        #region Internal members
        /// <summary>
        /// Walks the tree depth-first with an explicit stack. Every muscle group node is shown, and
        /// it is opened only when its Name equals currentCategory, otherwise closed. When two nodes
        /// share a MuscleGroupId, the first one popped stays in the map.
        /// </summary>
        internal static Dictionary<int, MuscleGroupTreeNode> CreateHashtable(TreeNode root, string currentCategory)
        {
            var hash = new Dictionary<int, MuscleGroupTreeNode>();
            var stack = new Stack<TreeNode>();
            stack.Push(root);
            while (stack.Count > 0)
            {
                var item = stack.Pop();
                var ctmp = item as MuscleGroupTreeNode;
                if(ctmp != null)
                {
                    var category = ctmp;
                    if (category.Name == currentCategory)
                    {
                        category.Open();
                    }
                    else
                    {
                        category.Close();
                    }
                    category.Show();
                    if (!hash.ContainsKey(category.MuscleGroupId))
                    {
                        hash.Add(category.MuscleGroupId, category);
                    }
                }
                // Children are pushed in order and popped in reverse, so later siblings are
                // visited first. This order decides which duplicate id is kept.
                foreach (TreeNode childItem in item.Children)
                {
                    stack.Push(childItem);
                }
            }
            return hash;
        }

        internal static void CreateTree(RootTreeNode root, string masterCategoryId, ExerciseSortOptions currentSort, string searchFilter, string currentCategory, bool showSecondaryIndications, ExercisePool filterPool, Contraindication[] contraindications, int currentMedFilter, List<string> directlyFilteredExercises)
        {
            WorkoutSetUserConfiguration.Configure(masterCategoryId, root);
            Dictionary<int, MuscleGroupTreeNode> hash = CreateHashtable(root, currentCategory);
            var filterCategories = new List<MuscleGroupTreeNode>();
            if (hash != null)
            {
                // Keeps one node per distinct non-empty Filter value. A node is skipped when an
                // earlier one in dictionary enumeration order already has the same Filter.
                foreach (var node in hash)
                {
                    if (string.IsNullOrEmpty(node.Value?.Filter)
                        || filterCategories.Contains(node.Value)
                        || filterCategories.Any(category => category.Filter == node.Value.Filter))
                    {
                        continue;
                    }
                    filterCategories.Add(node.Value);
                }
            }
            // Loads every exercise in the order of the chosen sort option, passed as its integer
            // value.
            var allExercises = WorkoutManager.Instance.Factory.GetExercises(null, (int)currentSort);
            var primaryTable = new Dictionary<int, System.Collections.Generic.List<EvmeVio.Application.Workout.Exercises.ExerciseInfo>>();
            var secondaryTable = new Dictionary<int, System.Collections.Generic.List<EvmeVio.Application.Workout.Exercises.ExerciseInfo>>();
            // create exercise table
            foreach (ExerciseInfo exercise in allExercises)
            {
                CreatePrimaryAndSecondaryTableExerciseData(searchFilter, exercise, masterCategoryId, filterCategories, primaryTable, secondaryTable);
            }
            // Group ids with no node in the tree are skipped. The group's exercises are narrowed
            // to those with a primary indication in the node's category, which is its Filter when
            // set and masterCategoryId otherwise. Example: with master "A" and node Filter "B",
            // only exercises with a Groups entry in category "B" are listed there.
            foreach (int group in primaryTable.Keys)
            {
                List<ExerciseInfo> exercises = primaryTable[group];
                if (!hash.ContainsKey(group))
                {
                    continue;
                }
                MuscleGroupTreeNode node = hash[group];
                var exerciseCategoryId = masterCategoryId;
                if (!string.IsNullOrEmpty(node.Filter))
                {
                    exerciseCategoryId = node.Filter;
                }
                if (node == null)
                {
                    continue;
                }
                CreateExerciseChildNodes(node, exercises.Where(exercise => exercise.Groups.Any(g => g.Category == exerciseCategoryId)), filterPool, contraindications, currentMedFilter, currentSort, directlyFilteredExercises);                       
            }
            if (showSecondaryIndications)
            {
                foreach (int group in secondaryTable.Keys)
                {
                    List<ExerciseInfo> exercises = secondaryTable[group];
                    if (!hash.ContainsKey(group))
                    {
                        continue;
                    }
                    MuscleGroupTreeNode node = hash[group];
                    var exerciseCategoryId = masterCategoryId;
                    if (!string.IsNullOrEmpty(node.Filter))
                    {
                        exerciseCategoryId = node.Filter;
                    }
                    if (node == null)
                    {
                        continue;
                    }
                    // The headline is added before the exercises are filtered, so it appears even
                    // if none of them pass.
                    node.AddChild(new IndicationTypeHeadlineTreeNode("Nebenindikation"));
                    CreateExerciseChildNodes(node, exercises.Where(exercise => exercise.ExtendedGroups.Any(g => g.Category == exerciseCategoryId)), filterPool, contraindications, currentMedFilter, currentSort, directlyFilteredExercises);
                }
            }
            // Called once, after every node has received its children.
            root.Initialize();
        }

        /// <summary>
        /// Works on a sorted copy of the sequence. A headline is emitted whenever the headline's
        /// value differs from the previous exercise's, so each headline appears once per group only
        /// when the sort keeps equal values together.
        /// </summary>
        private static void CreateExerciseChildNodes(MuscleGroupTreeNode node, IEnumerable<ExerciseInfo> al, ExercisePool filterPool, Contraindication[] contraindications, int currentMedFilter, ExerciseSortOptions currentSort, List<string> directlyFilteredExercises)
        {
            string current = "";
            string currentTopLevelTag = "";

            var list = al.ToList();

            ExerciseEditorTools.CurrentSortOption = currentSort;
            list.Sort(ExerciseEditorTools.SortExercises);

            foreach (ExerciseInfo info in list)
            {
                if (currentSort == ExerciseSortOptions.ByPool)
                {
                    // This top-level headline is added before the filter checks below, so it can
                    // stand above exercises that are all filtered out.
                    currentTopLevelTag = AddTopLevelSubheadlineIfNeeded(node, currentTopLevelTag, info, currentSort);
                }
                
                int filter = CalcFilter(info, contraindications, directlyFilteredExercises);
                // With neither a pool filter nor a medical filter, every exercise is added.
                // Otherwise the exercise must belong to filterPool when one is given. When
                // currentMedFilter is non-zero, its filter value must also equal currentMedFilter
                // − 1: 1 shows only 0, 2 only 1, and 3 only 2.
                if (filterPool == null && currentMedFilter == 0)
                {
                    // The pool or level headline is added only right before an exercise that is
                    // actually added, so rejected exercises leave no empty headlines of this kind.
                    current = AddSubheadlineIfNeeded(node, current, info, currentSort);
                    node.AddChild(new ExerciseTreeNode(false, true, filter, info));
                }
                else if (filterPool == null || info.PoolName == filterPool.Name)
                {
                    if (currentMedFilter == 0 || filter + 1 == currentMedFilter)
                    {
                        current = AddSubheadlineIfNeeded(node, current, info, currentSort);
                        node.AddChild(new ExerciseTreeNode(false, true, filter, info));
                    }
                }
            }
            // The spacer and the change notification follow even when no exercise was added.
            node.AddChild(new SpacerNode(20));
            node.ChildrenChanged();
        }

        /// <summary>
        /// Returns 0, 1 or 2, where 2 is the strongest. Listing an exercise in
        /// directlyFilteredExercises gives 2 at once, and that list must not be null. Otherwise
        /// each pair of the exercise's and the given contraindications that agree on Joint and
        /// ContraIndikation raises the value. A both-sided exercise or orientation 0 or 1 gives 2,
        /// and orientation 2 or 3 gives 1 unless 2 is already reached.
        /// </summary>
        private static int CalcFilter(ExerciseInfo info, Contraindication[] contraindications, List<string> directlyFilteredExercises)
        {
            int filter = 0;
            if (directlyFilteredExercises.Contains(info.Id))
            {
                return 2;
            }
            try
            {
                if (info.Contraindications == null || contraindications == null)
                {
                    return 0;
                }
                foreach (Contraindication i in info.Contraindications)
                {
                    foreach (Contraindication c in contraindications)
                    {
                        if (c.Joint != i.Joint || c.ContraIndikation != i.ContraIndikation)
                        {
                            continue;
                        }
                        if (info.BothSided || c.Orientation == 0 || c.Orientation == 1)
                        {
                            filter = 2;
                        }
                        else if ((c.Orientation == 2 || c.Orientation == 3) && filter < 2)
                        {
                            filter = 1;
                        }
                    }
                }
                // The training-level check runs only when no contraindication matched. Training
                // level 2 allows exercise levels up to 1, level 3 up to 2, and any other or
                // missing level only 0. Example: training level 2 with exercise level 2 gives 1 <
                // 2, so the filter is 2.
                if (filter == 0 && ExerciseEditorControl.CurrentWorkout != null)
                {
                    int lvl = ExerciseEditorControl.CurrentWorkout.Trainingslevel?.Trainingslevel ?? 0;
                    int allowedLvl = 0;
                    switch (lvl)
                    {
                        case 2:
                            allowedLvl = 1;
                            break;
                        case 3:
                            allowedLvl = 2;
                            break;
                    }
                    if (allowedLvl < info.Level)
                    {
                        filter = 2;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the value reached so far is returned.
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(ex);
                }
            }
            return filter;
        }


        /// <summary>
        /// Enters the exercise under each of its primary Groups indications.
        /// </summary>
        private static void AddExerciseToTable(Dictionary<int, List<ExerciseInfo>> table, ExerciseInfo exercise, string masterCategory, IEnumerable<MuscleGroupTreeNode> filterCategories)
        {
            foreach (Indication indication in exercise.Groups)
            {
                AddExerciseToTable(table, exercise, indication, masterCategory, filterCategories);
            }
        }

        private static void AddExerciseToTable(Dictionary<int, List<ExerciseInfo>> table, ExerciseInfo exercise, Indication indication, string masterCategory, IEnumerable<MuscleGroupTreeNode> filterCategories)
        {
            // Only indications in the master category or in a filter node's category are entered.
            // A group's list is created on first use, and an exercise already in it is skipped, so
            // repeated calls for the same exercise add nothing twice.
            if(indication.Category != masterCategory && !filterCategories.Any(filterCategory => filterCategory.Filter == indication.Category))
            {
                return;
            }
            if (!table.ContainsKey(indication.Group))
            {
                table.Add(indication.Group, new List<ExerciseInfo>());
            }
            if (table[indication.Group].Contains(exercise))
            {
                return;
            }
            table[indication.Group].Add(exercise);
        }

        private static void CreatePrimaryAndSecondaryTableExerciseData(string searchFilter, ExerciseInfo exercise, string masterCategory, IEnumerable<MuscleGroupTreeNode> filterCategories, Dictionary<int, List<ExerciseInfo>> primaryTable, Dictionary<int, List<ExerciseInfo>> secondaryTable)
        {
            // The search filter and the active and archive flags are checked before either table
            // is touched.
            if(!CheckSearchFilter(searchFilter, exercise))
            {
                return;
            }
            if(!exercise.IsActive || exercise.Archive)
            {
                return;
            }
            CreatePrimaryTableExerciseData(exercise, primaryTable, masterCategory, filterCategories);
            CreateSecondaryTableExerciseData(exercise, secondaryTable, masterCategory, filterCategories);
        }

        private static void CreateSecondaryTableExerciseData(ExerciseInfo exercise, Dictionary<int, List<ExerciseInfo>> secondaryTable, string masterCategory, IEnumerable<MuscleGroupTreeNode> filterCategories)
        {
            // With no ExtendedGroups, the exercise appears only in the primary table.
            if(exercise.ExtendedGroups == null)
            {
                return;
            }
            foreach (Indication indication in exercise.ExtendedGroups)
            {
                AddExerciseToTable(secondaryTable, exercise, indication, masterCategory, filterCategories);
                // This pass runs once per extended indication. Repeats are absorbed by the
                // duplicate check when entering an exercise.
                AddExerciseToFilterCategoryTables(exercise, secondaryTable, masterCategory, filterCategories);
            }
        }

        private static void CreatePrimaryTableExerciseData(ExerciseInfo exercise, Dictionary<int, List<ExerciseInfo>> primaryTable, string masterCategory, IEnumerable<MuscleGroupTreeNode> filterCategories)
        {
            AddExerciseToTable(primaryTable, exercise, masterCategory, filterCategories);
            AddExerciseToFilterCategoryTables(exercise, primaryTable, masterCategory, filterCategories);
        }

        private static void AddExerciseToFilterCategoryTables(ExerciseInfo exercise, Dictionary<int, List<ExerciseInfo>> table, string category, IEnumerable<MuscleGroupTreeNode> filterCategories)
        {
            if (filterCategories == null)
            {
                return;
            }
            // For each filter node whose Filter differs from the given category, the primary
            // Groups pass is rerun with that Filter as the master. This enters the exercise under
            // every primary group in that category.
            foreach (MuscleGroupTreeNode filterCategory in filterCategories)
            {
                if (filterCategory.Filter == category)
                {
                    continue;
                }
                AddExerciseToTable(table, exercise, filterCategory.Filter, filterCategories);
            }
        }

        /// <summary>
        /// A null or empty filter lets every exercise through. Filters of three or more characters
        /// match anywhere in the name or pool name, and shorter ones only at the start, so "kn"
        /// matches "Kniebeuge" but not "Ausfallschritt Knie". Both texts are lower-cased but the
        /// filter is used as given.
        /// </summary>
        private static bool CheckSearchFilter(string searchFilter, ExerciseInfo exercise)
        {
            if (!string.IsNullOrEmpty(searchFilter))
            {
                if (searchFilter.Length >= 3)
                {
                    if (!exercise.Name.ToLower().Contains(searchFilter) && !exercise.PoolName.ToLower().Contains(searchFilter))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!exercise.Name.ToLower().StartsWith(searchFilter) && !exercise.PoolName.ToLower().StartsWith(searchFilter))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private static string AddTopLevelSubheadlineIfNeeded(MuscleGroupTreeNode node, string currentTopLevelTag, ExerciseInfo exercise, ExerciseSortOptions currentSort)
        {
            // The top-level tag is compared through its string form. The updated tracker is
            // returned so the caller can pass it to the next exercise.
            if (currentTopLevelTag != exercise.TagTopLevel.ToString())
            {
                currentTopLevelTag = exercise.TagTopLevel.ToString();
                node.AddChild(new SubHeadlineTreeNode(ExerciseEditorTools.GetExerciseTagTopLevelHeadline(exercise.TagTopLevel), false));
            }
            return currentTopLevelTag;
        }

        private static string AddSubheadlineIfNeeded(MuscleGroupTreeNode node, string current, ExerciseInfo exercise, ExerciseSortOptions currentSort)
        {
            // Sorting by pool adds a headline at each change of pool name. Sorting by level adds
            // one at each change of level, labelled for levels 0 to 2 and left blank for any other
            // level. Other sort options add no headline here.
            switch (currentSort)
            {
                case ExerciseSortOptions.ByPool:
                {
                    if (current != exercise.PoolName)
                    {
                        node.AddChild(new SubHeadlineTreeNode(exercise.PoolName, false));
                        current = exercise.PoolName;
                    }
                    break;
                }
                case ExerciseSortOptions.ByLevel:
                {
                    if (current != exercise.Level.ToString(CultureInfo.InvariantCulture))
                    {
                        string level = "";
                        switch (exercise.Level)
                        {
                            case 0:
                                level = "Anfänger";
                                break;
                            case 1:
                                level = "Fortgeschritten";
                                break;
                            case 2:
                                level = "Profi";
                                break;
                        }
                        node.AddChild(new SubHeadlineTreeNode(level, false));
                        current = exercise.Level.ToString(CultureInfo.InvariantCulture);
                    }
                    break;
                }
            }
            return current;
        }
        #endregion
    }
}
