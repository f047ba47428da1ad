/*
 * Shows a list of configurable items on the left and, on the right, the editing control of the
 * selected item, saving the previously shown item whenever the selection moves. Initialize fills
 * the list and a dictionary from each item to its control, on the UI thread. A selection change
 * clears the panel and, if an item was already shown, hands that item to the background worker.
 * The worker reads the control back on the UI thread via Invoke, stores it and refreshes the item,
 * and only its completion handler shows the newly selected control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using log4net;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls.ListBox;

namespace EvmeVio.GUI.Controls.Configuration {
    using Common = EvmeVio.Localization.Common;
    public partial class ConfigurationActionControl : ActionForm {

        /// <summary>
        /// Null until DoInitialize runs; keyed by the same objects stored as DataObject in the list
        /// items.
        /// </summary>
        private Dictionary<IUserConfigurable, UserConfigurationControl> _controls;

        public ConfigurationActionControl() {
            InitializeComponent();
        }

        public string Headline {
            get { return _headline.Text; }
            set { _headline.Text = value; }
        }

        /// <summary>
        /// -1 while no control has been shown. During a save it still points at the old item and is
        /// only updated in the worker's completion handler.
        /// </summary>
        private int _currentSelectedIndex = -1;

        private delegate void InitializeDelegate(IUserConfigurable[] configs);

        /// <summary>
        /// Off the UI thread this blocks in Invoke until DoInitialize has run there.
        /// </summary>
        public void Initialize(IUserConfigurable[] configs) {
            if(InvokeRequired) {
                Invoke(new InitializeDelegate(DoInitialize), new object[] { configs });
            } else {
                DoInitialize(configs);
            }
        }

        /// <summary>
        /// Keeps only items whose CreateControl returns a control, in name order, and loads each
        /// control with its stored configuration. Selecting index 0 raises SelectedIndexChanged,
        /// which shows the first control directly because _currentSelectedIndex is -1 at that
        /// point.
        /// </summary>
        private void DoInitialize(IUserConfigurable[] configs) {
            _controls = new Dictionary<IUserConfigurable, UserConfigurationControl>();
            _currentSelectedIndex = -1;
            _configItems.Items.Clear();

            if(configs != null) {
                List<IUserConfigurable> configList = new List<IUserConfigurable>(configs);
                configList.Sort(SortByName);
                foreach(IUserConfigurable config in configList) {
                    ApplicationHelperTools.ResourceTrack(config.DisplayName);
                    UserConfigurationControl configControl = config.CreateControl();
                    if(configControl != null) {
                        SimpleTextListItem item = new SimpleTextListItem(config.DisplayName, config);
                        _configItems.Items.Add(item);
                        _controls.Add(config, configControl);
                        configControl.SetConfiguration(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(config.Id, config.PrefereLocalConfig));
                    }
                    ApplicationHelperTools.ResourceTrack(config.DisplayName);
                }
            }
            if(_configItems.Items.Count > 0) {
                _configItems.SelectedIndex = 0;
            }
        }

        private int SortByName(IUserConfigurable e1, IUserConfigurable e2) {
            return e1.DisplayName.CompareTo(e2.DisplayName);
        }

        /// <summary>
        /// Only detaches the shown control; the controls in _controls stay referenced.
        /// </summary>
        public override void CleanUp() {
            ApplicationHelperTools.ResourceTrack("CleanUp");
            _controlPanel.Controls.Clear();
            GC.Collect();
            ApplicationHelperTools.ResourceTrack("CleanUp");
        }

        /// <summary>
        /// Saves the item currently in the panel on the calling thread, not through the worker, and
        /// does nothing before a first item was shown.
        /// </summary>
        public override void SaveDataAsync() {
            if(_currentSelectedIndex > -1) {
                SimpleTextListItem item = (SimpleTextListItem)_configItems.Items[_currentSelectedIndex];
                DoSaveConfiguration((IUserConfigurable)item.DataObject);
            }
        }

        /// <summary>
        /// A busy worker starts no second save; the layout is resumed here, and the running save's
        /// completion handler then shows whatever is selected by then.
        /// </summary>
        private void SaveConfiguration(IUserConfigurable config) {
            if(_saveDataWorker.IsBusy) {
                _controlPanel.ResumeLayout(false);
                return;

            }
            _configItems.Enabled = true;
            _saveDataWorker.RunWorkerAsync(config);
        }

        /// <summary>
        /// Control content is read on the UI thread, stored under the item's Id and passed back to
        /// the item. Failures are logged and reported with the display name instead of propagating.
        /// </summary>
        private void DoSaveConfiguration(IUserConfigurable config) {
            try {
                string configXml = GetControlConfiguration(_controls[config]);
                EvmeVioApplication.Instance.Configuration.SaveUserConfiguration(config.Id, configXml, config.PrefereLocalConfig);
                RefreshConfiguration(config, configXml);
            } catch(Exception e) {
                LogManager.GetLogger(GetType()).Error(e);
                EvmeVioUI.Instance.ShowError(string.Format(EvmeVio.Localization.Application.UserConfig_ErrorSaving, config.DisplayName), e.Message, e, true);
            }
        }

        private delegate void RefreshConfigurationDelegate(IUserConfigurable config, string newConfig);

        /// <summary>
        /// From a foreign thread with a live handle the call re-enters itself on the UI thread, and
        /// a null configuration is not passed on at all. Otherwise, even after disposal, the item
        /// is refreshed on the current thread.
        /// </summary>
        private void RefreshConfiguration(IUserConfigurable config, string newConfig) {
            if(!Disposing && !IsDisposed && IsHandleCreated) {
                if(InvokeRequired) {
                    if(newConfig != null) {
                        ApplicationHelperTools.ResourceTrack(config.DisplayName);
                        Invoke(new RefreshConfigurationDelegate(RefreshConfiguration), config, newConfig);
                        ApplicationHelperTools.ResourceTrack(config.DisplayName);
                    }
                    return;
                }
            }
            ApplicationHelperTools.ResourceTrack(config.DisplayName);
            if(config != null) {
                config.RefreshConfiguration(newConfig);
            }
            ApplicationHelperTools.ResourceTrack(config.DisplayName);
        }

        private delegate string GetControlConfigurationDelegate(UserConfigurationControl control);

        /// <summary>
        /// Errors from GetConfiguration are shown and turned into a null result.
        /// </summary>
        private string GetControlConfiguration(UserConfigurationControl userConfigurationControl) {
            if(InvokeRequired && IsHandleCreated && !IsDisposed) {
                return (string)Invoke(new GetControlConfigurationDelegate(GetControlConfiguration), userConfigurationControl);
            } else {
                try {
                    return userConfigurationControl.GetConfiguration();
                } catch(Exception e) {
                    EvmeVioUI.Instance.ShowError(Common.Error_SavingConfig, e.Message, e.InnerException, true);
                    return null;
                }
            }
        }

        /// <summary>
        /// The matching ResumeLayout comes at the end of this method, in SaveConfiguration when the
        /// worker is busy, or in the worker's completion handler.
        /// </summary>
        private void ConfigItemsSelectedIndexChanged(object sender, EventArgs e) {
            _controlPanel.SuspendLayout();
            if(_controlPanel.Controls != null) {
                _controlPanel.Controls?.Clear();
            }



            // Example: moving from index 0 to 2 saves item 0 first, and only afterwards is
            // _currentSelectedIndex set to 2 and item 2 shown.
            if(_currentSelectedIndex != -1) {
                SimpleTextListItem item = (SimpleTextListItem)_configItems.Items[_currentSelectedIndex];
                SaveConfiguration((IUserConfigurable)item.DataObject);
                return;
            }

            _currentSelectedIndex = _configItems.SelectedIndex;
            ShowSelectedConfigControl();
            _controlPanel.ResumeLayout(true);

        }

        private void ShowSelectedConfigControl() {
            if(_currentSelectedIndex > -1) {
                SimpleTextListItem item = (SimpleTextListItem)_configItems.Items[_currentSelectedIndex];
                UserConfigurationControl configControl = _controls[(IUserConfigurable)item.DataObject];
                configControl.Dock = DockStyle.Fill;
                _controlPanel.Controls.Add(configControl);
            }
        }

        private void _saveDataWorker_DoWork(object sender, DoWorkEventArgs e) {
            DoSaveConfiguration((IUserConfigurable)e.Argument);
        }

        /// <summary>
        /// SelectedIndex is read at completion time, so a selection made during the save wins.
        /// </summary>
        private void _saveDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            _configItems.Enabled = true;
            _currentSelectedIndex = _configItems.SelectedIndex;
            ShowSelectedConfigControl();
            _controlPanel.ResumeLayout(true);
        }


        /// <summary>
        /// Selecting triggers the normal save-and-switch path; unknown ids are ignored. The
        /// position among the dictionary keys serves as list index, both having been filled
        /// together in DoInitialize.
        /// </summary>
        public void ShowConfiguration(string target) {

            List<IUserConfigurable> configs = _controls.Keys.ToList();
            IUserConfigurable configToShow = configs.FirstOrDefault(i => i.Id == target);
            if(configToShow == null) {
                return;
            }
            int index = configs.IndexOf(configToShow);
            _configItems.SelectedIndex = index;
        }

    }
}
