/*
 * Edits a module activation template. Initialize builds a map from module id to active flag, using
 * the application's active modules and then the template's entries. The map is passed to the
 * module selection control, which shows one toggle per optional module. Each toggle raises
 * CheckedStateChanged with a module id; the editor flips that entry and rebuilds the dependency
 * tree, which also works out whether every dependency is met. CheckData blocks submission on an
 * empty name or unmet dependencies, and GetTemplate writes the map and form fields back.
 * Initialize must run before GetTemplate or any toggle, since both read the map it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using EvmeVio.Application;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Common.TreeView.TreeNodes;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Controls.TouchControls;
using DialogResult = System.Windows.Forms.DialogResult;
using FlatStyle = System.Windows.Forms.FlatStyle;
using EvmeVio.GUI.Controls.Common.TreeView;
using EvmeVio.Application.Globalization;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Check
{
    public partial class CheckTemplateEditor : UserControl
    {
        public CheckTemplateEditor()
        {
            this.InitializeComponent();
            // The statistics opt-out is shown only when the debug flag is set. While hidden it
            // still holds the value Initialize gives it, and GetTemplate writes that value back
            // unchanged.
            checkBoxExcludeCheckFromStatistics.Visible = EvmeVioApplication.Instance.Configuration.CommonConfig.Debug;
            _labelDeps.Text = GlobalizationManager.Instance.GetUIString(GetType(), "labelDeps");
            _labelDescription.Text = GlobalizationManager.Instance.GetUIString(GetType(), "labelDescription");
            _labelName.Text = GlobalizationManager.Instance.GetUIString(GetType(), "labelName");
            checkBoxCustomCheckTitle.Text = GlobalizationManager.Instance.GetUIString(GetType(), "checkBoxCustomCheckTitle");
            checkBoxExcludeCheckFromStatistics.Text = GlobalizationManager.Instance.GetUIString(GetType(), "checkBoxExcludeCheckFromStatistics");
        }

        /// <summary>
        /// Maps module id to whether the module is active in the edited template. Keys come from
        /// the active modules and also from any template entry, so GetTemplate writes out entries
        /// for modules that are not currently active.
        /// </summary>
        private Dictionary<string, bool> _activeHook;

        /// <summary>
        /// The instance being edited; GetTemplate changes this same object and returns it, not a
        /// copy.
        /// </summary>
        ModuleActivationTemplate _template;

        internal void Initialize()
        {
            // The default template is never null, so the overload takes its template branch and
            // copies its entries and texts into the form.
            _template = ModuleActivationTemplate.CreateDefault();
            this.Initialize(_template);
        }

        internal void Initialize(ModuleActivationTemplate template)
        {
            FillStructures();
            // The map is rebuilt on every call so toggles from an earlier template do not carry
            // over. Each module starts at its Required flag. Example: required A and optional B
            // give A=true, B=false; a template entry B=true then makes both true.
            _activeHook = new Dictionary<string, bool>();
            foreach (IModule module in ((IModuleAccess)EvmeVioApplication.Instance.Modules).GetActiveModules())
            {
                _activeHook.Add(module.ID, module.Required);
            }
            if (template != null)
            {
                _template = template;
                foreach (var templateModuleEntry in template.Modules)
                {
                    // Indexer assignment overrides the default and adds the id if it is not yet a
                    // key.
                    _activeHook[templateModuleEntry.Id] = templateModuleEntry.Active;
                }
                _tbName.Text = template.DisplayName;
                _textDescription.Text = template.Description;
                textBoxCustomCheckTitle.Text = template.CustomCheckTitle;
                // Setting Checked raises CheckedChanged when the value changes, which keeps the
                // title box's Enabled state in step with the tick.
                checkBoxCustomCheckTitle.Checked = template.UseCustomCheckTitle;
                checkBoxExcludeCheckFromStatistics.Checked = template.IgnoreStatistics;
            }
            else
            {
                _tbName.Text = String.Empty;
                _textDescription.Text = String.Empty;
                checkBoxCustomCheckTitle.Checked = false;
                textBoxCustomCheckTitle.Text = String.Empty;
            }
            if (EvmeVioApplication.Instance != null)
            {
                _panelRight.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
            }

            // The same structure name that GetTemplate stores in DisplayStructure.
            CreateTree("default");
        }

        private void FillStructures()
        {
            EvmeVioApplication.Instance.Modules.GetAvailableDisplayStructures();
        }

        #region Daten

        /// <summary>
        /// Builds one entry per map key, required modules included, in the dictionary's key order,
        /// and replaces the template's whole module list with them.
        /// </summary>
        internal ModuleActivationTemplate GetTemplate()
        {
            List<TemplateModuleEntry> entries = new List<TemplateModuleEntry>();
            foreach (var module in _activeHook.Keys)
            {
                TemplateModuleEntry entry = new TemplateModuleEntry();
                entry.Id = module;
                entry.Active = _activeHook[module];
                entries.Add(entry);
            }
            _template.Modules = entries.ToArray();
            // The name is passed through EncodeAsFilename with "_" before it is stored, so the
            // stored name can differ from the typed text.
            _template.DisplayName = _tbName.Text.EncodeAsFilename("_");
            _template.Description = _textDescription.Text;
            _template.DisplayStructure = "default";
            _template.IgnoreStatistics = checkBoxExcludeCheckFromStatistics.Checked;
            _template.CustomCheckTitle = textBoxCustomCheckTitle.Text;
            _template.UseCustomCheckTitle = checkBoxCustomCheckTitle.Checked;
            return _template;
        }

        /// <summary>
        /// The name check returns early, so at most one message is shown per submit. Only an
        /// exactly empty name is rejected. The dependency check uses the _depsOk value left by the
        /// most recent CheckRelations run; it does not recompute it.
        /// </summary>
        internal void CheckData(EvmeVioDialog dlg, SubmitEventArgs args)
        {
            if (_tbName.Text == String.Empty)
            {
                EvmeVioUI.Instance.ShowConfirm("Bitte geben Sie der Vorlage einen Namen!");
                args.Cancel = true;
                return;
            }
            if (!_depsOk)
            {
                EvmeVioUI.Instance.ShowConfirm("Einige Abhängigkeiten sind nicht erfüllt. Bitte aktivieren Sie alle benötigten Module!");
                args.Cancel = true;
            }
        }

        #endregion

        #region Module Tree

        /// <summary>
        /// Rebuilds the toggle list from the current map, then recomputes the dependency tree and
        /// _depsOk against that map.
        /// </summary>
        private void CreateTree(string structure)
        {
            _moduleSelection.SetStructure(structure, _activeHook);

            CheckRelations();
        }

        /// <summary>
        /// True unless the last CheckRelations run found an unmet dependency; each run resets it
        /// first.
        /// </summary>
        private bool _depsOk = true;
        /// <summary>
        /// Builds a fresh tree with one node per active module that is enabled in the map and has a
        /// non-null dependency list. Each node gets one child per dependency. A dependency is met
        /// when the target module is active, its version is at least the required one, and it is
        /// enabled in the map. Targets that are not among the active modules are skipped, so they
        /// add no row and never clear _depsOk.
        /// </summary>
        private void CheckRelations()
        {
            _depsOk = true;
            IModule[] _activeModules = ((IModuleAccess)EvmeVioApplication.Instance.Modules).GetActiveModules();
            RootTreeNode newRoot = new RootTreeNode();
            foreach (IModule module in _activeModules)
            {
                if (_activeHook.ContainsKey(module.ID) && _activeHook[module.ID])
                {
                    List<ModuleDependency> deps = module.DependenciesTo;
                    if (deps != null)
                    {
                        CategoryTreeNode moduleNode = new CategoryTreeNode(module.Info.DisplayName, new Size(_treeDependencies.Width, 30),
                                                                           new System.Drawing.Font(this.Font.FontFamily, 10, FontStyle.Regular));
                        foreach (ModuleDependency moduleDependency in deps)
                        {
                            if (moduleDependency is CombinedModuleDependency)
                            {
                                CombinedModuleDependency dep = moduleDependency as CombinedModuleDependency;
                                bool ok = true;
                                // An AND combination starts met and is and-ed with each member; an
                                // OR combination starts unmet and is or-ed. So an OR whose members
                                // are all skipped stays unmet, and an AND with no usable member
                                // stays met.
                                if (dep.CombineType == CombinedModuleDependency.CombineTypes.OR)
                                    ok = false;

                                string combine = "";
                                foreach (ModuleDependency combinedModuleDependency in dep.ModuleDependencies)
                                {
                                    var depModule = ((IModuleAccess)EvmeVioApplication.Instance.Modules).GetActiveModule(combinedModuleDependency.ID);
                                    if (depModule != null)
                                    {
                                        combine += depModule.Info.DisplayName;
                                        if (dep.CombineType == CombinedModuleDependency.CombineTypes.AND)
                                        {
                                            ok &= depModule.Info.Version >= combinedModuleDependency.Version &&
                                                _activeHook[depModule.ID];
                                            combine += " und ";
                                        }
                                        else if (dep.CombineType == CombinedModuleDependency.CombineTypes.OR)
                                        {
                                            ok |= depModule.Info.Version >= combinedModuleDependency.Version &&
                                                _activeHook[depModule.ID];
                                            combine += " oder ";
                                        }
                                    }
                                }

                                // Drops the trailing separator. Example: members A and B under AND
                                // give "A und B und ", and removing the last five characters
                                // leaves "A und B".
                                if (combine != String.Empty)
                                    combine = combine.Substring(0, combine.Length - 5);
                                // The version -1 tells DependencyTreeElement to omit the version
                                // line, and the combined row is never drawn locked.
                                DependencyTreeElement element = new DependencyTreeElement(_treeDependencies.Width, combine,
                                                                                          -1, ok, false);
                                moduleNode.AddChild(element);

                                _depsOk &= ok;
                            }
                            else
                            {
                                var depModule = ((IModuleAccess)EvmeVioApplication.Instance.Modules).GetActiveModule(moduleDependency.ID);
                                if (depModule != null)
                                {
                                    bool ok = depModule.Info.Version >= moduleDependency.Version &&
                                              _activeHook[depModule.ID];
                                    // The lock icon is shown when the target module is required.
                                    DependencyTreeElement element = new DependencyTreeElement(_treeDependencies.Width,
                                                                                              depModule.Info.DisplayName,
                                                                                              depModule.Info.Version, ok,
                                                                                              depModule.Required);
                                    moduleNode.AddChild(element);

                                    _depsOk &= ok;
                                }
                            }
                        }
                        newRoot.AddChild(moduleNode);
                    }
                }
            }
            // The new root replaces the old tree entirely, and Refresh repaints it with the new
            // rows.
            _treeDependencies.RootNode = newRoot;
            _treeDependencies.Refresh();
        }

        #endregion

        private void _moduleSelection_CheckedStateChanged(object sender, EventArgs e)
        {
            // If the event arrives off the UI thread, the handler re-invokes itself on the UI
            // thread through the delegate declared below.
            if (InvokeRequired)
                Invoke(new moduleSelection_CheckedStateChangedDelegate(_moduleSelection_CheckedStateChanged), new object[] { sender, e });
            else
            {
                // The selection control passes the module id as sender. The entry is flipped
                // rather than read from the checkbox, which depends on the map and the button
                // starting in the same state; SetStructure sets Checked from this same map.
                string moduleId = sender.ToString();
                _activeHook[moduleId] = !_activeHook[moduleId];
                CheckRelations();
            }
        }

        private void _treeDependencies_Resize(object sender, EventArgs e)
        {
        }

        private void checkBoxCustomCheckTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the box keeps its text, and GetTemplate still stores that text together
            // with the unticked flag.
            textBoxCustomCheckTitle.Enabled = checkBoxCustomCheckTitle.Checked;
        }

        /// <summary>
        /// Matches the handler's signature so it can be passed to Invoke.
        /// </summary>
        private delegate void moduleSelection_CheckedStateChangedDelegate(object sender, EventArgs e);
    }
}
