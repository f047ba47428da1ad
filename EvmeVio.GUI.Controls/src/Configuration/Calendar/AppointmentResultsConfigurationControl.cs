/*
 * Edits appointment result groups. A list box on the left holds one entry per group, and selecting
 * an entry moves that group's editor control into the panel on the right. Editors come from
 * AppointmentResultService at construction or from the add action. Their name and result-type
 * events keep the list text and the shared AppointmentResultConfiguration.Instance in step. Adds
 * and deletes change GroupControls, the list box and the shared configuration together and then
 * call ConfigChanged. GetConfiguration copies the editors' groups back into the shared
 * configuration before the service serializes it.
 */
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.Extensions;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Toolbar;
using EvmeVio.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
	public class AppointmentResultsConfigurationControl : EvmeVio.Application.Configuration.UserConfigurationControl
	{
		private IContainer components;
		private EvmeVioToolBar evmeVioToolBarAppointmentResults;
		private EvmeVioToolbarButton _buttonDeleteCurrentGroup;
		private WebBrowser _help;
		private EvmeVioListBox _evmeVioListBoxAppointmentResultGroups;
		private EvmeVioToolBar _evmeVioToolPanel;
		private Panel panel_AppointmentResultGroupList;
		private VerticalControlSpace _spacer;
		private VerticalControlSpace verticalControlSpace2;
		private EvmeVioActionBar _actionBar;

		/// <summary>
		/// Holds one editor per group, in the same order as the list-box items, because
		/// GetAppointmentResultGroupConfiguration reads the groups from here.
		/// </summary>
		public List<AppointmentResultGroupConfigurationControl> GroupControls { get; private set; }

		public AppointmentResultsConfigurationControl()
		{
			InitializeComponent();

			var resultPlusImage = GUITools.GetImage("internal::icon_add_20_white", false);
			// The add action calls CreateNewGroup, which appends and selects a new group.
			this._actionBar.AddAction(Localization.Application.AppointmentResults_AddResultGroupMouseover,
				resultPlusImage, () =>
				{
					this.CreateNewGroup();
				});

			// Must follow InitializeComponent, because LoadGroups fills the list box created
			// there.
			this.LoadGroups();
			// Selecting index 0 puts the first group into the editor panel. With no groups the
			// handler is called directly instead, and since nothing is selected the panel stays
			// empty.
			if (this._evmeVioListBoxAppointmentResultGroups.Items.Count > 0)
			{
				this._evmeVioListBoxAppointmentResultGroups.SelectedIndex = 0;
			}
			else
			{
				this._evmeVioListBoxAppointmentResultGroups_SelectedIndexChanged(this, new EventArgs());
			}
		}

		private void LoadGroups()
		{
			// Each group from the service gets an editor wired to both handlers and a list item
			// whose DataObject is that editor. Selection and the name handler find the editor
			// through that DataObject.
			this.GroupControls = new List<AppointmentResultGroupConfigurationControl>();
			foreach (var resultGroup in AppointmentResultService.GetAppointmentResultGroups())
			{
				var groupControl = new AppointmentResultGroupConfigurationControl(resultGroup);
				groupControl.ResultTypeEdited += ResultTypeEditedHandler;
				groupControl.NameEdited += ResultGroupNameEditedHandler;

				this.GroupControls.Add(groupControl);
				var item = new SimpleTextListItem(groupControl.AppointmentResultGroup.Title, groupControl);
				this._evmeVioListBoxAppointmentResultGroups.Items.Add(item);
			}
		}

		/// <summary>
		/// Copies the group's Title into the configuration group with the same Id, flags the
		/// change, then renames the list entry. The entry is found by comparing each item's
		/// DataObject with the editor by reference, and a miss is only logged.
		/// </summary>
		private void ResultGroupNameEditedHandler(AppointmentResultGroupConfigurationControl groupControl, string name)
		{
			var group = groupControl.AppointmentResultGroup;
			var configGroup = group != null ? AppointmentResultConfiguration.Instance.ResultGroups.FirstOrDefault(rg => rg.Id == group.Id) : null;
			if (configGroup != null)
			{
				configGroup.Title = group.Title;
			}

			AppointmentResultConfiguration.ConfigChanged();

			// find existing item to change name
			foreach (SimpleTextListItem item in this._evmeVioListBoxAppointmentResultGroups.Items)
			{
				if (item.DataObject == groupControl)
				{
					item.Text = name;
					return;
				}
			}

			// AppointmentResultGroupItem could not be found
			log4net.LogManager.GetLogger(this.GetType()).Error("Could not find AppointmentResultGroupItem in ConfigMenug items to change its name:" + groupControl.Name);
		}

		/// <summary>
		/// Any result-type edit refreshes the result list of every group editor, not only the one
		/// that raised the event.
		/// </summary>
		private void ResultTypeEditedHandler()
		{
			foreach (AppointmentResultGroupConfigurationControl groupControl in this.GroupControls)
			{
				groupControl.RefreshResultList();
			}
		}

		/// <summary>
		/// Returns the editors' groups in GroupControls order, and GetConfiguration installs this
		/// list as the new ResultGroups.
		/// </summary>
		public List<AppointmentResultGroup> GetAppointmentResultGroupConfiguration()
		{
			var result = new List<AppointmentResultGroup>();

			foreach (AppointmentResultGroupConfigurationControl groupControl in this.GroupControls)
			{
				result.Add(groupControl.AppointmentResultGroup);
			}

			return result;
		}

		/// <summary>
		/// Stores the passed configuration's XML under the AppointmentResults user-configuration
		/// key and does not read GroupControls.
		/// </summary>
		public void SaveAppointmentResultGroupConfiguration(AppointmentResultConfiguration results)
		{
			EvmeVioApplication.Instance.Configuration.SaveUserConfiguration("AppointmentResults", results.ToXml());
		}

		/// <summary>
		/// An editor built without a group supplies its own AppointmentResultGroup. It is wired
		/// like a loaded one, listed and selected, and then appended to the shared configuration.
		/// </summary>
		private void CreateNewGroup()
		{
			var groupControl = new AppointmentResultGroupConfigurationControl();
			groupControl.ResultTypeEdited += ResultTypeEditedHandler;
			groupControl.NameEdited += ResultGroupNameEditedHandler;
			this.GroupControls.Add(groupControl);

			groupControl.RefreshResultList();
			var item = new SimpleTextListItem(groupControl.AppointmentResultGroup.Title, groupControl);
			this._evmeVioListBoxAppointmentResultGroups.Items.Add(item);
			this._evmeVioListBoxAppointmentResultGroups.SelectedItem = item;

			// Update configuration
			AppointmentResultConfiguration.Instance.ResultGroups.Add(groupControl.AppointmentResultGroup);
			AppointmentResultConfiguration.ConfigChanged();
		}

		/// <summary>
		/// The panel holds at most one editor at a time. Each selection refreshes the chosen editor
		/// and rebuilds it with RenderControls before placing it in the panel.
		/// </summary>
		private void _evmeVioListBoxAppointmentResultGroups_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Empties the outgoing editor of its child controls, and the incoming one is rebuilt
			// below.
			if (this.panel_AppointmentResultGroupList.Controls.Count > 0)
			{
				((AppointmentResultGroupConfigurationControl)this.panel_AppointmentResultGroupList.Controls[0]).Controls.Clear();
			}

			if (this._evmeVioListBoxAppointmentResultGroups.SelectedItem != null)
			{
				var control = SimpleTextListItem.GetObject<AppointmentResultGroupConfigurationControl>(this._evmeVioListBoxAppointmentResultGroups.SelectedItem);
				this.panel_AppointmentResultGroupList.Controls.Clear();
				control.RefreshResultList();
				control.RenderControls();
				this.panel_AppointmentResultGroupList.Controls.Add(control);
			}
		}

		/// <summary>
		/// Passes the XML to the service, and the list box is not reloaded here.
		/// </summary>
		public override void SetConfiguration(string xml)
		{
			AppointmentResultService.Instance.SetConfiguration(xml);
		}

		/// <summary>
		/// Off the UI thread, the method re-enters itself through InvokeSafe and returns the
		/// captured string. On the UI thread it first replaces ResultGroups with the editors'
		/// groups, so the serialized text includes their current edits.
		/// </summary>
		public override string GetConfiguration()
		{
			if (this.InvokeRequired)
			{
				string result = String.Empty;
				this.InvokeSafe(() =>
				{
					result = this.GetConfiguration();
				});
				return result;
			}

			AppointmentResultConfiguration.Instance.ResultGroups = this.GetAppointmentResultGroupConfiguration();

			return AppointmentResultService.Instance.GetConfiguration();
		}

		/// <summary>
		/// Refuses to delete a group whose Id appears in any category of
		/// AppointmentTypeConfiguration.StaticInstance. After confirmation it removes the group
		/// from the list box, the panel, GroupControls and the configuration, then selects the
		/// first remaining entry.
		/// </summary>
		private void _buttonDeleteCurrentGroup_Click(object sender, EventArgs e)
		{
			if (this._evmeVioListBoxAppointmentResultGroups.SelectedItem == null)
			{
				return;
			}

			Object selectedItem = this._evmeVioListBoxAppointmentResultGroups.SelectedItem;
			var groupControl = SimpleTextListItem.GetObject<AppointmentResultGroupConfigurationControl>(selectedItem);
			if (groupControl == null)
			{
				return;
			}

			// look if groupControl is used in any category
			IEnumerable<Category> categoriesWithResult = AppointmentTypeConfiguration.StaticInstance.Categories.Where(c => c.AppointmentResultGroupIds.Contains(groupControl.AppointmentResultGroup.Id));
			if (categoriesWithResult.Count() > 0)
			{
				// show error, result is used in certain categories
				string categoryList = "";
				foreach (Category c in categoriesWithResult)
				{
					// The titles are joined with commas: categories A and B give "A", then "A, B".
					categoryList += string.IsNullOrEmpty(categoryList) ? c.Title : ", " + c.Title;
				}
				EvmeVioUI.Instance.ShowWarning(Localization.Application.AppointmentResults_ResultGroupInUseHeadline,
					string.Format(Localization.Application.AppointmentResults_ResultGroupInUseDescription, categoryList), false);
				return;
			}

			var message = string.Format(Localization.Application.AppointmentResults_DeleteGroupQuestion, groupControl.AppointmentResultGroup.Title);
			if (EvmeVioUI.Instance.ShowQuestion(message) == DialogResult.Yes)
			{
				this._evmeVioListBoxAppointmentResultGroups.SelectedItem = null;
				this._evmeVioListBoxAppointmentResultGroups.Items.Remove(selectedItem);
				this.panel_AppointmentResultGroupList.Controls.Remove(groupControl);

				this.GroupControls.Remove(groupControl);

				// Update configuration
				AppointmentResultConfiguration.Instance.RemoveResultGroup(groupControl.AppointmentResultGroup);

				// neuer Wert ist ausgewählt
				this._evmeVioListBoxAppointmentResultGroups.Refresh();
				// When no entries remain, the panel stays empty because the editor was removed
				// above.
				if (this._evmeVioListBoxAppointmentResultGroups.Items.Count > 0)
				{
					this._evmeVioListBoxAppointmentResultGroups.SelectedIndex = 0;
				}

				AppointmentResultConfiguration.ConfigChanged();
			}
		}

		#region UserConfigurationControl private und protected Methoden
		/// <summary>
		/// Disposes the designer component container only when managed resources are being
		/// released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a 60-high toolbar holding the add action bar and the delete button. Below it
		/// sit the list box (x 0–260), the editor panel (x 260–760) and the help browser from x
		/// 770.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(AppointmentResultsConfigurationControl));
			this.evmeVioToolBarAppointmentResults = new EvmeVioToolBar();
			this._actionBar = new EvmeVioActionBar();
			this._buttonDeleteCurrentGroup = new EvmeVioToolbarButton();
			this._help = new WebBrowser();
			this._evmeVioListBoxAppointmentResultGroups = new EvmeVioListBox();
			this._evmeVioToolPanel = new EvmeVioToolBar();
			this.panel_AppointmentResultGroupList = new Panel();
			this._spacer = new VerticalControlSpace();
			this.verticalControlSpace2 = new VerticalControlSpace();
			this.evmeVioToolBarAppointmentResults.SuspendLayout();
			this._evmeVioToolPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// evmeVioToolBarAppointmentResults
			//
			this.evmeVioToolBarAppointmentResults.AutoScaleDimensions = new SizeF(96F, 96F);
			this.evmeVioToolBarAppointmentResults.Controls.Add(this._actionBar);
			this.evmeVioToolBarAppointmentResults.Controls.Add(this._buttonDeleteCurrentGroup);
			this.evmeVioToolBarAppointmentResults.DrawBackground = true;
			this.evmeVioToolBarAppointmentResults.DrawBottomLine = true;
			this.evmeVioToolBarAppointmentResults.Location = new Point(0, 0);
			this.evmeVioToolBarAppointmentResults.Name = "evmeVioToolBarAppointmentResults";
			this.evmeVioToolBarAppointmentResults.Size = new Size(760, 60);
			this.evmeVioToolBarAppointmentResults.TabIndex = 50;
			//
			// _actionBar
			//
			this._actionBar.AutoScaleDimensions = new SizeF(96F, 96F);
			this._actionBar.DisplayStyle = EvmeVioActionBar.ActionBarDisplayStyle.Icons;
			this._actionBar.Location = new Point(210, 0);
			this._actionBar.Name = "_actionBar";
			this._actionBar.Size = new Size(40, 39);
			this._actionBar.TabIndex = 53;
			//
			// _buttonDeleteCurrentGroup
			//
			this._buttonDeleteCurrentGroup.AutoScaleDimensions = new SizeF(96F, 96F);
			this._buttonDeleteCurrentGroup.ButtonStyle = EvmeVioButtonStyle.Normal;
			this._buttonDeleteCurrentGroup.CenterText = false;
			this._buttonDeleteCurrentGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._buttonDeleteCurrentGroup.ForeColor = Color.White;
			this._buttonDeleteCurrentGroup.GlobalShortCut = Keys.None;
			this._buttonDeleteCurrentGroup.Image = ((Image)(resources.GetObject("_buttonDeleteCurrentGroup.Image")));
			this._buttonDeleteCurrentGroup.ImageId = "icon_delete";
			this._buttonDeleteCurrentGroup.IsSelected = false;
			this._buttonDeleteCurrentGroup.Location = new Point(320, 0);
			this._buttonDeleteCurrentGroup.Name = "_buttonDeleteCurrentGroup";
			this._buttonDeleteCurrentGroup.ProcessGlobalKeyEvents = true;
			this._buttonDeleteCurrentGroup.Size = new Size(110, 40);
			this._buttonDeleteCurrentGroup.TabIndex = 4;
			this._buttonDeleteCurrentGroup.Text = "Löschen";
			this._buttonDeleteCurrentGroup.UseVisualStyleBackColor = true;
			this._buttonDeleteCurrentGroup.Click += new EventHandler(this._buttonDeleteCurrentGroup_Click);
			//
			// _help
			//
			this._help.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._help.Location = new Point(770, 60);
			this._help.MinimumSize = new Size(20, 20);
			this._help.Name = "_help";
			this._help.Size = new Size(280, 400);
			this._help.TabIndex = 57;
			//
			// _evmeVioListBoxAppointmentResultGroups
			//
			this._evmeVioListBoxAppointmentResultGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this._evmeVioListBoxAppointmentResultGroups.BorderStyle = BorderStyle.None;
			this._evmeVioListBoxAppointmentResultGroups.DrawMode = DrawMode.OwnerDrawVariable;
			this._evmeVioListBoxAppointmentResultGroups.FocusOnMouseOver = false;
			this._evmeVioListBoxAppointmentResultGroups.FormattingEnabled = true;
			this._evmeVioListBoxAppointmentResultGroups.IntegralHeight = false;
			this._evmeVioListBoxAppointmentResultGroups.Location = new Point(0, 60);
			this._evmeVioListBoxAppointmentResultGroups.Name = "_evmeVioListBoxAppointmentResultGroups";
			this._evmeVioListBoxAppointmentResultGroups.Size = new Size(260, 397);
			this._evmeVioListBoxAppointmentResultGroups.TabIndex = 56;
			this._evmeVioListBoxAppointmentResultGroups.SelectedIndexChanged += new EventHandler(this._evmeVioListBoxAppointmentResultGroups_SelectedIndexChanged);
			//
			// _evmeVioToolPanel
			//
			this._evmeVioToolPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._evmeVioToolPanel.AutoScaleDimensions = new SizeF(96F, 96F);
			this._evmeVioToolPanel.Controls.Add(this.evmeVioToolBarAppointmentResults);
			this._evmeVioToolPanel.DrawBackground = true;
			this._evmeVioToolPanel.DrawBottomLine = false;
			this._evmeVioToolPanel.Location = new Point(0, 0);
			this._evmeVioToolPanel.Name = "_evmeVioToolPanel";
			this._evmeVioToolPanel.Size = new Size(1050, 60);
			this._evmeVioToolPanel.TabIndex = 55;
			//
			// panel_AppointmentResultGroupList
			//
			this.panel_AppointmentResultGroupList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.panel_AppointmentResultGroupList.AutoScroll = true;
			this.panel_AppointmentResultGroupList.BackColor = Color.White;
			this.panel_AppointmentResultGroupList.Location = new Point(260, 60);
			this.panel_AppointmentResultGroupList.Name = "panel_AppointmentResultGroupList";
			this.panel_AppointmentResultGroupList.Size = new Size(500, 400);
			this.panel_AppointmentResultGroupList.TabIndex = 58;
			//
			// _spacer
			//
			this._spacer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this._spacer.Location = new Point(760, 0);
			this._spacer.Name = "_spacer";
			this._spacer.Size = new Size(10, 460);
			this._spacer.SpacerMode = SpacerMode.Line;
			this._spacer.TabIndex = 59;
			//
			// verticalControlSpace2
			//
			this.verticalControlSpace2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.verticalControlSpace2.Location = new Point(250, 0);
			this.verticalControlSpace2.Name = "verticalControlSpace2";
			this.verticalControlSpace2.Size = new Size(10, 460);
			this.verticalControlSpace2.SpacerMode = SpacerMode.Line;
			this.verticalControlSpace2.TabIndex = 60;
			this.verticalControlSpace2.Text = "verticalControlSpace2";
			//
			// AppointmentResultsConfigurationControl
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.verticalControlSpace2);
			this.Controls.Add(this._spacer);
			this.Controls.Add(this.panel_AppointmentResultGroupList);
			this.Controls.Add(this._help);
			this.Controls.Add(this._evmeVioListBoxAppointmentResultGroups);
			this.Controls.Add(this._evmeVioToolPanel);
			this.Name = "AppointmentResultsConfigurationControl";
			this.Size = new Size(1052, 460);
			this.evmeVioToolBarAppointmentResults.ResumeLayout(false);
			this._evmeVioToolPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
