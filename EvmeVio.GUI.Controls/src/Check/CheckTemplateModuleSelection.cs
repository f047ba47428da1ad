/*
 * Builds a one-column scrolling list of toggle buttons for the optional modules of a display
 * structure. The buttons are grouped under headline rows, and each starts in the state given by an
 * id-to-active map. Every SetStructure call discards the table and builds a fresh one. Toggling a
 * button swaps its icon and raises CheckedStateChanged with the module id as sender. The map is
 * only read here, so the listener must keep it in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.Check
{
    public partial class CheckTemplateModuleSelection : UserControl
    {
        public CheckTemplateModuleSelection()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Rows are laid out in order: a 30-pixel headline per group, a 50-pixel button per
        /// optional module, then one zero-height filler row. Example: a group with two optional
        /// modules and one required module yields a headline in row 0, buttons in rows 1 and 2, and
        /// the filler in row 3. Modules missing from the map start unticked.
        /// </summary>
        internal void SetStructure(string structure, Dictionary<string, bool> activationHook)
        {
            // Replacing the table disposes the old buttons. The two Clear calls then remove the
            // 832-pixel row style that the fresh table is created with.
            CloneTable(ref _table);
            _table.Controls.Clear();
            _table.RowStyles.Clear();
            ModuleGroup[] mgroups = EvmeVioApplication.Instance.Modules.GetDisplayGroups(structure);
            _table.ColumnCount = 1;

            var cols = _table.ColumnStyles;

            // CloneTable leaves one column style; it is forced to take the full width.
            for (int i = 0; i < cols.Count; i++)
            {
                cols[i].SizeType = SizeType.Percent;
                cols[i].Width = 100;
            }

            int row_index = 0;

            foreach (var group in mgroups)
            {
                var modules = EvmeVioApplication.Instance.Modules.GetDisplayModulesForGroup(structure, group);
                // A group containing only required modules gets no headline and no rows.
                if (modules.Any((module) => { return !module.Required; }))
                {
                    CIHeadlineLabel label = new CIHeadlineLabel()
                    {
                        Text = group.DisplayName,
                        Dock = DockStyle.Fill,
                        BackColor = GUITools.GetColor(EvmeVioColors.Background),
                        TextAlign = ContentAlignment.MiddleLeft
                    };
                    _table.Controls.Add(label);
                    _table.SetCellPosition(label, new TableLayoutPanelCellPosition(0, row_index));
                    _table.SetColumnSpan(label, _table.ColumnCount);
                    _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
                    row_index++;

                    foreach (var module in modules)
                    {
                        if (!module.Required)
                        {
                            bool hooked = false;
                            if (activationHook.ContainsKey(module.ID))
                            {
                                hooked = activationHook[module.ID];
                            }
                            CheckBox button = new CheckBox()
                            {
                                Tag = module.ID,
                                Text = module.Info.DisplayName,
                                TextAlign = ContentAlignment.MiddleLeft,
                                Appearance = Appearance.Button,
                                Dock = DockStyle.Fill,
                                FlatStyle = FlatStyle.Flat,
                                BackColor = GUITools.GetColor(EvmeVioColors.Background),
                                Image = hooked ? Resources.ModuleActiveIconSmall : Resources.ModuleInactiveIconSmall,
                                ImageAlign = ContentAlignment.MiddleLeft,
                                Checked = hooked,
                                TextImageRelation = TextImageRelation.ImageBeforeText
                            };
                            // The handler is attached after the initializer has set Checked, so
                            // the initial state raises no event.
                            button.CheckedChanged += new EventHandler(button_CheckedChanged);
                            button.FlatAppearance.BorderSize = 0;
                            button.FlatAppearance.MouseOverBackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
                            button.FlatAppearance.MouseDownBackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
                            _table.Controls.Add(button);
                            _table.SetCellPosition(button, new TableLayoutPanelCellPosition(0, row_index));
                            _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
                            row_index++;
                        }
                    }
                }
            }

            // add bottom space
            Label empty = new Label()
            {
                Text = ""
            };
            // The filler label sits in the final row with zero height, after the last button.
            _table.Controls.Add(empty);
            _table.SetCellPosition(empty, new TableLayoutPanelCellPosition(0, row_index));
            _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 0f));

            _table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // For a TableLayoutPanel, Controls.Container is the table itself.
            _table.Controls.Container.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _table.Controls.Container.AutoSize = true;

            // Forces an immediate layout pass so the new rows are sized at once.
            _table.LayoutEngine.Layout(_table, new LayoutEventArgs(_table, "Size"));
        }

        /// <summary>
        /// The ref parameter shares the field's name, so the assignment replaces the field. The old
        /// table is removed and disposed together with its child controls, then a table with the
        /// designer's settings is created and added.
        /// </summary>
        void CloneTable(ref TableLayoutPanel _table)
        {
            Controls.Remove(_table);
            _table.Dispose();
            _table = new TableLayoutPanel()
            {
                AutoScroll = true,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
            };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            _table.Dock = DockStyle.Fill;
            _table.Location = new System.Drawing.Point(0, 0);
            _table.Name = "_table";
            _table.RowCount = 1;
            _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 832f));
            _table.Size = new System.Drawing.Size(601, 832);
            _table.TabIndex = 0;
            Controls.Add(_table);
        }

        /// <summary>
        /// The sender is a button built in SetStructure. Its icon is swapped to match the new
        /// state, and its Tag, the module id, becomes the sender of CheckedStateChanged.
        /// </summary>
        void button_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox button = (CheckBox)sender;
            button.Image = (button.Checked ? Resources.ModuleActiveIconSmall : Resources.ModuleInactiveIconSmall);
            if (CheckedStateChanged != null)
                CheckedStateChanged(button.Tag, new EventArgs());
        }

    }
}
