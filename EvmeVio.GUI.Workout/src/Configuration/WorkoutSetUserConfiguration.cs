/*
 * Loads a workout set's exercise-category tree from an XML file and keeps user-defined categories
 * in step with a stored per-set string of `id;name;flag` triples. The instance path deserializes
 * the tree, collects its user-defined `MuscleGroupTreeNode`s, applies the stored string to them,
 * and `Save` writes them back. Static `Configure` overloads apply the same string format to trees
 * built elsewhere. A static `UserCategories` cache merges the stored "other" and "functional" sets
 * so `GetUserCategoryName` can build labels by id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Workout.Configuration.TreeNodes;
using EvmeVio.GUI.Workout.Exercises.ExerciseTree;
using EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes;
using EvmeVio.Localization;
using Path = System.IO.Path;

namespace EvmeVio.GUI.Workout.Configuration
{
    public class WorkoutSetUserConfiguration
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(RootTreeNode));

        /// <summary>
        /// Shared cache of category entries across all instances. It stays null until
        /// `RefreshUserCategoryList` first runs, either from `Save` or lazily from
        /// `GetUserCategoryName`.
        /// </summary>
        public static List<UserCategoryListEntry> UserCategories = null;

        /// <summary>
        /// One parsed triple from a stored config string. Inactive entries are kept here and only
        /// filtered out when a name is looked up.
        /// </summary>
        public class UserCategoryListEntry
        {
            public UserCategoryListEntry(int id, string title, bool active)
            {
                Id = id;
                Title = title;
                Active = active;
            }

            public int Id { get; internal set; }

            public string Title { get; internal set; }

            public bool Active { get; internal set; }
        }

        /// <summary>
        /// The set whose `Id` forms the storage key `WorkoutSet_{Id}` and whose `ConfigFile` names
        /// the XML tree.
        /// </summary>
        private readonly WorkoutSetConfiguration _set;
        private readonly RootTreeNode _exerciseCategoryTreeRoot;
        /// <summary>
        /// The user-defined nodes in tree order. That order is the order `Save` writes them in.
        /// </summary>
        private readonly List<MuscleGroupTreeNode> _userCategoryNodes;

        /// <summary>
        /// The order of steps matters: the tree must exist before the user nodes are collected from
        /// it, and `Configure` needs those nodes to apply the stored values.
        /// </summary>
        public WorkoutSetUserConfiguration(WorkoutSetConfiguration set)
        {
            _set = set;
            _exerciseCategoryTreeRoot = CreateTree(set.ConfigFile);
            _userCategoryNodes = CreateUserNodesTree();

            Configure();
        }

        public List<MuscleGroupTreeNode> UserCategoryNodes
        {
            get
            {
                if (_userCategoryNodes == null)
                {
                    return new List<MuscleGroupTreeNode>();
                }

                return _userCategoryNodes;
            }
        } 

        /// <summary>
        /// Applies the stored triples to the collected nodes. If nothing is stored and the set id
        /// equals "usercategory" in any casing, it falls back to the stored "other" set and then to
        /// the built-in string below. Any other set keeps the values from the XML.
        /// </summary>
        public void Configure()
        {
            var config = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(String.Format("WorkoutSet_{0}", _set.Id));

            if(string.IsNullOrEmpty(config))
            {
                if (_set.Id?.ToLower() == "usercategory")
                {
                    // Use configured other
                    config = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("WorkoutSet_other");

                    // and if that is not configured, (re)use original configuration form version 2.6.0 
                    if(string.IsNullOrEmpty(config))
                    {
                        // Twenty triples, all with an empty name and `False`, so every listed
                        // category starts hidden and untitled.
                        config = "1200;;False;1201;;False;1202;;False;1203;;False;1204;;False;1205;;False;1206;;False;1207;;False;1208;;False;1209;;False;1210;;False;1211;;False;1212;;False;1213;;False;1214;;False;1215;;False;1216;;False;1217;;False;1218;;False;1219;;False";
                    }
                }
                else
                {
                    return;
                }
            }

            // Each entry takes three consecutive elements: id, name, visibility. An id that fails
            // to parse skips its whole triple, because `i` still advances by 3.
            var elements = config.Split(";".ToCharArray());
            for(int i = 0; i < elements.Length; i += 3)
            {
                int id;
                if(!int.TryParse(elements[i], out id))
                {
                    LogManager.GetLogger(typeof(WorkoutSetUserConfiguration))
                    .Error(String.Format("Error 4 parsing Id-Field of WorkoutSetConfig 'WorkoutSet_{0}': '{1}'\r\n'{2}'", _set.Id, elements[i], config));
                    continue; // error in config
                }

                var name = elements[i + 1];
                var value = bool.Parse(elements[i + 2]);
                // Ids with no matching user node are ignored, so stale entries in the stored
                // string do no harm.
                var node = _userCategoryNodes.FirstOrDefault(n => n.MuscleGroupId == id);
                if(node != null)
                {
                    node.UserdefinedVisible = value;
                    node.Name = name;
                    node.Filter = null; // unset filter to force reconstruction with new name
                }
            }
        }

        /// <summary>
        /// Writes the nodes as triples without a trailing separator. For example, (1200, "Core",
        /// visible) and (1201, "Arms;Legs", hidden) become "1200;Core;True;1201;Arms_Legs;False".
        /// </summary>
        public void Save()
        {
            var config = new StringBuilder();
            foreach(var node in _userCategoryNodes)
            {
                config.Append(node.MuscleGroupId);
                config.Append(";");
                // Semicolons in names are replaced with underscores. Otherwise a name would split
                // into extra elements and shift every later triple when the string is read back.
                config.Append(node.Name.Replace(";", "_"));
                config.Append(";");
                config.Append(node.UserdefinedVisible);
                if(node != _userCategoryNodes.Last())
                    config.Append(";");
            }
            EvmeVioApplication.Instance.Configuration.SaveUserConfiguration(string.Format("WorkoutSet_{0}", _set.Id), config.ToString());
            // Rebuilds the static cache so later name lookups see the saved values.
            RefreshUserCategoryList();
        }

        private List<MuscleGroupTreeNode> CreateUserNodesTree()
        {
            var userNodes = new List<MuscleGroupTreeNode>();
            CreateUserNodesTree(userNodes, _exerciseCategoryTreeRoot);
            return userNodes;
        }

        /// <summary>
        /// Depth-first walk that descends only through nodes which are not `MuscleGroupTreeNode`.
        /// Children of a muscle-group node are therefore never visited.
        /// </summary>
        private void CreateUserNodesTree(List<MuscleGroupTreeNode> nodes, TreeNode root)
        {
            foreach (var child in root.Children)
            {
                var node = child as MuscleGroupTreeNode;
                if (node == null)
                {
                    CreateUserNodesTree(nodes, child);
                }
                else
                {
                    if (node.Userdefined)
                    {
                        nodes.Add(node);
                    }
                }
            }
        }

        /// <summary>
        /// The file path is built as `$INTERNAL_CONFIG_PATH/workout/$LANGUAGE/&lt;configFile&gt;`
        /// and passed through `ApplicationHelperTools.ProcessPath` before it is opened.
        /// </summary>
        private RootTreeNode CreateTree(string configFile)
        {
            try
            {
                using (Stream file = new FileStream(ApplicationHelperTools.ProcessPath(Path.Combine(Path.Combine(Path.Combine("$INTERNAL_CONFIG_PATH", "workout"), "$LANGUAGE"), configFile)), FileMode.Open, FileAccess.Read))
                {
                    return (RootTreeNode)Serializer.Deserialize(new System.Xml.XmlTextReader(file));
                }
            }catch(Exception ex)
            {
                // Any read or deserialize failure is shown to the user in a message box and then
                // rethrown, so the constructor fails with it.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns a new array on each call. The node objects in it are the same ones `Save`
        /// writes.
        /// </summary>
        public MuscleGroupTreeNode[] ConfigureableNodes
        {
            get { return _userCategoryNodes.ToArray(); }
        }

        /// <summary>
        /// Same fallback chain as the instance `Configure`, but the values land on `GroupNode`s of
        /// a UI tree, setting `InUse` and `Name`.
        /// </summary>
        public static void Configure(WorkoutSetConfiguration set, Controls.Common.TreeView.TreeNode node)
        {
            var config = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(String.Format("WorkoutSet_{0}", set.Id));

            if (string.IsNullOrEmpty(config))
            {
                if (set.Id?.ToLower() == "usercategory")
                {
                    // Use configured other
                    config = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("WorkoutSet_other");

                    // and if that is not configured, (re)use original configuration form version 2.6.0 
                    if (string.IsNullOrEmpty(config))
                    {
                        config = "1200;;False;1201;;False;1202;;False;1203;;False;1204;;False;1205;;False;1206;;False;1207;;False;1208;;False;1209;;False;1210;;False;1211;;False;1212;;False;1213;;False;1214;;False;1215;;False;1216;;False;1217;;False;1218;;False;1219;;False";
                    }
                }
                else
                {
                    return;
                }
            }

            var elements = config.Split(";".ToCharArray());
            for (int i = 0; i < elements.Length; i += 3)
            {
                int id;
                if (!int.TryParse(elements[i], out id))
                {
                    LogManager.GetLogger(typeof(WorkoutSetUserConfiguration))
                    .Error(String.Format("Error 3 parsing Id-Field of WorkoutSetConfig 'WorkoutSet_{0}': '{1}'\r\n'{2}'", set.Id, elements[i], config));
                    continue; // error in config
                }

                var name = elements[i + 1];
                var value = bool.Parse(elements[i + 2]);
                var kid = GetNodeFromTree(node, id);
                if (kid != null)
                {
                    kid.InUse = value;
                    kid.Name = name;
                }
            }
        }

        /// <summary>
        /// Returns the node or nul if not found or found node does not meet the rules
        /// </summary>
        /// <param name="node"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private static GroupNode GetNodeFromTree (Controls.Common.TreeView.TreeNode node, int id)
        {
            // A `GroupNode` whose id does not match ends the search on that branch. Its children
            // are not searched.
            if(node is GroupNode)
            {
                if(((GroupNode)node).Id != id)
                {
                    return null;
                }

                return (GroupNode)node;
            }

            return node.Children.Select(child => GetNodeFromTree(child, id)).FirstOrDefault(found => found != null);
        }


        /// <summary>
        /// Unlike the other overloads, this one has no fallback, so a set with nothing stored
        /// leaves the tree unchanged.
        /// </summary>
        public static void Configure(string setId, TreeNode node)
        {
            var config = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(String.Format("WorkoutSet_{0}", setId));
            if(string.IsNullOrEmpty(config))
            {
                return;
            }
            
            var elements = config.Split(";".ToCharArray());
            for(int i = 0; i < elements.Length; i += 3)
            {
                int id;
                if(!int.TryParse(elements[i], out id))
                {
                    LogManager.GetLogger(typeof(WorkoutSetUserConfiguration))
                        .Error(String.Format("Error 2 parsing Id-Field of WorkoutSetConfig '{0}': '{1}'\r\n'{2}'", setId, elements[i], config));
                    continue; // error in config
                }
                var name = elements[i + 1];
                var value =bool.Parse(elements[i+2]);
                var kid = GetMuscleNodeFromTree(node, id);
                if(kid != null)
                {
                    kid.UserdefinedVisible = value;
                    kid.Name = name;
                }
            }
        }

        /// <summary>
        /// Returns the node or nul if not found or found node does not meet the rules
        /// </summary>
        /// <param name="node"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private static MuscleGroupTreeNode GetMuscleNodeFromTree(TreeNode node, int id)
        {
            // As in `GetNodeFromTree`, a non-matching muscle-group node stops the search on that
            // branch.
            if(node is MuscleGroupTreeNode)
            {
                if(((MuscleGroupTreeNode)node).MuscleGroupId != id)
                {
                    return null;
                }
                return (MuscleGroupTreeNode)node;
            }
            return node.Children.Select(child => GetMuscleNodeFromTree(child, id)).FirstOrDefault(found => found != null);
        }

        /// <summary>
        /// Only the stored "other" and "functional" strings are read, with "other" entries first. A
        /// set with nothing stored adds no entries, and the built-in default string is not used
        /// here.
        /// </summary>
        public static void RefreshUserCategoryList()
        {
            // Refreh from the mixed config
            // this creates a list of all categories (custom categories) as short list entries 
            UserCategories = ConvertConfigStringToUserCategories(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(String.Format("WorkoutSet_{0}", "other")));
            UserCategories.AddRange(ConvertConfigStringToUserCategories(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(String.Format("WorkoutSet_{0}", "functional"))));
        }

        /// <summary>
        /// Returns an empty list for a null or empty string, so `AddRange` in the refresh always
        /// gets a list.
        /// </summary>
        private static List<UserCategoryListEntry> ConvertConfigStringToUserCategories(string configString)
        {
            var userCategories = new List<UserCategoryListEntry>();

            if(string.IsNullOrEmpty(configString))
            {
                return userCategories;
            }

            var elements = configString.Split(";".ToCharArray());
            for(int i = 0; i < elements.Length; i += 3)
            {
                int id;
                if(!int.TryParse(elements[i], out id))
                {
                    LogManager.GetLogger(typeof(WorkoutSetUserConfiguration))
                    .Error(String.Format("Error 1 parsing configstring: '{0}'\r\n'{1}'", elements[i], configString));
                    continue; // error in config
                }

                var name = elements[i + 1];
                var active = bool.Parse(elements[i + 2]);
                userCategories.Add(new UserCategoryListEntry(id, name, active));
            }

            return userCategories;
        }

        /// <summary>
        /// Builds a label from the first active entry with the given id. Because "other" entries
        /// come first, they win when an id appears in both sets. For example, active (1200, "Core")
        /// with prefix "Functional" gives "Functional / Core". An inactive or missing id gives
        /// `Common.UnknownDashed`.
        /// </summary>
        public static string GetUserCategoryName(int id, string nodePrefix)
        {
            if(UserCategories == null)
            {
                RefreshUserCategoryList();
            }

            var match = UserCategories.FirstOrDefault(category => category.Active && category.Id == id);
            if(match == null)
                return Common.UnknownDashed;

            return String.Format("{0} / {1}", nodePrefix, match.Title);
        }

    }
}
