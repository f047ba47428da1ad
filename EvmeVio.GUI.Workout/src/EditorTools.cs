/*
 * Builds workout-set trees from per-language configuration files. CreateTree walks the classic,
 * functional and other set lists in that order. It loads each allowed set's file as a
 * CategoryGroupNode, configures it and adds it under one RootTreeNode. CreateCategoryTreeHook
 * loads the same files into a map from category id to the group node that holds it. Both apply the
 * same licence check: a set with a non-empty VersionFilter is used only when that string contains
 * the current licence's ProductIdentifier.
 */
namespace EvmeVio.GUI.Workout
{
    using EvmeVio.Application;
    using EvmeVio.Application.Workout;
    using EvmeVio.GUI.Controls.Common.TreeView;
    using EvmeVio.GUI.Controls.Common.TreeView.TreeNodes;
    using EvmeVio.GUI.Workout.Configuration;
    using EvmeVio.GUI.Workout.Configuration.TreeNodes;
    using System;
    using System.Collections.Generic;
    using System.IO;

    public static class EditorTools
    {
        /// <summary>
        /// Creates the tree.
        /// </summary>
        /// <param name="setFilter">The set filter.</param>
        public static RootTreeNode CreateTree(string setFilter)
        {
            RootTreeNode root = new RootTreeNode();
            foreach (var item in WorkoutManager.Configuration.WorkoutClassicSets)
            {
                CreateNode(setFilter, item, root);
            }

            foreach (var item in WorkoutManager.Configuration.WorkoutFunctionalSets)
            {
                CreateNode(setFilter, item, root);
            }

            foreach (var item in WorkoutManager.Configuration.WorkoutOtherSets)
            {
                CreateNode(setFilter, item, root);
            }

            root.Initialize();

            return root;
        }

        private static void CreateNode(string setFilter, WorkoutSetConfiguration set, RootTreeNode root)
        {
            // Contains is a substring test on the filter string, so a filter of "A,B" admits a
            // licence identifier of "A" or "B".
            if (!string.IsNullOrEmpty(set.VersionFilter) && !set.VersionFilter.Contains(EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier))
            {
                return;
            }

            if (setFilter == null || setFilter == set.Id)
            {
                // The set with Id "tools" gets no node, even when it is named as the filter.
                if (set.Id != "tools")
                {
                    using
                        (var stream = new FileStream(ApplicationHelperTools.ProcessPath("$INTERNAL_CONFIG_PATH" + Path.DirectorySeparatorChar +
                            "workout" + Path.DirectorySeparatorChar +
                            "$LANGUAGE" + Path.DirectorySeparatorChar +
                            set.ConfigFile), FileMode.Open, FileAccess.Read))
                    {
                        var node = CategoryGroupNode.FromFile(stream);
                        if (node != null)
                        {
                            // The icon and Id are assigned after this call, so they take
                            // precedence over any values it sets for them.
                            WorkoutSetUserConfiguration.Configure(set, node);

                            node.Image = GUI.Style.EvmeVioRendererHelper.GetImage("internal::" + set.IconName);
                            node.Id = set.Id;
                            root.AddChild(node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps each category id to the group node of the first set, in list order, whose file
        /// contains it; later sets never replace an entry. Unlike CreateTree, no set filter applies
        /// here and "tools" is not excluded.
        /// </summary>
        public static Dictionary<int, CategoryGroupNode> CreateCategoryTreeHook()
        {
            Dictionary<int, CategoryGroupNode> categoryHook = new Dictionary<int, CategoryGroupNode>();
            foreach (WorkoutSetConfiguration set in WorkoutManager.Configuration.WorkoutClassicSets)
            {
                CreateHook(set, categoryHook);
            }

            foreach (WorkoutSetConfiguration set in WorkoutManager.Configuration.WorkoutFunctionalSets)
            {
                CreateHook(set, categoryHook);
            }

            foreach (WorkoutSetConfiguration set in WorkoutManager.Configuration.WorkoutOtherSets)
            {
                CreateHook(set, categoryHook);
            }

            return categoryHook;
        }

        private static void CreateHook(WorkoutSetConfiguration set, Dictionary<int, CategoryGroupNode> categoryHook)
        {
            if (!string.IsNullOrEmpty(set.VersionFilter) && !set.VersionFilter.Contains(EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier))
            {
                return;
            }
            using (var stream = new FileStream(ApplicationHelperTools.ProcessPath("$INTERNAL_CONFIG_PATH" + Path.DirectorySeparatorChar +
                "workout" + Path.DirectorySeparatorChar +
                "$LANGUAGE" + Path.DirectorySeparatorChar +
                set.ConfigFile), FileMode.Open, FileAccess.Read))
            {
                var node = CategoryGroupNode.FromFile(stream);
                // A file that does not parse yields no group and is skipped.
                if (node == null)
                {
                    return;
                }
                node.Id = set.Id;
                // The node is never added to a root, so Initialize is called on it directly before
                // GetTreeCategories fills the id list.
                node.Initialize();
                List<int> categoryIds = new List<int>();
                node.GetTreeCategories(categoryIds);
                foreach (int id in categoryIds)
                {
                    if (!categoryHook.ContainsKey(id))
                    {
                        categoryHook.Add(id, node);
                    }
                }
            }
        }
    }
}
