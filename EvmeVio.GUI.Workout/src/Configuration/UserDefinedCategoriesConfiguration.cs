/*
 * Lists the user-defined workout sets that the current license allows and lets the user rename
 * each set's configurable muscle-group nodes and switch them on or off. Picking a set in the list
 * starts the background worker, which first saves the edits of the previously shown set on the UI
 * thread and then builds a configuration for the new set. The completion handler fills the row
 * controls from that configuration's nodes. The field holding the current configuration is shared
 * by the worker, the save routine and the completion handler.
 */
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Workout;
using EvmeVio.GUI.Workout.Exercises.ExerciseTree.TreeNodes;
using EvmeVio.GUI.Style.Controls.ListBox;
using System.ComponentModel;
using System;
using log4net;
using System.Linq;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Configuration
{
    public partial class UserDefinedCategoriesConfiguration : EvmeVio.Application.Configuration.UserConfigurationControl
    {
         private static readonly ILog Logger = LogManager.GetLogger(typeof(UserDefinedCategoriesConfiguration));

        public UserDefinedCategoriesConfiguration()
        {
            InitializeComponent();

            if(!DesignMode)
                Init();

            // This runs even when Init is skipped, so the list is filled in both cases.
            CreateUserDefinedCategoriesSet();
        }

        private void Init()
        {
            _headline.Text = EvmeVio.Localization.Application.CategoryConfiguration_SubHeadline;
            _labelUserDefinedCategories.Text = EvmeVio.Localization.Application.CategoryConfiguration_OwnCategories;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Selecting index 0 raises SelectedIndexChanged, which loads the first set. With no
            // sets, the editing rows stay hidden.
            if(_listBoxMainCategories.Items.Count > 0)
                _listBoxMainCategories.SelectedIndex = 0;
            else
                _contentPanel.Visible = false;
        }

        private void CreateUserDefinedCategoriesSet()
        {
            CreateUserDefinedCatgeoriesSet(WorkoutManager.Configuration.WorkoutClassicSets);
            CreateUserDefinedCatgeoriesSet(WorkoutManager.Configuration.WorkoutFunctionalSets);
            CreateUserDefinedCatgeoriesSet(WorkoutManager.Configuration.WorkoutOtherSets);
        }

        private void CreateUserDefinedCatgeoriesSet(System.Collections.Generic.IEnumerable<WorkoutSetConfiguration> sets)
        {
            foreach (WorkoutSetConfiguration setConfiguration in sets.Where(s => s.UserDefined))
            {
                // A set passes if it has no filter, or if its filter string contains the current
                // license's product identifier as a substring.
                if (String.IsNullOrEmpty(setConfiguration.VersionFilter) || setConfiguration.VersionFilter.Contains(EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier))
                    CreateListItem(setConfiguration);
            }
        }

        private void CreateListItem(WorkoutSetConfiguration set)
        {
            // The set object travels with the item so the selection handler can get it back.
            _listBoxMainCategories.Items.Add(new SimpleTextListItem(Tools.GetLocalizedSystemString(set.Id, "Categories_"),set));
        }

        private void _listBoxMainCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            SimpleTextListItem item = _listBoxMainCategories.SelectedItem as SimpleTextListItem;

            if(item == null) return;

            WorkoutSetConfiguration set = item.DataObject as WorkoutSetConfiguration;

            if (set == null) return;

            // A selection made while a load is still running starts no load of its own.
            if (!_dataWorker.IsBusy)
            {
                Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                _dataWorker.RunWorkerAsync(set);
            }
        }

        private void _dataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            WorkoutSetConfiguration set = (WorkoutSetConfiguration)e.Argument;
            try
            {
                // Saving reads the row controls, so it is marshalled onto the UI thread before the
                // configuration is replaced. This keeps edits to the previous set from being lost.
                Invoke(new MethodInvoker(SaveCurrentConfiguration));
                _currentConfiguration = new WorkoutSetUserConfiguration(set);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void SaveCurrentConfiguration()
        {
            try
            {
                if (_currentConfiguration != null)
                {
                    foreach (UserDefinedCategoryConfigControl control in _contentPanel.Controls)
                    {
                        MuscleGroupTreeNode curelatedNode = (MuscleGroupTreeNode)control.Tag;
                        // Rows that were never bound to a node carry no Tag and are skipped.
                        if (curelatedNode == null) continue;
                        curelatedNode.Name = control.Title;
                        curelatedNode.UserdefinedVisible = control.InUse;
                    }

                    _currentConfiguration.Save();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        public override string GetConfiguration()
        {
            // This writes the current edits to the nodes and saves them before the base result is
            // returned.
            SaveCurrentConfiguration();
            return base.GetConfiguration();
        }


        private void _dataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Enabled = true;
            Cursor.Current = Cursors.Default;

            if (_currentConfiguration == null) return;

            // Rows and nodes are paired by position, so the 20 rows can show at most 20 nodes.
            // With 5 nodes, rows 0–4 are bound and shown, and rows 5–19 are hidden.
            for (int index = 0; index < _contentPanel.Controls.Count; index++)
            {
                UserDefinedCategoryConfigControl control = _contentPanel.Controls[index] as UserDefinedCategoryConfigControl;

                if (index < _currentConfiguration.ConfigureableNodes.Length)
                {
                    MuscleGroupTreeNode node = _currentConfiguration.ConfigureableNodes[index];

                    if (control != null)
                    {
                        control.Tag = node;
                        control.Id = node.MuscleGroupId;
                        control.Title = node.Name;
                        control.InUse = node.UserdefinedVisible;
                        control.Visible = true;
                    }
                }
                else if (control != null)
                    control.Visible = false;
            }
        }
    }
}
