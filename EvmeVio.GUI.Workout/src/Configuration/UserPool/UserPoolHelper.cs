/*
 * Maps each category id to the category tree that contains it, and builds a display label for a
 * group node. The trees come from the file of every classic set, then every functional set, then
 * every other set, in that order. Because the first tree to claim a category keeps it, a set read
 * earlier wins when two sets share a category id.
 */
using System.Collections.Generic;
using System.IO;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Workout.Configuration.TreeNodes;
using EvmeVio.GUI.Controls.Common.TreeView;

namespace EvmeVio.GUI.Workout.Configuration.UserPool
{
    public static class UserPoolHelper
    {
        public static Dictionary<int, CategoryGroupNode> CreateTree()
        {
            Dictionary<int, CategoryGroupNode> categoryHook = new Dictionary<int, CategoryGroupNode>();

            foreach (WorkoutSetConfiguration set in WorkoutManager.Configuration.WorkoutClassicSets)
            {
                CreateNodeHook(set, categoryHook);
            }

            foreach (WorkoutSetConfiguration set in WorkoutManager.Configuration.WorkoutFunctionalSets)
            {
                CreateNodeHook(set, categoryHook);
            }

            foreach (WorkoutSetConfiguration set in WorkoutManager.Configuration.WorkoutOtherSets)
            {
                CreateNodeHook(set, categoryHook);
            }

            return categoryHook;
        }

        private static void CreateNodeHook(WorkoutSetConfiguration set, Dictionary<int, CategoryGroupNode> categoryHook)
        {
            // FileMode.Open makes a missing set file throw, which ends CreateTree with an
            // exception instead of skipping that set.
            using (FileStream fs = new FileStream(ApplicationHelperTools.ProcessPath("$INTERNAL_CONFIG_PATH" + Path.DirectorySeparatorChar + "workout" + Path.DirectorySeparatorChar + "$LANGUAGE" + Path.DirectorySeparatorChar + set.ConfigFile),
				FileMode.Open,
				FileAccess.Read))
            {
                CategoryGroupNode gn = CategoryGroupNode.FromFile(fs);
                // A file that yields no tree is skipped and adds no categories, so the tree's Id
                // and initialization are never touched.
                if (gn == null) return;
                gn.Id = set.Id;
                gn.Initialize();

                List<int> cats = new List<int>();
                gn.GetTreeCategories(cats);
                foreach (int cat in cats)
                {
                    // The first tree wins: if an earlier set and a later set both contain category
                    // 7, 7 stays mapped to the earlier set's tree.
                    if (!categoryHook.ContainsKey(cat))
                        categoryHook.Add(cat, gn);
                }
            }
        }

        public static string CreateCategoryString(GroupNode node)
        {
            return CreateCategoryString(node, "\r\n");
        }

        public static string CreateCategoryString(GroupNode node, string delimiter)
        {
            string category = "";

            GroupNode group = node;
            CategoryNode cat = group.Parent as CategoryNode;

            // Example: a group "Arms" under category "Strength" with delimiter "\r\n" gives
            // "Strength\r\nArms", while an empty group name gives just "Strength".
            category = group.Name;
            if (category != string.Empty) category = delimiter + category;
            category = cat.Name + category;

            return category;
        }
    }
}
