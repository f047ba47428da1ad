/*
 * Shows one outcome group as a title box plus one row for each outcome type known to
 * AppointmentResultService, where a row's checkbox says whether the group includes that type.
 * Reading AppointmentResultGroup builds a new group from the title, Id and the checked rows;
 * assigning it copies the title and id, keeps the group's id list and rebuilds the rows. Checkbox
 * changes update SelectedResultTypeIds. Adding or deleting a type changes the service's shared
 * list, after which all rows are disposed and rebuilt through DisposeControls and RenderControls.
 * Title keystrokes go out through NameEdited.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using EvmeVio.Application;

using EvmeVio.GUI.Style.Controls.ActionBar;
using EvmeVio.Localization;

#endregion

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
	/// <summary>
	/// Edits one outcome group: its title and which outcome types it shows, with one row per type
	/// known to the service.
	/// </summary>
	public class AppointmentResultGroupConfigurationControl : UserControl
	{
		/// <summary>
		/// Invoked after a type is added or deleted here. Each row gets a copy of the delegate when
		/// it is built, so a value assigned later only reaches rows built after that.
		/// </summary>
		public Action ResultTypeEdited { get; internal set; }

		/// <summary>
		/// Holds the rows from the latest rebuild; they are disposed and the list cleared at the
		/// start of each rebuild.
		/// </summary>
		List<AppointmentResultConfigurationControl> AppointmentResultTypeControls = new List<AppointmentResultConfigurationControl>();

		public AppointmentResultGroupConfigurationControl()
		{
			InitializeComponent();
			// Init must follow InitializeComponent, because it uses _actionBar and _labelTitle.
			Init();
			oskTextBoxGroupTitle.Text = Localization.Application.AppointmentResultGroup_NewGroupTitle;
			Id = ApplicationHelperTools.CreateId();
			// A new group starts with no outcome types selected.
			SelectedResultTypeIds = new List<string>();
		}

		private void Init()
		{
			CreateAddResultTypeButton();
			_labelTitle.Text = Localization.Application.AppointmentResults_LabelGroupTitle;
		}

		/// <summary>
		/// Assigning the group builds the rows at once, but with no parent yet they are not added
		/// to Controls until RenderControls runs.
		/// </summary>
		public AppointmentResultGroupConfigurationControl(Application.Calendar.AppointmentResultGroup appointmentResultGroup)
		{
			InitializeComponent();
			Init();

			AppointmentResultGroup = appointmentResultGroup;
		}

		public Action<AppointmentResultGroupConfigurationControl, string> NameEdited { get; internal set; }

		public Application.Calendar.AppointmentResultGroup AppointmentResultGroup
		{
			get
			{
				return AppointmentResultGroupFromGUI();
			}
			set
			{
				FillGUI(value);
			}
		}

		public string Id { get; private set; }
		public List<string> SelectedResultTypeIds { get; private set; }

		private Application.Calendar.AppointmentResultGroup AppointmentResultGroupFromGUI()
		{
			var config = new Application.Calendar.AppointmentResultGroup
			{
				Id = Id,
				Title = oskTextBoxGroupTitle.Text,
				AppointmentResultTypeIds = GetSelectedResultTypeIds()
			};

			return config;
		}

		/// <summary>
		/// Static, so one image is shared by every group control.
		/// </summary>
		private static System.Drawing.Image ButtonImage;

		private void CreateAddResultTypeButton()
		{
			// The add icon is shared by all instances and loaded only once.
			if (ButtonImage == null)
				ButtonImage = GUITools.GetImage("internal::icon_add_20_white", false);

			_actionBar.AddAction(Localization.Application.AppointmentResults_AddResultTypeMouseover, ButtonImage, () =>
			{
				CreateNewResultType();
			});
		}

		internal void RefreshResultList()
		{
			DisplayAppointmentResultTypes();
		}

		private List<string> GetSelectedResultTypeIds()
		{
			var ids = new List<string>();
			foreach (var control in AppointmentResultTypeControls)
			{
				if (control.SelectedForCurrentGroup)
				{
					// Reads the id from each row, so the result follows the checkboxes rather than
					// SelectedResultTypeIds.
					ids.Add(control.AppointmentResultType.AppointmentResultTypeId);
				}
			}
			return ids;
		}

		private void FillGUI(Application.Calendar.AppointmentResultGroup value)
		{
			// A null group throws here.
			oskTextBoxGroupTitle.Text = value.Title;
			Id = value.Id;
			// Keeps the group's own list, so checkbox changes modify that list directly.
			SelectedResultTypeIds = value.AppointmentResultTypeIds;

			DisplayAppointmentResultTypes();
		}

		private void CreateNewResultType()
		{
			// New and deleted types change the shared type list, so every row is rebuilt
			// afterwards.
			Application.Calendar.AppointmentResultService.AddAppointmentResultType(new Application.Calendar.AppointmentResultType(Localization.Application.AppointmentResultType_DefaultTitle, Application.Calendar.AppointmentResultValueTypes.booleanValue));
			ResultTypeEdited?.Invoke();
			DisposeControls();
			RenderControls();
		}

		private void DeleteResultType(Application.Calendar.AppointmentResultType resultTypeToDelete)
		{
			Application.Calendar.AppointmentResultService.DeleteAppointmentResultType(resultTypeToDelete);
			ResultTypeEdited?.Invoke();
			DisposeControls();
			RenderControls();
		}

		/// <summary>
		/// Keeps SelectedResultTypeIds in step with one row's checkbox; the id comes from the row's
		/// stored Id through a freshly built type.
		/// </summary>
		private void ResultSelectedChanged(AppointmentResultConfigurationControl affectedControl)
		{
			var id = affectedControl.AppointmentResultType.AppointmentResultTypeId;
			if (affectedControl.SelectedForCurrentGroup)
			{
				// Adds the id only once, so repeated checks never create duplicates.
				if (SelectedResultTypeIds.FindIndex(s => s == id) < 0)
				{
					SelectedResultTypeIds.Add(id);
				}
			}
			else
			{
				if (SelectedResultTypeIds.FindIndex(s => s == id) >= 0)
				{
					// List.Remove drops only the first matching entry, which is enough because
					// additions skip ids already present.
					SelectedResultTypeIds.Remove(id);
				}
			}
		}

		private void DisplayAppointmentResultTypes()
		{
			// The type list is read from the service first, so a rebuild always reflects the
			// latest adds and deletes.
			List<Application.Calendar.AppointmentResultType> appointmentResultTypes = Application.Calendar.AppointmentResultService.GetAppointmentResultTypes();
			// Previous rows are disposed before the control list is scanned, and any remaining row
			// controls are then removed from Controls.
			ClearAndDisposeControls(AppointmentResultTypeControls);

			// Matching rows are collected into a separate list so that Controls is not changed
			// while it is being enumerated.
			List<object> deleteControls = new List<object>();
			foreach (object control in this.Controls)
			{
				// An exact type comparison, so only controls of exactly this row type are removed.
				if (control.GetType() == typeof(AppointmentResultConfigurationControl))
				{
					deleteControls.Add(control);
				}
			}

			foreach (Control control in deleteControls)
			{
				this.Controls.Remove(control);
			}

			// Rows start below the header labels at y = 65 and are stacked with a 5 pixel gap,
			// e.g. 30 pixel rows at 65, 100, 135.
			var y = 65;
			foreach (var resultType in appointmentResultTypes)
			{
				// The checkbox is preset from SelectedResultTypeIds, and the row suppresses its
				// SelectedChanged callback while it is being built.
				var control = new AppointmentResultConfigurationControl(resultType, AppointmentResultTypeIsSelected(resultType));
				// Combining with a null delegate gives just the new handler, so each fresh row
				// ends up with exactly one.
				control.DeleteResultType = control.DeleteResultType + DeleteResultType;
				control.SelectedChanged = control.SelectedChanged + ResultSelectedChanged;
				control.ResultTypeEdited = ResultTypeEdited;
				control.Location = new System.Drawing.Point(5, y);
				AppointmentResultTypeControls.Add(control);
				// Rows are only attached while the control has a parent; otherwise RenderControls
				// adds them later.
				if (this.Parent != null)
				{
					this.Controls.Add(control);
				}

				y += control.Height + 5;
				// The control only grows to fit its rows and never shrinks.
				if (this.Height < y)
				{
					this.Height = y;
				}
			}
		}

		private void ClearAndDisposeControls(List<AppointmentResultConfigurationControl> controls)
		{
			this.SuspendLayout();
			foreach (var control in controls)
			{
				control.Dispose();
			}
			controls.Clear();
			this.ResumeLayout();
		}

		/// <summary>
		/// Rebuilds the rows and then adds the header controls and every row to Controls, whether
		/// or not the control had a parent during the rebuild.
		/// </summary>
		internal void RenderControls()
		{
			this.SuspendLayout();
			DisplayAppointmentResultTypes();

			// Re-adds the fixed header controls so they are present after the rows have been
			// rebuilt.
			this.Controls.Add(oskTextBoxGroupTitle);
			this.Controls.Add(_labelTitle);
			this.Controls.Add(_labelResultType);
			this.Controls.Add(labelResultNameHeadline);
			this.Controls.Add(labelSelectResult);
			this.Controls.Add(_actionBar);
			this.Controls.AddRange(AppointmentResultTypeControls.ToArray());
			this.ResumeLayout();
		}

		internal void DisposeControls()
		{
			this.SuspendLayout();
			ClearAndDisposeControls(AppointmentResultTypeControls);
			this.ResumeLayout();
		}

		/// <summary>
		/// True when the type's id is in SelectedResultTypeIds; it throws if that list is null.
		/// </summary>
		private bool AppointmentResultTypeIsSelected(Application.Calendar.AppointmentResultType resultType)
		{
			if (SelectedResultTypeIds.FindIndex(s => s == resultType.AppointmentResultTypeId) < 0)
			{
				return false;
			}
			return true;
		}

		private void oskTextBoxGroupTitle_TextChanged(object sender, EventArgs e)
		{
			// Reports every keystroke so the owner can follow title changes immediately.
			NameEdited?.Invoke(this,oskTextBoxGroupTitle.Text);
		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The header labels get designer texts, and Init then replaces only _labelTitle with
		/// localized text. The initial height of 150 grows as rows are stacked.
		/// </summary>
		private void InitializeComponent()
		{
			this._actionBar = new EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar();
			this.oskTextBoxGroupTitle = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this._labelTitle = new System.Windows.Forms.Label();
			this.labelSelectResult = new System.Windows.Forms.Label();
			this.labelResultNameHeadline = new System.Windows.Forms.Label();
			this._labelResultType = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _actionBar
			// 
			this._actionBar.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this._actionBar.DisplayStyle = default(EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar.ActionBarDisplayStyle);
			this._actionBar.Location = new System.Drawing.Point(432, 3);
			this._actionBar.Name = "_actionBar";
			this._actionBar.Size = new System.Drawing.Size(40, 39);
			this._actionBar.TabIndex = 53;
			// 
			// oskTextBoxGroupTitle
			// 
			this.oskTextBoxGroupTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
			this.oskTextBoxGroupTitle.Location = new System.Drawing.Point(100, 13);
			this.oskTextBoxGroupTitle.Name = "oskTextBoxGroupTitle";
			this.oskTextBoxGroupTitle.Size = new System.Drawing.Size(303, 21);
			this.oskTextBoxGroupTitle.TabIndex = 54;
			this.oskTextBoxGroupTitle.TextChanged += new System.EventHandler(this.oskTextBoxGroupTitle_TextChanged);
			// 
			// _labelTitle
			// 
			this._labelTitle.Location = new System.Drawing.Point(3, 14);
			this._labelTitle.Name = "_labelTitle";
			this._labelTitle.Size = new System.Drawing.Size(91, 21);
			this._labelTitle.TabIndex = 55;
			this._labelTitle.Text = "Gruppe:";
			this._labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelSelectResult
			// 
			this.labelSelectResult.Location = new System.Drawing.Point(3, 43);
			this.labelSelectResult.Name = "labelSelectResult";
			this.labelSelectResult.Size = new System.Drawing.Size(53, 21);
			this.labelSelectResult.TabIndex = 56;
			this.labelSelectResult.Text = "Anzeigen";
			this.labelSelectResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelResultNameHeadline
			// 
			this.labelResultNameHeadline.Location = new System.Drawing.Point(62, 43);
			this.labelResultNameHeadline.Name = "labelResultNameHeadline";
			this.labelResultNameHeadline.Size = new System.Drawing.Size(253, 21);
			this.labelResultNameHeadline.TabIndex = 57;
			this.labelResultNameHeadline.Text = "Erfolg";
			this.labelResultNameHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _labelResultType
			// 
			this._labelResultType.Location = new System.Drawing.Point(321, 43);
			this._labelResultType.Name = "_labelResultType";
			this._labelResultType.Size = new System.Drawing.Size(120, 21);
			this._labelResultType.TabIndex = 58;
			this._labelResultType.Text = "Typ";
			this._labelResultType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// AppointmentResultGroupConfigurationControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._actionBar);
			this.Controls.Add(this.labelSelectResult);
			this.Controls.Add(this._labelTitle);
			this.Controls.Add(this.oskTextBoxGroupTitle);
			this.Controls.Add(this.labelResultNameHeadline);
			this.Controls.Add(this._labelResultType);
			this.Name = "AppointmentResultGroupConfigurationControl";
			this.Size = new System.Drawing.Size(480, 150);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private EvmeVio.GUI.Style.Controls.ActionBar.EvmeVioActionBar _actionBar;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxGroupTitle;
		private System.Windows.Forms.Label _labelTitle;
		private System.Windows.Forms.Label labelSelectResult;
		private System.Windows.Forms.Label labelResultNameHeadline;
		private System.Windows.Forms.Label _labelResultType;
	}
}
