/*
 * Builds and shows the exercise tree used to pick exercises, either as pools grouped by muscle
 * group or as a flat list of search hits, and rates each exercise against the current customer's
 * contraindications, a direct exclusion list and the workout's training level. Public setters for
 * sort, medical filter and pool store the new value and rebuild whichever view is active, routing
 * through CreateTree or CreateSearchTree. Both builders sort, insert headline nodes whenever the
 * grouping key changes, and then hand a fresh root node to the tree view. A search build also
 * queues tag-word extraction on the thread pool, which returns to the UI thread to raise
 * ShowTagCloud or HideTagCloud. CalcFilter needs LoadContraindications and LoadFilteredExercises
 * to have run first, which InitializeExercisePoolView ensures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.Application.Workout.Exercises.UserPools;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.TagCloud.TextAnalaysis.Processing;
using EvmeVio.Modules.RequiredModules;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using log4net;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseTree
{
    public class ExercisePoolListControl : UserControl
    {
        #region Events

        public event EventHandler ShowTagCloud;
        public event EventHandler HideTagCloud;
        public event EventHandler TagsChanged;

        private void _search_LostFocus(object sender, EventArgs e)
        {
        }

        public void InvokeHideTagCloud(object sender, EventArgs e)
        {
            HideTagCloud?.Invoke(this, EventArgs.Empty);
        }

        private void _search_GotFocus(object sender, EventArgs e)
        {
            // The cloud is only offered again on focus when a search is active and the last search
            // produced tag words.
            if (string.IsNullOrEmpty(_currentSearchText) || TagWords.Length == 0)
            {
                return;
            }

            ShowTagCloud?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts empty and is replaced from a thread-pool thread by LoadTagCloudDataAsync, so
        /// readers on the UI thread see either the old or the new array.
        /// </summary>
        public IWord[] TagWords { get; private set; } = new IWord[0];

        #endregion
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ExerciseTreeControl)); 
        private PrideVo.EvmeVio.Vorerkrankungen.Data.Contraindication[] _contraindications;
        private string _currentCategory;
        /// <summary>
        /// 0 shows every exercise; any other value n shows only exercises whose CalcFilter rating
        /// is n - 1.
        /// </summary>
        private int _currentMedFilter;
        private ExerciseSortOptions _currentSort;
        private string _currentSearchText = string.Empty;
        private List<string> _directlyFilteredExercises;
        private ExercisePool _filterPool;
        private bool _isSearchView;
        private string _name;
        /// <summary>
        /// Set while a search tree is being built so that text-change events raised meanwhile are
        /// ignored by _search_SearchTextChanged.
        /// </summary>
        private bool _searchTreeRefreshInProgress;

        public ExercisePoolListControl()
        {
            InitializeComponent();
            _search.GotFocus += _search_GotFocus;
            _search.LostFocus += _search_LostFocus;
            // The separator lines drawn in OnPaint sit under the search bar, so a change in its
            // visibility forces a repaint.
            _search.VisibleChanged += (sender, args) => Invalidate();
            // Lets the tree view close the tag cloud through this control's own HideTagCloud
            // event.
            _exerciseTreeView.HideTagCloud += new EventHandler(InvokeHideTagCloud);
        }

        public event ExerciseListEventHandler AddExerciseRequested;

        public void SetDisplayName(string name)
        {
            // Kept so that ResetView can restore the navigation root after a category is closed.
            _name = name;
            _navigation.SetRoot(name);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Style colours are applied only at run time, which leaves the designer showing the
            // defaults.
            if (!DesignMode)
            {
                _exerciseTreeView.BackColor = EvmeVioStyle.Background;
                _exerciseTreeView.ForeColor = Color.Black;
            }

            base.OnLoad(e);
        }

        public void InitializeExercisePoolView(bool search)
        {
            _isSearchView = search;

            // Both lists are read by CalcFilter for every node, so they must be loaded before
            // either tree is built.
            LoadContraindications();
            LoadFilteredExercises();

            if (_isSearchView && !string.IsNullOrEmpty(_currentSearchText))
            {
                // An empty string is passed here, so the stored search text is cleared and the
                // view shows an empty tree.
                CreateSearchTree(string.Empty);
                return;
            }

            CreateTree();
        }

        private void CreateSearchTree(string search)
        {
            if (InvokeRequired)
            {
                // A disposed control can no longer marshal calls, so the rebuild is dropped
                // instead of invoking.
                if (IsDisposed || Disposing)
                {
                    return;
                }
                
                Invoke(new Action<string>(CreateSearchTree), new object[]{search});
                return;
            }

            _searchTreeRefreshInProgress = true;

            _currentSearchText = search;

            SuspendLayout();

            _search.Visible = true;
            _navigation.Visible = false;

            TreeNodes.RootTreeNode root = new TreeNodes.RootTreeNode();

            // Searches shorter than two characters show an empty tree and close the cloud, for
            // example "a" gives no hits.
            if (string.IsNullOrEmpty(_currentSearchText) || _currentSearchText.Length < 2)
            {
                _exerciseTreeView.RootNode = root;
                _searchTreeRefreshInProgress = false;
                ResumeLayout(true);
                HideTagCloud?.Invoke(this, EventArgs.Empty);
                return;
            }

            var exercises = WorkoutManager.Instance.Factory.GetBySearch(_currentSearchText).ToList();
            // Built-in search hits and user-defined exercises are merged into one list before
            // sorting, so both kinds are ordered together.
            exercises.AddRange(UserExercise.ToExerciseInfo(WorkoutManager.Instance.Factory.GetByUserExerciseSearch(_currentSearchText)).ToList());
            // The comparer takes no sort argument, so this control's sort option is stored on
            // ExerciseEditorTools right before Sort is called.
            ExerciseEditorTools.CurrentSortOption = _currentSort;
            exercises.Sort(ExerciseEditorTools.SortExercises);

            // This array holds the whole sorted result, including inactive, archived and
            // filtered-out items, and it is also what the tag cloud is computed from.
            ExerciseInfo[] exerciseInfos = exercises.ToArray();

            string current = "";
            foreach (ExerciseInfo exercise in exerciseInfos)
            {
                if (exercise == null || !exercise.IsActive || exercise.Archive)
                {
                    continue;
                }

                int filtered = CalcFilter(exercise);

                // The search view groups only by the exercise's top tag level, one headline per
                // run of equal values in sorted order.
                current = AddTopTagLevelSubheadlineIfNeeded(root, current, exercise);

                if (_currentMedFilter == 0)
                {
                    root.AddChild(new TreeNodes.ExerciseTreeNode(false, true, filtered, exercise));
                }
                else if ((filtered + 1) == _currentMedFilter)
                {
                    root.AddChild(new TreeNodes.ExerciseTreeNode(false, true, filtered, exercise));
                }
            }

            root.ChildrenChanged();
            root.Initialize();
            _exerciseTreeView.RootNode = root;
            _searchTreeRefreshInProgress = false;

            ResumeLayout(true);

            // Tag words are computed off the UI thread. The outer try block only catches errors
            // raised while queueing; errors inside the work item (the control closed meanwhile, or
            // the tag lookup failing) are logged there, as they would end the program.
            try
            {
                ThreadPool.QueueUserWorkItem(
                    o =>
                    {
                        try
                        {
                            LoadTagCloudDataAsync(exerciseInfos);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex);
                        }
                    });
            }
            catch (Exception ex)
            {
                EvmeVio.GUI.Controls.EvmeVioUI.Instance.ShowError("Fehler", ex.Message, ex, false);
            }
        }

        private void LoadTagCloudDataAsync(ExerciseInfo[] exercises)
        {
            // A single hit yields no tags at all; otherwise the factory returns tags for the whole
            // selection, which are then filtered into TagWords.
            var words = exercises.Length == 1 ? new List<IWord>() : WorkoutManager.Instance.Factory.GetTagsForSelection(exercises).ToList();
            TagWords = ExerciseEditorTools.FilterTags(words).ToArray();

            // Showing or hiding the cloud touches UI, so the decision runs on the UI thread
            // through Invoke, which blocks this worker until it finishes.
            Invoke((MethodInvoker) (() =>
                {
                    // The decision uses the unfiltered word list: with occurrences 3, 3, 3 the
                    // cloud is hidden because nothing stands out, while 3 and 1 show it.
                    if (words.Count > 1)
                    {
                        int firstCount = words.First().Occurrences;
                        if (words.All(w => w.Occurrences == firstCount))
                        {
                            HideTagCloud?.Invoke(this, EventArgs.Empty);
                            return;
                        }

                        ShowTagCloud?.Invoke(this, EventArgs.Empty);
                        return;
                    }

                    HideTagCloud?.Invoke(this, EventArgs.Empty);
                }));

            // Raised after Invoke returns, so handlers run on the thread-pool thread, not on the
            // UI thread.
            TagsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void CreateTree()
        {
            SuspendLayout();

            TreeNodes.RootTreeNode root = new TreeNodes.RootTreeNode();
            ExercisePool[] pools = WorkoutManager.Instance.Factory.GetExercisePools();
            // All pools hang below one category node, each as its own muscle-group node.
            TreeNodes.CategoryTreeNode categories = new TreeNodes.CategoryTreeNode("Übungspoole");
            root.AddChild(categories);

            string current = "";

            foreach (ExercisePool pool in pools)
            {
                if (!pool.IsActive)
                {
                    continue;
                }

                TreeNodes.MuscleGroupTreeNode group = new TreeNodes.MuscleGroupTreeNode(pool.Name);

                categories.AddChild(group);

                List<ExerciseInfo> exercises = new List<ExerciseInfo>(pool.Exercises);
                ExerciseEditorTools.CurrentSortOption = _currentSort;
                exercises.Sort(ExerciseEditorTools.SortExercises);

                ExerciseInfo[] exerciseInfos = exercises.ToArray();

                // Reset for each pool so that every group starts with its own top-tag headline.
                string currentTopLevel = "";

                foreach (ExerciseInfo exercise in exerciseInfos)
                {
                    if (exercise == null || !exercise.IsActive || exercise.Archive)
                    {
                        continue;
                    }

                    int filtered = CalcFilter(exercise);

                    currentTopLevel = AddTopTagLevelSubheadlineIfNeeded(group, currentTopLevel, exercise);

                    if (_currentMedFilter == 0)
                    {
                       
                        // Level headlines are added only for exercises that pass the medical
                        // filter, in the same branch as the node itself.
                        current = AddSubheadlineIfNeeded(group, current, exercise);
                        group.AddChild(new TreeNodes.ExerciseTreeNode(false, true, filtered, exercise));
                    }
                    else if (filtered + 1 == _currentMedFilter)
                    {

                        current = AddSubheadlineIfNeeded(group, current, exercise);
                        group.AddChild(new TreeNodes.ExerciseTreeNode(false, true, filtered, exercise));
                    }
                }

                group.ChildrenChanged();

                // The search field state is set per pool on the UI thread; if the control was
                // disposed, that pool's reset is skipped and the loop goes on.
                if (InvokeRequired)
                {
                    if (IsDisposed)
                    {
                        continue;
                    }

                    Invoke(new MethodInvoker(() =>
                    {
                        ResetSearchField(@group);
                    }));
                }
                else
                {
                    ResetSearchField(@group);
                }
            }

            root.Initialize();
            _exerciseTreeView.RootNode = root;

            ResumeLayout(true);
        }

        /// <summary>
        /// Runs once per pool, so the last call decides visibility; the pool matching the
        /// remembered category is opened and its navigation bar shown.
        /// </summary>
        private void ResetSearchField(TreeNodes.MuscleGroupTreeNode group)
        {
            if (_currentCategory != null && _currentCategory == group.Name)
            {
                _search.Visible = false;
                _navigation.Visible = true;
                group.Open();
                return;
            }

            _search.Visible = _isSearchView;
            _navigation.Visible = !_isSearchView;
        }

        private string AddTopTagLevelSubheadlineIfNeeded(TreeNode node, string current, ExerciseInfo exercise)
        {
            // Compares the string form of the tag level with the previous one, so the sorted list
            // gets a headline at every change of value.
            if (current != exercise.TagTopLevel.ToString())
            {
                node.AddChild(new TreeNodes.SubHeadlineTreeNode(ExerciseEditorTools.GetExerciseTagTopLevelHeadline(exercise.TagTopLevel), false));
                current = exercise.TagTopLevel.ToString();
            }

            return current;
        }

        private string AddSubheadlineIfNeeded(TreeNode node, string current, ExerciseInfo exercise)
        {
            // Only level sorting adds headlines; every other sort option returns current
            // unchanged.
            switch (_currentSort)
            {
                case ExerciseSortOptions.ByLevel:
                    // For levels 0, 0, 1 in order, a headline is added before the first and before
                    // the third exercise.
                    if (current != exercise.Level.ToString(CultureInfo.InvariantCulture))
                    {
                        string text = "";
                        switch (exercise.Level)
                        {
                            case 0:
                                text = "Anfänger";
                                break;
                            case 1:
                                text = "Fortgeschritten";
                                break;
                            case 2:
                                text = "Profi";
                                break;
                        }

                        // A level outside 0 to 2 leaves text empty and still adds a headline.
                        node.AddChild(new TreeNodes.SubHeadlineTreeNode(text, false));
                        current = exercise.Level.ToString(CultureInfo.InvariantCulture);
                    }

                    break;
            }

            return current;
        }

        private void LoadFilteredExercises()
        {
            string moduleName = "anamnesis.exercisefilter";
            if (ModuleBroker.Instance.ServiceAvailable(moduleName))
            {
                // The module service returns the ids of exercises to block outright for the
                // current customer; without the service the list is empty and blocks nothing.
                _directlyFilteredExercises =
                    ((DirectFilterServiceHandler)ModuleBroker.Instance.GetModuleService(moduleName)).Invoke(ModuleBroker.Instance.CurrentCustomer);
            }
            else
            {
                _directlyFilteredExercises = new List<string>();
            }
        }

        private void LoadContraindications()
        {
            string moduleName = "Vorerkrankungen.Kontraindikationen";
            if (ModuleBroker.Instance.ServiceAvailable(moduleName))
            {
                // Contraindications of the current customer come from the module service; without
                // it an empty array lets CalcFilter rate only by training level.
                _contraindications =
                    ((EvmeVio.Modules.RequiredModules.Vorerkrankungen.GetContraindicationsForCustomerHandler)
                        ModuleBroker.Instance.GetModuleService(moduleName)).Invoke(ModuleBroker.Instance.CurrentCustomer);
            }
            else
            {
                _contraindications = new Contraindication[0];
            }
        }

        /// <summary>
        /// Returns 0 for allowed, 1 for a match on an unsided contraindication, and 2 for blocked;
        /// the medical filter compares against this value plus one.
        /// </summary>
        private int CalcFilter(ExerciseInfo info)
        {
            int filtered = 0;

            if (_directlyFilteredExercises != null)
            {
                if (_directlyFilteredExercises?.Contains(info?.Id) == true)
                {
                    // An id on the direct list blocks the exercise at once, before
                    // contraindications and levels are looked at.
                    return 2;
                }
            }

            try
            {
                if (info?.Contraindications == null || _contraindications == null)
                {
                    return 0;
                }

                // Every exercise contraindication is compared with every customer one; a rating of
                // 2 is never lowered back to 1 by a later match.
                foreach (Contraindication exerciseContraindication in info.Contraindications)
                {
                    foreach (Contraindication customerContraindication in _contraindications)
                    {
                        if (customerContraindication.Joint == exerciseContraindication.Joint 
                            && customerContraindication.ContraIndikation == exerciseContraindication.ContraIndikation)
                        {
                            // A one-sided client contraindication, or an exercise that works both
                            // sides, blocks the exercise. Contraindication.Orientation is the
                            // location index: 0 both sides, 1 left, 2 right, -1 none.
                            if (info.BothSided || customerContraindication.Orientation == 1 || customerContraindication.Orientation == 2)
                            {
                                filtered = 2;
                            }
                            else if ((customerContraindication.Orientation == -1 || customerContraindication.Orientation == 0) && filtered < 2)
                            {
                                filtered = 1;
                            }
                        }
                    }
                }

                // The training level is checked only when no contraindication matched.
                if (filtered == 0 && ExerciseEditorControl.CurrentWorkout != null)
                {
                    var userLevel = ExerciseEditorControl.CurrentWorkout.Trainingslevel.Trainingslevel;
                    int customerLevel = 0;

                    // Training level 2 maps to exercise level 1 and 3 to 2; any other value maps
                    // to 0, for example level 2 with an exercise at level 2 gives 1 < 2 and rates
                    // it 2.
                    if (userLevel == 2)
                    {
                        customerLevel = 1;
                    }
                    else if (userLevel == 3)
                    {
                        customerLevel = 2;
                    }

                    if (customerLevel < info.Level)
                    {
                        filtered = 2;
                    }
                }
            }
            catch (Exception e)
            {
                // On an error the rating reached so far is returned, so a partly checked exercise
                // may still be shown.
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }
            }

            return filtered;
        }

        public void SetExercisePoolFilter(ExercisePool filter)
        {
            // Rebuilds only when the pool changes, choosing the search tree when a search text is
            // active and the pool tree otherwise.
            if (_filterPool != filter)
            {
                _filterPool = filter;
                if (_isSearchView && !string.IsNullOrEmpty(_currentSearchText))
                {
                    CreateSearchTree(_currentSearchText);
                    return;
                }

                CreateTree();
            }
        }

        public void SetExerciseSort(ExerciseSortOptions sort)
        {
            // Unchanged sort options cause no rebuild; a changed one rebuilds the active view with
            // the new grouping.
            if (_currentSort != sort)
            {
                _currentSort = sort;
                if (_isSearchView && !string.IsNullOrEmpty(_currentSearchText))
                {
                    CreateSearchTree(_currentSearchText);
                    return;
                }

                CreateTree();
            }
        }

        public void SetExerciseMedFilter(int medFilter)
        {
            // A changed medical filter rebuilds the active view; the same value is ignored.
            if (_currentMedFilter != medFilter)
            {
                _currentMedFilter = medFilter;
                if (_isSearchView && !string.IsNullOrEmpty(_currentSearchText))
                {
                    CreateSearchTree(_currentSearchText);
                    return;
                }

                CreateTree();
            }
        }

        private void _navigation_OnCloseClicked(object sender, EventArgs e)
        {
            // Closing a category returns to the search view and forgets the category, so the next
            // CreateTree does not reopen it.
            _isSearchView = true;
            _exerciseTreeView.SwitchMode(true);

            _currentCategory = null;
            ResetView();
        }

        internal void ResetView()
        {
            SuspendLayout();

            _navigation.SetRoot(_name);

            if (_isSearchView)
            {
                _navigation.Visible = false;
                _search.Visible = true;
                // Both bars share the same place at the top, so the search bar is brought in front
                // of the navigation bar.
                _search.BringToFront();
            }

            ResumeLayout(true);

            _currentCategory = null;
            HideTagCloud?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised by the tree view when a category is entered; remembering it lets ResetSearchField
        /// reopen that group after a rebuild.
        /// </summary>
        private void ExerciseTreeViewSwitchedToExerciseMode(string category)
        {
            SuspendLayout();

            _search.Visible = false;
            _isSearchView = false;

            _navigation.SetCategory(category);

            _navigation.Visible = true;

            _currentCategory = category;

            ResumeLayout(true);
        }

        internal void SetExerciseCounts(Dictionary<string, int> dic)
        {
            _exerciseTreeView.SetExerciseCountsByName(dic);
        }

        private void _exerciseTreeView_AddExerciseRequested(object sender, ExerciseListEventArgs args)
        {
            AddExerciseRequested?.Invoke(sender, args);
        }

        private void _search_SearchTextChanged(object sender, ExerciseSearchFilterEventArgs e)
        {
            if (_searchTreeRefreshInProgress)
            {
                return;
            }

            // A one-character text is ignored and leaves the previous tree in place, matching the
            // two-character minimum of CreateSearchTree.
            if (e.SearchText.Length == 1)
            {
                return;
            }

            // Search text is kept in lower case using invariant culture before it reaches the
            // factory search.
            _currentSearchText = e.SearchText.ToLowerInvariant();

            if (!Disposing && !IsDisposed)
            {   
                RebuildTrees();
            }
        }

        private void RebuildTrees()
        {
            // Clearing the search returns to the full pool tree and closes the tag cloud.
            if (string.IsNullOrEmpty(_currentSearchText))
            {
                HideTagCloud?.Invoke(this, EventArgs.Empty);
                CreateTree();
                return;
            }

            CreateSearchTree(_currentSearchText);
        }

        public void AddToSearch(string wordText)
        {
            _search.AddToken(wordText);
        }

        #region Designer

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Four one-pixel lines at y 40 to 43 fade from darker to lighter gray, under the
            // 42-pixel bar and above the tree at y 46.
            using (Pen p = new Pen(EvmeVioStyle.Gray_40))
            {
                e.Graphics.DrawLine(p, 0, 40, Width, 40);
            }

            using (Pen p = new Pen(EvmeVioStyle.Gray_20))
            {
                e.Graphics.DrawLine(p, 0, 41, Width, 41);
            }

            using (Pen p = new Pen(EvmeVioStyle.Gray_10))
            {
                e.Graphics.DrawLine(p, 0, 42, Width, 42);
            }

            using (Pen p = new Pen(ColorTranslator.FromHtml("#fafafa")))
            {
                e.Graphics.DrawLine(p, 0, 43, Width, 43);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components = null;
        private ExerciseTreeView _exerciseTreeView;
        private ExerciseTreeNavigation _navigation;
        private ExerciseSearchFilter _search;

        private void InitializeComponent()
        {
            _exerciseTreeView = new ExerciseTreeView();
            _search = new ExerciseSearchFilter();
            _navigation = new ExerciseTreeNavigation();
            SuspendLayout();
            // 
            // _exerciseTreeView
            // 
            _exerciseTreeView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            _exerciseTreeView.Cursor = Cursors.Default;
            _exerciseTreeView.Location = new Point(0, 46);
            _exerciseTreeView.Margin = new Padding(2);
            _exerciseTreeView.Name = "_exerciseTreeView";
            _exerciseTreeView.RootNode = null;
            _exerciseTreeView.Size = new Size(495, 363);
            _exerciseTreeView.TabIndex = 2;
            _exerciseTreeView.AddExerciseRequested += _exerciseTreeView_AddExerciseRequested;
            _exerciseTreeView.SwitchedToExerciseMode += ExerciseTreeViewSwitchedToExerciseMode;
            // 
            // _search
            // 
            _search.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            _search.BackColor = Color.White;
            _search.Font = new Font("Tahoma", 9.75F);
            _search.Location = new Point(0, 0);
            _search.Margin = new Padding(2);
            _search.Name = "_search";
            _search.Size = new Size(503, 42);
            _search.TabIndex = 4;
            _search.SearchTextChanged += _search_SearchTextChanged;
            // 
            // _navigation
            // 
            _navigation.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            _navigation.BackColor = Color.White;
            _navigation.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _navigation.Location = new Point(0, 0);
            _navigation.Margin = new Padding(2);
            _navigation.Name = "_navigation";
            _navigation.Size = new Size(503, 42);
            _navigation.TabIndex = 3;
            _navigation.OnCloseClicked += _navigation_OnCloseClicked;
            // 
            // ExercisePoolListControl
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(_exerciseTreeView);
            Controls.Add(_navigation);
            Controls.Add(_search);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Margin = new Padding(2);
            Name = "ExercisePoolListControl";
            Size = new Size(503, 408);
            ResumeLayout(false);
        }

        #endregion
    }
}
