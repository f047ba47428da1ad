/*
 * Edits the CRM program schemes held in the shared CRMProgramConfiguration.Instance. On
 * construction it loads the stored "CRMProgram" user configuration into that singleton and fills
 * the list with one item per scheme. Choosing another program first writes the one in the editor
 * back, both its name and its scheme, so edits survive switching. The add and delete buttons
 * change both the list and the singleton, and GetConfiguration flushes the editor before turning
 * the singleton into XML. List items and singleton entries are matched by scheme ID.
 */
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.GUI.Controls.Configuration.CRMProgram
{
    public class CRMProgramConfigurationControl : UserConfigurationControl, IUserConfigurable
    {

        private CRMProgramConfiguration _currentConfig;

        private System.ComponentModel.IContainer components;
        private EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox _listTemplates;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
        private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBar;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar _evmeVioToolPanel;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar2;
        private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _abbNewProgram;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonDelete;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace2;
        private CRMProgramEditor crmProgramEditor;
        private System.Windows.Forms.Button _mbAddCommandButton;
        private System.Windows.Forms.Label labelDisplayName;
        private System.Windows.Forms.TextBox tbDisplayName;

        public CRMProgramConfigurationControl()
        {
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// Delete stays disabled until ShowProgram loads a program. Without an application
        /// instance, nothing is loaded and the list shows whatever the singleton already holds.
        /// </summary>
        private void Init()
        {
            _buttonDelete.Enabled = false;
            if (EvmeVioApplication.Instance != null)
            {
                string uc = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("CRMProgram");
                CRMProgramConfiguration.Instance.FromXml(uc);

               
                labelDisplayName.Text = Localization.Application.CRMConfig_CRMProgramConfigControlProgramName;
            }
            foreach (CRMProgramScheme crmScheme in CRMProgramConfiguration.Instance.CRMPrograms)
            {
                _listTemplates.Items.Add(new SimpleTextListItem(crmScheme.DisplayName, crmScheme));
            }
        }


        #region IUserConfigurable Members

        public string DisplayName
        {
            get { return Localization.Application.CRMConfig_CRMProgramConfigControlDisplayName; }
        }

        public string Id
        {
            get { return "CRMPRogramConfigControl"; }
        }

        public bool PrefereLocalConfig
        {
            get { return false; }
        }

        /// <summary>
        /// Stores the program open in the editor first, so unsaved name or scheme edits are part of
        /// the returned XML. A new program that was never switched away from reaches the singleton
        /// only here.
        /// </summary>
        public override string GetConfiguration()
        {
            if (crmProgramEditor != null && crmProgramEditor.Program != null)
            {
                StoreCurrentProgram(false);
            }
            return CRMProgramConfiguration.Instance.GetXml();
        }

        public void RefreshConfiguration(string config)
        {
            
        }
        #endregion

        /// <summary>
        /// Each new control runs Init again and so reloads the stored configuration into the shared
        /// singleton.
        /// </summary>
        UserConfigurationControl IUserConfigurable.CreateControl()
        {
            return new CRMProgramConfigurationControl();
        }
        

        /// <summary>
        /// Runs on SelectedIndexChanged, including when Delete_Click sets SelectedIndex, and goes
        /// through ShowProgram so the previous program is stored before the switch.
        /// </summary>
        private void SelectedProgramChanged(object sender, EventArgs e)
        {
            if (_listTemplates.SelectedItem != null)
            {
                SimpleTextListItem si = (SimpleTextListItem)_listTemplates.SelectedItem;
                if (si != null)
                {
                    CRMProgramScheme p = (CRMProgramScheme)si.DataObject;
                    if (p != null)
                    {
                        ShowProgram(p);
                    }
                }
            }
        }

        /// <summary>
        /// The order matters: StoreCurrentProgram reads the editor's program and tbDisplayName,
        /// which the next two lines overwrite. Passing true skips that store, so a program just
        /// removed from the singleton is not added back.
        /// </summary>
        private void ShowProgram(CRMProgramScheme program, bool currentProgramDeleted = false)
        {
            StoreCurrentProgram(currentProgramDeleted);
            crmProgramEditor.SetProgram(program);
            tbDisplayName.Text = program.DisplayName;
            _buttonDelete.Enabled = true;
        }

        /// <summary>
        /// Writes the editor's program back, with a blank name falling back to the ID. For example,
        /// an empty text box and ID "abc" give DisplayName "abc", and the box then shows "abc". The
        /// list item with the same ID is renamed, and the singleton entry with that ID is replaced,
        /// or the program is appended if no entry has it.
        /// </summary>
        private void StoreCurrentProgram(bool currentProgramDeleted)
        {
            if (crmProgramEditor != null)
            {
                CRMProgramScheme currentProgram = crmProgramEditor.Program;
                if ((!currentProgramDeleted) && (currentProgram != null))
                {
                    currentProgram.DisplayName = (!String.IsNullOrEmpty(tbDisplayName.Text) ? tbDisplayName.Text : currentProgram.ID);
                    tbDisplayName.Text = currentProgram.DisplayName;
                    // Only SimpleTextListItem entries are compared, and only the first one with a
                    // matching ID is renamed.
                    foreach (Object o in _listTemplates.Items)
                    {
                        if (o.GetType() == typeof(SimpleTextListItem))
                        {
                            if (((CRMProgramScheme)((SimpleTextListItem)o).DataObject).ID == currentProgram.ID)
                            {
                                ((SimpleTextListItem)o).Text = currentProgram.DisplayName;
                                
                                break;
                            }
                        }
                    }
                    for (int i = 0; i < CRMProgramConfiguration.Instance.CRMPrograms.Count(); i++)
                    {
                        if (CRMProgramConfiguration.Instance.CRMPrograms[i].ID == currentProgram.ID)
                        {
                            CRMProgramConfiguration.Instance.CRMPrograms[i] = currentProgram;
                            // Nulling the local marks the program as found, so the append below
                            // runs only for IDs the singleton lacks.
                            currentProgram = null;
                            break;
                        }
                    }
                    if (currentProgram != null)
                    {
                        CRMProgramConfiguration.Instance.CRMPrograms.Add(currentProgram);
                    }
                }

            }
        }

        private void NewProgramButton_Click(object sender, EventArgs e)
        {
            // A fresh GUID gives the new scheme an ID no other scheme has, which the ID matching
            // elsewhere relies on. It enters the list now but reaches the singleton only when
            // StoreCurrentProgram later stores it.
            CRMProgramScheme newProgram = new CRMProgramScheme(Guid.NewGuid().ToString(), Localization.Application.CRMConfig_CRMProgramConfigNewProgram);
            _listTemplates.Items.Add(new SimpleTextListItem(Localization.Application.CRMConfig_CRMProgramConfigNewProgram, newProgram));
            ShowProgram(newProgram);
        }

        /// <summary>
        /// Removes the selected scheme from the singleton by ID and clears the editor's program so
        /// it is not written back. It then removes the list item and selects a neighbour. With
        /// three items, deleting index 1 selects the new index 1, the former third item, while
        /// deleting index 2 leaves two items and selects index 0.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            if (_listTemplates.SelectedItem != null)
            {
                int oldIndex = _listTemplates.SelectedIndex;
                SimpleTextListItem si = (SimpleTextListItem)_listTemplates.SelectedItem;
                if (si != null)
                {
                    CRMProgramScheme p = (CRMProgramScheme)si.DataObject;
                    for (int i = 0; i < CRMProgramConfiguration.Instance.CRMPrograms.Count(); i++)
                    {                        
                        if (CRMProgramConfiguration.Instance.CRMPrograms[i].ID == p.ID)
                        {
                            CRMProgramConfiguration.Instance.CRMPrograms.Remove(CRMProgramConfiguration.Instance.CRMPrograms[i]);
                            crmProgramEditor.Program = null;
                            break;
                        }
                    }
                    
                    _listTemplates.Items.Remove(_listTemplates.SelectedItem);
                    if (_listTemplates.Items.Count > oldIndex)
                    {
                        _listTemplates.SelectedIndex = oldIndex;
                    } else
                    {
                        if(_listTemplates.Items.Count > 0)
                        {
                            _listTemplates.SelectedIndex = 0;
                        }
                    }
                    if (_listTemplates.SelectedItem != null)
                    {
                        si = (SimpleTextListItem)_listTemplates.SelectedItem;
                        if (si != null)
                        {
                            CRMProgramScheme selected = (CRMProgramScheme)si.DataObject;
                            if (selected != null)
                            {
                                // Passes true because the editor may still refer to the deleted
                                // scheme.
                                ShowProgram(selected, true);
                            }
                        }
                    }
                }
                
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the list selection to SelectedProgramChanged, the plus button to
        /// NewProgramButton_Click and the delete button to Delete_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMProgramConfigurationControl));
            _listTemplates = new EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox();
            evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            _actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            _evmeVioToolPanel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            labelDisplayName = new System.Windows.Forms.Label();
            tbDisplayName = new System.Windows.Forms.TextBox();
            evmeVioToolBar2 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
            _abbNewProgram = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
            _mbAddCommandButton = new System.Windows.Forms.Button();
            _buttonDelete = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
            verticalControlSpace2 = new EvmeVio.GUI.Style.Controls.VerticalControlSpace();
            crmProgramEditor = new CRMProgramEditor();
            evmeVioToolBar1.SuspendLayout();
            _evmeVioToolPanel.SuspendLayout();
            evmeVioToolBar2.SuspendLayout();
            _abbNewProgram.SuspendLayout();
            SuspendLayout();
            // 
            // _listTemplates
            // 
            _listTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            _listTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _listTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            _listTemplates.FocusOnMouseOver = false;
            _listTemplates.FormattingEnabled = true;
            _listTemplates.IntegralHeight = false;
            _listTemplates.Location = new System.Drawing.Point(1, 60);
            _listTemplates.Name = "_listTemplates";
            _listTemplates.Size = new System.Drawing.Size(320, 427);
            _listTemplates.TabIndex = 55;
            _listTemplates.SelectedIndexChanged += new System.EventHandler(SelectedProgramChanged);
            // 
            // evmeVioToolBar1
            // 
            evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            evmeVioToolBar1.Controls.Add(_actionBar);
            evmeVioToolBar1.DrawBackground = true;
            evmeVioToolBar1.DrawBottomLine = true;
            evmeVioToolBar1.Location = new System.Drawing.Point(1, 0);
            evmeVioToolBar1.Name = "evmeVioToolBar1";
            evmeVioToolBar1.Size = new System.Drawing.Size(320, 60);
            evmeVioToolBar1.TabIndex = 56;
            // 
            // _actionBar
            // 
            _actionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _actionBar.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.Normal;
            _actionBar.Location = new System.Drawing.Point(280, 0);
            _actionBar.Name = "_actionBar";
            _actionBar.Size = new System.Drawing.Size(40, 39);
            _actionBar.TabIndex = 50;
            // 
            // _evmeVioToolPanel
            // 
            _evmeVioToolPanel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _evmeVioToolPanel.Controls.Add(labelDisplayName);
            _evmeVioToolPanel.Controls.Add(tbDisplayName);
            _evmeVioToolPanel.Controls.Add(evmeVioToolBar2);
            _evmeVioToolPanel.Controls.Add(_buttonDelete);
            _evmeVioToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            _evmeVioToolPanel.DrawBackground = true;
            _evmeVioToolPanel.DrawBottomLine = false;
            _evmeVioToolPanel.Location = new System.Drawing.Point(0, 0);
            _evmeVioToolPanel.Name = "_evmeVioToolPanel";
            _evmeVioToolPanel.Size = new System.Drawing.Size(920, 60);
            _evmeVioToolPanel.TabIndex = 57;
            // 
            // labelDisplayName
            // 
            labelDisplayName.Location = new System.Drawing.Point(452, 13);
            labelDisplayName.Name = "labelDisplayName";
            labelDisplayName.Size = new System.Drawing.Size(95, 13);
            labelDisplayName.TabIndex = 56;
            labelDisplayName.Text = "Programmname";
            labelDisplayName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbDisplayName
            // 
            tbDisplayName.Location = new System.Drawing.Point(557, 10);
            tbDisplayName.Name = "tbDisplayName";
            tbDisplayName.Size = new System.Drawing.Size(209, 20);
            tbDisplayName.TabIndex = 55;
            // 
            // evmeVioToolBar2
            // 
            evmeVioToolBar2.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            evmeVioToolBar2.Controls.Add(_abbNewProgram);
            evmeVioToolBar2.DrawBackground = true;
            evmeVioToolBar2.DrawBottomLine = true;
            evmeVioToolBar2.Location = new System.Drawing.Point(0, 1);
            evmeVioToolBar2.Name = "evmeVioToolBar2";
            evmeVioToolBar2.Size = new System.Drawing.Size(320, 60);
            evmeVioToolBar2.TabIndex = 54;
            // 
            // _abbNewProgram
            // 
            _abbNewProgram.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _abbNewProgram.Controls.Add(_mbAddCommandButton);
            _abbNewProgram.DisplayStyle = EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle.Normal;
            _abbNewProgram.Location = new System.Drawing.Point(280, 1);
            _abbNewProgram.Name = "_abbNewProgram";
            _abbNewProgram.Size = new System.Drawing.Size(40, 39);
            _abbNewProgram.TabIndex = 50;
            // 
            // _mbAddCommandButton
            // 
            _mbAddCommandButton.Image = global::EvmeVio.GUI.Controls.Properties.Resources.plus;
            _mbAddCommandButton.Location = new System.Drawing.Point(6, 8);
            _mbAddCommandButton.Name = "_mbAddCommandButton";
            _mbAddCommandButton.Size = new System.Drawing.Size(28, 23);
            _mbAddCommandButton.TabIndex = 2;
            _mbAddCommandButton.UseVisualStyleBackColor = true;
            _mbAddCommandButton.Click += new System.EventHandler(NewProgramButton_Click);
            // 
            // _buttonDelete
            // 
            _buttonDelete.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            _buttonDelete.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Normal;
            _buttonDelete.CenterText = false;
            _buttonDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _buttonDelete.ForeColor = System.Drawing.Color.White;
            _buttonDelete.GlobalShortCut = System.Windows.Forms.Keys.None;
            _buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("_buttonDelete.Image")));
            _buttonDelete.ImageId = "icon_delete";
            _buttonDelete.IsSelected = false;
            _buttonDelete.Location = new System.Drawing.Point(336, 2);
            _buttonDelete.Name = "_buttonDelete";
            _buttonDelete.ProcessGlobalKeyEvents = true;
            _buttonDelete.Size = new System.Drawing.Size(110, 40);
            _buttonDelete.TabIndex = 53;
            _buttonDelete.Text = "Löschen";
            _buttonDelete.UseVisualStyleBackColor = true;
            _buttonDelete.Click += new System.EventHandler(Delete_Click);
            // 
            // verticalControlSpace2
            // 
            verticalControlSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            verticalControlSpace2.Location = new System.Drawing.Point(320, 0);
            verticalControlSpace2.Name = "verticalControlSpace2";
            verticalControlSpace2.Size = new System.Drawing.Size(10, 487);
            verticalControlSpace2.SpacerMode = EvmeVio.GUI.Style.Controls.SpacerMode.Both;
            verticalControlSpace2.TabIndex = 58;
            verticalControlSpace2.Text = "verticalControlSpace2";
            // 
            // crmProgramEditor
            // 
            crmProgramEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            crmProgramEditor.Location = new System.Drawing.Point(332, 60);
            crmProgramEditor.Name = "crmProgramEditor";
            crmProgramEditor.Program = null;
            crmProgramEditor.Size = new System.Drawing.Size(588, 427);
            crmProgramEditor.TabIndex = 59;
            // 
            // CRMProgramConfigurationControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(crmProgramEditor);
            Controls.Add(verticalControlSpace2);
            Controls.Add(_evmeVioToolPanel);
            Controls.Add(_listTemplates);
            Controls.Add(evmeVioToolBar1);
            Name = "CRMProgramConfigurationControl";
            Size = new System.Drawing.Size(920, 490);
            evmeVioToolBar1.ResumeLayout(false);
            _evmeVioToolPanel.ResumeLayout(false);
            _evmeVioToolPanel.PerformLayout();
            evmeVioToolBar2.ResumeLayout(false);
            _abbNewProgram.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
