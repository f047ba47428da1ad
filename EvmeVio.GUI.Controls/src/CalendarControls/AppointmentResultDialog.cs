/*
 * Shows the results of one appointment as tabs, one tab per result group of its category. The
 * appointment constructor first clears the service's sync references. It then loads the category's
 * groups, fetches or creates the appointment's result relations, and builds a group control for
 * each group. Tabs appear only if at least one group has content; otherwise a centered label is
 * shown. GetResults gathers the relations from all group controls, keeping the first one for each
 * result id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.GUI.Controls.Common.ToolBar;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.CalendarControls
{
	/// <summary>
	/// Erfolge eines Termins anzeigen
	/// </summary>
	public class AppointmentResultDialog : Form
	{
		/// <summary>
		/// Set only by the appointment constructor. GetAttachedAppointmentResultRelations reads
		/// this field for the id, so it must be assigned before CreateResultStructure runs.
		/// </summary>
		private Appointment Appointment;
		public List<AppointmentResultControl> ControlPool {get; private set;}

		List<AppointmentResultGroupControl> ResultGroupControls;
		
		IEnumerable<AppointmentResultGroup> ResultGroups;
		IEnumerable<AppointmentResultRelation> Results;
		
		/// <summary>
		/// Becomes true once any group control reports content and is never reset.
		/// ShowResultGroupControls uses it to choose between tabs and the empty label.
		/// </summary>
		public bool ResultsAvailable = false;

		private System.ComponentModel.IContainer components;
		private EvmeVioToolbarButton evmeVioToolbarButtonCancel;
		private EvmeVioToolbarButton evmeVioToolbarButtonOK;
		private Label labelHeadline;
		private EvmeVioToolBar evmeVioToolBarResults;
		private ToolBarPanel toolBarPanelAutoScroll;
		private EvmeVioTabControl evmeVioTabControl_ResultGroups;
		private TabPage tabPage1;
		private Label _labelNoResultsToDisplay;

		public AppointmentResultDialog()
		{
			InitializeComponent();
			Init();
		}

		public AppointmentResultDialog(Appointment appointment)
		{
			InitializeComponent();
			BackColor = EvmeVioStyle.Background;
			Appointment = appointment;
			
			// Must follow the field assignment above, and must follow InitializeComponent because
			// it fills the tab control created there.
			CreateResultStructure(appointment);

			Init();			
		}
		
		private void CreateResultStructure(Appointment appointment)
		{
			AppointmentResultService.Instance.ClearSyncReferences();
			
			// ToList takes a snapshot, so enumerating the groups later does not query the service
			// again.
			ResultGroups = AppointmentResultService.Instance.GetResultGroupsForAppointmentCategory(appointment?.CategoryObject)?.ToList();
			Results = GetAttachedAppointmentResultRelations(appointment);

			CreateResultGroupControls();
		}

		void Init()
		{
			evmeVioToolBarResults.BackColor = EvmeVioStyle.Background;
			labelHeadline.BackColor = EvmeVioStyle.Background;
			BackColor = EvmeVioStyle.Background;
			_labelNoResultsToDisplay.Text = Localization.Application.AppointmentResultDialog_NoResultsToDisplay;
		}

		private IEnumerable<AppointmentResultGroup> GetAttachedResultGroups(Appointment appointment)
		{
			return AppointmentResultService.Instance.GetResultGroupsForAppointmentCategory(appointment.CategoryObject);
		}
		/// <summary>
		/// A null appointment gives an empty list. If the service finds no relations, a new set is
		/// created for the appointment; otherwise the existing set is passed to
		/// UpdateResultRelationSet and returned.
		/// </summary>
		private IEnumerable<AppointmentResultRelation> GetAttachedAppointmentResultRelations(Appointment appointment)
		{
			if (appointment == null)
				return new List<AppointmentResultRelation>();
			
			var relations = AppointmentResultService.Instance.GetResultsByAppointment(Appointment.AppointmentId);
			
			if (relations == null || relations.Count() == 0)
			{
				relations = AppointmentResultService.CreateNewResultRelationsSet(Appointment);
			}
			else
			{
				AppointmentResultService.UpdateResultRelationSet(relations.ToList(), Appointment);
			}
			
			return relations;
		}

		/// <summary>
		/// Every group control gets the full relation set and the appointment, and filters out its
		/// own entries.
		/// </summary>
		void CreateResultGroupControls()
		{
			ResultGroupControls = new List<AppointmentResultGroupControl>();

			foreach (var group in ResultGroups)
			{
				AppointmentResultGroupControl groupControl = new AppointmentResultGroupControl(group, Results, Appointment);
				
				// Only count groups with content
				if (!groupControl.GroupIsEmpty)
					ResultsAvailable = true;
				
				ResultGroupControls.Add(groupControl);
			}
			
			ShowResultGroupControls();
		}

		/// <summary>
		/// Clears old tabs first. Once any group has content, every group gets a tab, including
		/// empty ones, and each group sits in a fill-docked auto-scrolling panel.
		/// </summary>
		void ShowResultGroupControls()
		{
			evmeVioTabControl_ResultGroups.TabPages.Clear();

			if (!ResultsAvailable)
			{
				_labelNoResultsToDisplay.Visible = true;
				return;
			}
			
			foreach (var groupControl in ResultGroupControls)
			{
				var tabPage = new TabPage(groupControl.ResultGroupTitle);
				tabPage.AutoScroll = true;
				tabPage.UseVisualStyleBackColor = true;
				var panel = new Panel();
				panel.AutoScroll = true;
				panel.Location = new Point(0,0);
				panel.Size = tabPage.Size;
				panel.Name = "scrollPanel";
				panel.Controls.Add(groupControl);
				panel.Dock = DockStyle.Fill;
				tabPage.Controls.Add(panel);
				evmeVioTabControl_ResultGroups.TabPages.Add(tabPage);
			}
		}

		/// <summary>
		/// Group controls are walked in order, and the first relation for each result id is kept.
		/// If two controls both hold result id 5 with different values, the first is returned and a
		/// message box reports the mismatch.
		/// </summary>
		public IEnumerable<AppointmentResultRelation> GetResults()
		{
			List<AppointmentResultRelation> results = new List<AppointmentResultRelation>();
			
			foreach (var control in ResultGroupControls)
			{
				// SOLUTION for dublicated result-controls (appears e.g. if appointment has two(!) iterations)
				foreach (var resultControl in control.AppointmentResultControls) 
				{
					if (!results.Any(r => r.AppointmentResultId == resultControl.ResultId))
					{
						results.Add(resultControl.AppointmentResultRelation);
					}
					else
					{
						var existentRelation = results.FirstOrDefault(r => r.AppointmentResultId == resultControl.ResultId);

						if (existentRelation != null)
						{
							if (existentRelation.Value != resultControl.AppointmentResultRelation.Value)
							{
								MessageBox.Show("Die Synchronisation des Terminerfolgs \"" + resultControl.AppointmentResultType.Title + "\" hat nicht funktioniert.");
							}
						}
							
					}
				}
			}
			
			return results;
		}

		private void evmeVioToolbarButtonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Bound to the OK button in InitializeComponent. It closes the dialog with
		/// DialogResult.OK, whereas Cancel closes it with DialogResult.Cancel.
		/// </summary>
		private void evmeVioToolbarButtonQuickBuy_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentResultDialog));
			this.evmeVioTabControl_ResultGroups = new EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.evmeVioToolbarButtonOK = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this.evmeVioToolbarButtonCancel = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
			this.toolBarPanelAutoScroll = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel();
			this.evmeVioToolBarResults = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
			this.labelHeadline = new System.Windows.Forms.Label();
			this._labelNoResultsToDisplay = new System.Windows.Forms.Label();
			this.evmeVioTabControl_ResultGroups.SuspendLayout();
			this.toolBarPanelAutoScroll.SuspendLayout();
			this.evmeVioToolBarResults.SuspendLayout();
			this.SuspendLayout();
			// 
			// evmeVioTabControl_ResultGroups
			// 
			this.evmeVioTabControl_ResultGroups.Controls.Add(this.tabPage1);
			this.evmeVioTabControl_ResultGroups.ItemSize = new System.Drawing.Size(73, 30);
			this.evmeVioTabControl_ResultGroups.Location = new System.Drawing.Point(2, 2);
			this.evmeVioTabControl_ResultGroups.Name = "evmeVioTabControl_ResultGroups";
			this.evmeVioTabControl_ResultGroups.SelectedIndex = 0;
			this.evmeVioTabControl_ResultGroups.Size = new System.Drawing.Size(362, 255);
			this.evmeVioTabControl_ResultGroups.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.evmeVioTabControl_ResultGroups.TabIndex = 15;
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.Location = new System.Drawing.Point(4, 34);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(354, 217);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// evmeVioToolbarButtonOK
			// 
			this.evmeVioToolbarButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.evmeVioToolbarButtonOK.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.evmeVioToolbarButtonOK.BackColor = System.Drawing.Color.Red;
			this.evmeVioToolbarButtonOK.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Highlighted;
			this.evmeVioToolbarButtonOK.CenterText = true;
			this.evmeVioToolbarButtonOK.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.evmeVioToolbarButtonOK.GlobalShortCut = System.Windows.Forms.Keys.None;
			this.evmeVioToolbarButtonOK.ImageId = null;
			this.evmeVioToolbarButtonOK.IsSelected = false;
			this.evmeVioToolbarButtonOK.Location = new System.Drawing.Point(240, 263);
			this.evmeVioToolbarButtonOK.Name = "evmeVioToolbarButtonOK";
			this.evmeVioToolbarButtonOK.ProcessGlobalKeyEvents = true;
			this.evmeVioToolbarButtonOK.Size = new System.Drawing.Size(113, 46);
			this.evmeVioToolbarButtonOK.TabIndex = 17;
			this.evmeVioToolbarButtonOK.Text = "Buchen";
			this.evmeVioToolbarButtonOK.UseVisualStyleBackColor = false;
			this.evmeVioToolbarButtonOK.Click += new System.EventHandler(this.evmeVioToolbarButtonQuickBuy_Click);
			// 
			// evmeVioToolbarButtonCancel
			// 
			this.evmeVioToolbarButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.evmeVioToolbarButtonCancel.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.evmeVioToolbarButtonCancel.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Outline;
			this.evmeVioToolbarButtonCancel.CenterText = true;
			this.evmeVioToolbarButtonCancel.GlobalShortCut = System.Windows.Forms.Keys.None;
			this.evmeVioToolbarButtonCancel.ImageId = null;
			this.evmeVioToolbarButtonCancel.IsSelected = false;
			this.evmeVioToolbarButtonCancel.Location = new System.Drawing.Point(13, 263);
			this.evmeVioToolbarButtonCancel.Name = "evmeVioToolbarButtonCancel";
			this.evmeVioToolbarButtonCancel.ProcessGlobalKeyEvents = true;
			this.evmeVioToolbarButtonCancel.Size = new System.Drawing.Size(113, 46);
			this.evmeVioToolbarButtonCancel.TabIndex = 18;
			this.evmeVioToolbarButtonCancel.Text = "Abbrechen";
			this.evmeVioToolbarButtonCancel.UseVisualStyleBackColor = true;
			this.evmeVioToolbarButtonCancel.Click += new System.EventHandler(this.evmeVioToolbarButtonCancel_Click);
			// 
			// toolBarPanelAutoScroll
			// 
			this.toolBarPanelAutoScroll.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.toolBarPanelAutoScroll.AutoScroll = true;
			this.toolBarPanelAutoScroll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.toolBarPanelAutoScroll.Controls.Add(this.evmeVioToolBarResults);
			this.toolBarPanelAutoScroll.DrawTopLine = false;
			this.toolBarPanelAutoScroll.Location = new System.Drawing.Point(2, 2);
			this.toolBarPanelAutoScroll.MaximumSize = new System.Drawing.Size(330, 255);
			this.toolBarPanelAutoScroll.MinimumSize = new System.Drawing.Size(330, 255);
			this.toolBarPanelAutoScroll.Name = "toolBarPanelAutoScroll";
			this.toolBarPanelAutoScroll.Size = new System.Drawing.Size(330, 255);
			this.toolBarPanelAutoScroll.TabIndex = 19;
			// 
			// evmeVioToolBarResults
			// 
			this.evmeVioToolBarResults.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.evmeVioToolBarResults.Controls.Add(this.labelHeadline);
			this.evmeVioToolBarResults.Dock = System.Windows.Forms.DockStyle.Top;
			this.evmeVioToolBarResults.DrawBackground = true;
			this.evmeVioToolBarResults.DrawBottomLine = false;
			this.evmeVioToolBarResults.Location = new System.Drawing.Point(0, 0);
			this.evmeVioToolBarResults.MinimumSize = new System.Drawing.Size(311, 253);
			this.evmeVioToolBarResults.Name = "evmeVioToolBarResults";
			this.evmeVioToolBarResults.Size = new System.Drawing.Size(311, 255);
			this.evmeVioToolBarResults.TabIndex = 16;
			// 
			// labelHeadline
			// 
			this.labelHeadline.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelHeadline.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.labelHeadline.Location = new System.Drawing.Point(0, 0);
			this.labelHeadline.Name = "labelHeadline";
			this.labelHeadline.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
			this.labelHeadline.Size = new System.Drawing.Size(311, 36);
			this.labelHeadline.TabIndex = 14;
			this.labelHeadline.Text = "Termin-Erfolge";
			this.labelHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _labelNoResultsToDisplay
			// 
			this._labelNoResultsToDisplay.BackColor = System.Drawing.Color.White;
			this._labelNoResultsToDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this._labelNoResultsToDisplay.Location = new System.Drawing.Point(0, 0);
			this._labelNoResultsToDisplay.Name = "_labelNoResultsToDisplay";
			this._labelNoResultsToDisplay.Size = new System.Drawing.Size(364, 257);
			this._labelNoResultsToDisplay.TabIndex = 0;
			this._labelNoResultsToDisplay.Text = resources.GetString("_labelNoResultsToDisplay.Text");
			this._labelNoResultsToDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._labelNoResultsToDisplay.Visible = false;
			// 
			// AppointmentResultDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(364, 321);
			this.Controls.Add(this._labelNoResultsToDisplay);
			this.Controls.Add(this.evmeVioTabControl_ResultGroups);
			this.Controls.Add(this.toolBarPanelAutoScroll);
			this.Controls.Add(this.evmeVioToolbarButtonOK);
			this.Controls.Add(this.evmeVioToolbarButtonCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(380, 360);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(380, 360);
			this.Name = "AppointmentResultDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Erfolge";
			this.TopMost = true;
			this.evmeVioTabControl_ResultGroups.ResumeLayout(false);
			this.toolBarPanelAutoScroll.ResumeLayout(false);
			this.evmeVioToolBarResults.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
