/*
 * Hosts the exercise tree view under a navigation bar and rebuilds the tree whenever a display
 * option changes. Initialize must run first. It stores the config path and master category id, and
 * it fetches contraindications and directly filtered exercises from module broker services, using
 * empty sets when a service is absent. Each rebuild deserializes a fresh root from the XML config
 * and passes it to ExerciseTreeBuilder with the current sort, pool, medical filter, category and
 * secondary flag. The result becomes the view's root. When the view opens a group, the bar shows
 * that category with a back button and the tree moves down; the back button returns to category
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes;
using EvmeVio.Modules.RequiredModules;
using Vorerkrankungen = EvmeVio.Modules.RequiredModules.Vorerkrankungen;
using EvmeVio.Application.Broker;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using System.IO;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    public partial class ExerciseTreeControl : UserControl
    {
        private string _configFile;
        /// <summary>
        /// Set by Initialize and passed to every rebuild; an empty array when the broker offers no
        /// contraindication service.
        /// </summary>
        private Contraindication[] _contraindications;
        /// <summary>
        /// Set when the view switches to exercise mode and cleared by ResetView; passed to each
        /// rebuild as the current category.
        /// </summary>
        private string _currentCategory;
        /// <summary>
        /// Starts at 0, so calling SetExerciseMedFilter(0) before any other change does not trigger
        /// a rebuild.
        /// </summary>
        private int _currentMedFilter = 0;
        private RootTreeNode _customTreeConfig;
        /// <summary>
        /// Defaults to ByPool, so SetExerciseSort(ByPool) on a fresh control does nothing.
        /// </summary>
        private ExerciseSortOptions _currentSort = ExerciseSortOptions.ByPool;
        private List<string> _directlyFilteredExercises;
        private ExercisePool _filterPool;
        private string _name;
        private Dictionary<int, MuscleGroupTreeNode> _nodeTable;

        private static readonly System.Xml.Serialization.XmlSerializer Serializer =
        new System.Xml.Serialization.XmlSerializer(typeof(RootTreeNode));

        private string _masterCategoryId;

        private bool _showSecondaryIndications;

        public ExerciseTreeControl()
        {
            InitializeComponent();
        }

        public event ExerciseListEventHandler AddExerciseRequested;

        public void SetDisplayName(string name)
        {
            this._name = name;
            this._navigation.SetRoot(name);
        }

        protected override void OnLoad(EventArgs eventArgs)
        {
            if (!this.DesignMode)
            {
                this._exerciseTreeView.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this._exerciseTreeView.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }

            base.OnLoad(eventArgs);
        }

        /// <summary>
        /// Does not build the tree. The first build happens when a setter below changes its value
        /// or SetShowSecondaryIndications is called. The view starts in category mode, filling the
        /// whole control height.
        /// </summary>
        public void Initialize(string configFile, string masterCategoryId)
        {
            this._masterCategoryId = masterCategoryId;
            this._exerciseTreeView.Top = 0;
            this._exerciseTreeView.Height = this.Height;

            var contraindicationService = "Vorerkrankungen.Kontraindikationen";

            if (ModuleBroker.Instance.ServiceAvailable(contraindicationService))
            {
                this._contraindications = (
                    (Vorerkrankungen.GetContraindicationsForCustomerHandler)
                        ModuleBroker.Instance.GetModuleService(contraindicationService)).Invoke(
                        ModuleBroker.Instance.CurrentCustomer);
            }
            else
            {
                this._contraindications = new Contraindication[0];
            }

            var filterService = "anamnesis.exercisefilter";

            if (ModuleBroker.Instance.ServiceAvailable(filterService))
            {
                this._directlyFilteredExercises = ((DirectFilterServiceHandler)ModuleBroker.Instance.GetModuleService(filterService)).Invoke(
                    ModuleBroker.Instance.CurrentCustomer);
            }
            else
            {
                this._directlyFilteredExercises = new List<string>();
            }

            this._configFile = configFile;
        }

        private void CreateTree()
        {
            // If the file is missing or Initialize has not supplied a master category id, nothing
            // is rebuilt and the view keeps its previous root.
            if (File.Exists(this._configFile) && this._masterCategoryId != null)
            {
                // The config is read again on every rebuild, so the builder always starts from a
                // freshly deserialized tree.
                this._customTreeConfig = (RootTreeNode)this.CreateBaseTreeFromConfiguration(this._configFile);
                this.SuspendLayout();
                ExerciseTreeBuilder.CreateTree(this._customTreeConfig, this._masterCategoryId, this._currentSort, null, this._currentCategory, this._showSecondaryIndications, this._filterPool, this._contraindications, this._currentMedFilter, this._directlyFilteredExercises);
               // Assigning RootNode makes the view subscribe to node state changes, lay out the
               // nodes and repaint.
               this._exerciseTreeView.RootNode = this._customTreeConfig;
               this.ResumeLayout();
            }
        }

        public void SetExerciseCounts(Dictionary<int, int> dic)
        {
            this._exerciseTreeView.SetExerciseCounts(dic);
        }

        private TreeNode CreateBaseTreeFromConfiguration(string configFile)
        {
            TreeNode retVal;
            using (Stream stream = new FileStream(configFile, FileMode.Open, FileAccess.Read))
            {
                // With no XmlResolver set, the reader does not fetch external resources the
                // document refers to. The "as" cast yields null if the root element is not a
                // TreeNode.
                retVal = Serializer.Deserialize(new System.Xml.XmlTextReader(stream) { XmlResolver = null }) as TreeNode;
            }

            return retVal;
        }

        private void _treeView_AddExerciseRequested(object sender, ExerciseListEventArgs args)
        {
            AddExerciseRequested?.Invoke(sender, args);
        }

        /// <summary>
        /// Rebuilds only on change; setting the same pool again does no work.
        /// </summary>
        public void SetExercisePoolFilter(ExercisePool filter)
        {
            if (this._filterPool != filter)
            {
                this._filterPool = filter;
                CreateTree();
            }
        }

        public void SetExerciseSort(ExerciseSortOptions sort)
        {
            if (this._currentSort != sort)
            {
                this._currentSort = sort;
                CreateTree();
            }
        }

        public void SetExerciseMedFilter(int medFilter)
        {
            if (this._currentMedFilter != medFilter)
            {
                this._currentMedFilter = medFilter;
                CreateTree();
            }
        }

        /// <summary>
        /// The back button returns the view to category mode, which closes every muscle group, then
        /// restores the full-height layout and the root title.
        /// </summary>
        private void _navigation_OnCloseClicked(object sender, EventArgs e)
        {
           this._exerciseTreeView.SwitchMode(true);
            this.ResetView();
        }

        /// <summary>
        /// Runs when a group opens. The bar shows the category with a back button and the tree
        /// starts 60 px lower; for example, a 408 px control leaves the tree 348 px high.
        /// </summary>
        private void _exerciseTreeView_SwitchedToExerciseMode(string category)
        {
            this.SuspendLayout();
            this._navigation.SetCategory(category);
            this._navigation.Visible = true;
            this._exerciseTreeView.Top = 60;
            this._exerciseTreeView.Height = this.Height - 60;
            this._currentCategory = category;
            this.ResumeLayout(true);
        }

        internal void ResetView()
        {
            this.SuspendLayout();
            this._navigation.SetRoot(this._name);
            this._exerciseTreeView.Top = 0;
            this._exerciseTreeView.Height = this.Height;
            this.ResumeLayout(true);
            this._currentCategory = null;
        }

        /// <summary>
        /// Unlike the other setters, this one rebuilds even when the value is unchanged.
        /// </summary>
        internal void SetShowSecondaryIndications(bool p)
        {
            this._showSecondaryIndications = p;
            CreateTree();
        }
    }
}
