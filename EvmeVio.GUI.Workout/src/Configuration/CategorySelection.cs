/*
 * Lets the user pick an exercise group from a tree and exposes the choice through Category,
 * CategoryType and CategoryName. CreateTree must be called before anything shows, because the
 * designer leaves the root empty. A single click on a group node records and highlights that
 * choice. A double click records it and closes the hosting form with OK. ValidateData blocks
 * submission while no name has been recorded.
 */
using System.ComponentModel;
using System.Windows.Forms;
using TreeNode = EvmeVio.GUI.Controls.Common.TreeView.TreeNode;
using EvmeVio.Application.Workout;
using EvmeVio.Application;
using EvmeVio.GUI.Workout.Configuration.TreeNodes;
using EvmeVio.Application.Workout.Exercises;


namespace EvmeVio.GUI.Workout.Configuration
{
    public partial class CategorySelection : UserControl
    {
        /// <summary>
        /// A value of -1 and empty strings mean no group has been picked yet, so Category returns
        /// -1 until a group is clicked.
        /// </summary>
        int _selectedGroup = -1;
        string _selectedName = "";
        string _selectedType = "";
        GroupNode _selectedGroupNode;
        public CategorySelection()
        {
            InitializeComponent();
        }

        public int Category
        {
            get { return _selectedGroup; }
        }

        public string CategoryType
        {
            get { return _selectedType; }
        }

        public string CategoryName
        {
            get { return _selectedName; }
        }

        public void CreateTree()
        {
            CreateTree(null);
        }

        /// <summary>
        /// The parameterless overload passes a null filter. The whole tree is replaced, but the
        /// recorded selection fields keep their values.
        /// </summary>
        public void CreateTree(string filter)
        {
            _treeview.RootNode = EditorTools.CreateTree(filter);
        }

        /// <summary>
        /// Records the selection the same way as the single-click handler, but does not change any
        /// highlighting. It then casts Parent.Parent to Form, so the control must sit two levels
        /// inside a Form or the cast throws.
        /// </summary>
        private void TreeviewTreeNodeDoubleClicked(TreeNode node)
        {
            if (node is GroupNode)
            {
                var groupNode = node as GroupNode;
                // Parent and grandparent are checked by type. If the grandparent is not a
                // CategoryGroupNode, _selectedType keeps its earlier value. If the parent is not a
                // CategoryNode, no category prefix is added.
                var categoryGroupNode = (groupNode.Parent.Parent as CategoryGroupNode);
                var categoryNode = (groupNode.Parent as CategoryNode);
                if (categoryGroupNode != null)
                {
                    _selectedType = categoryGroupNode.Id;
                }

                _selectedGroup = groupNode.Id;
                _selectedName = groupNode.Name;
                // For example, category "Legs" and group "Squat" give "Legs / Squat", and an empty
                // group name gives just "Legs". With no category node and an empty group name the
                // result stays empty, which ValidateData then rejects.
                if (_selectedName != string.Empty)
                {
                    _selectedName = " / " + _selectedName;
                }

                if (categoryNode != null)
                {
                    _selectedName = categoryNode.Name + _selectedName;
                }

                ((Form)Parent.Parent).DialogResult = DialogResult.OK;
                ((Form)Parent.Parent).Close();
            }
        }
        private void TreeviewTreeNodeClicked(TreeNode node)
        {
            if (node is GroupNode)
            {
                var groupNode = node as GroupNode;
                var categoryGroupNode = (groupNode.Parent.Parent as CategoryGroupNode);
                var categoryNode = (groupNode.Parent as CategoryNode);
                if (categoryGroupNode != null)
                {
                    _selectedType = categoryGroupNode.Id;
                }

                _selectedGroup = groupNode.Id;
                _selectedName = groupNode.Name;
                if (_selectedName != string.Empty)
                {
                    _selectedName = " / " + _selectedName;
                }

                if (categoryNode != null)
                {
                    _selectedName = categoryNode.Name + _selectedName;
                }

                // Only one group node stays highlighted: the previous one is cleared before the
                // new one is marked and remembered.
                if (_selectedGroupNode != null)
                {
                    _selectedGroupNode.Selected = false;
                }

                groupNode.Selected = true;
                _selectedGroupNode = groupNode;
            }
        }

        /// <summary>
        /// Setting Cancel stops the dialog's submit while no name has been recorded.
        /// </summary>
        public void ValidateData(Controls.EvmeVioDialog sender, Controls.SubmitEventArgs args)
        {
            if (string.IsNullOrEmpty(_selectedName))
            {
                args.Cancel = true;
            }
        }
    }
}
