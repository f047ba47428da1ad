/*
 * Edits one outcome type as a single row made of a group checkbox, a title box, a value-kind combo
 * box and a delete button. Reading AppointmentResultType builds a new type from the fields and the
 * stored Id. Assigning it fills the fields while _isInitializing is set, so the handlers stay
 * silent. Value-kind changes, and title edits when focus leaves the box, are pushed to
 * AppointmentResultService.RefreshResultType. Checkbox changes and confirmed deletions are handed
 * to the owner through SelectedChanged and DeleteResultType.
 */
#region using

using System;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Calendar;

using EvmeVio.Localization ;
using static EvmeVio.Localization.Tools;

#endregion

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
	/// <summary>
	/// One row for a single outcome type: a group checkbox, title, value kind and delete button.
	/// </summary>
	public class AppointmentResultConfigurationControl : UserControl
	{
		/// <summary>
		/// Kept separately because the GUI fields hold no id; it is written back into every type
		/// built from the row.
		/// </summary>
		public string Id;

		/// <summary>
		/// True while the code itself is filling the fields; every event handler returns at once
		/// while it is set.
		/// </summary>
		bool _isInitializing;
		/// <summary>
		/// Set by any title keystroke after initialization and cleared when the Leave handler
		/// pushes the title to the service.
		/// </summary>
		bool _textChanged;

		public AppointmentResultConfigurationControl(AppointmentResultType resultType = null, bool selected = false)
		{
			InitializeComponent();

			// Suppresses the checkbox event so the initial selection does not report a change to
			// the group.
			_isInitializing = true;
			// The combo box is filled before the type is applied, because SetValueType can only
			// select a kind from items that already exist.
			FillComboBoxValueType();
			SelectedForCurrentGroup = selected;
			_isInitializing = false;
			// FillGUI sets _isInitializing again itself, so applying the type fires no refresh and
			// does not mark the title as changed.
			AppointmentResultType = resultType;
		}

		private void FillComboBoxValueType()
		{
			EvmeVio.Localization.Tools.FillComboBox<AppointmentResultValueTypes>(comboBoxValueType);
		}

		public AppointmentResultType AppointmentResultType
		{
			get
			{
				return AppointmentResultTypeFromGUI();
			}
			set
			{
				FillGUI(value);
			}
		}

		public bool SelectedForCurrentGroup
		{
			get
			{
				if (checkBoxSelectTypeForGroup == null)
				{
					return false;
				}
				else
				{
					return checkBoxSelectTypeForGroup.Checked;
				}
			}
			set
			{
				checkBoxSelectTypeForGroup.Checked = value;
			}
		}

		/// <summary>
		/// The owning control assigns these callbacks after construction; the setters are internal
		/// to the assembly.
		/// </summary>
		public Action<AppointmentResultConfigurationControl> SelectedChanged { get; internal set; }
		public Action<AppointmentResultType> DeleteResultType { get; internal set; }

		public Action ResultTypeEdited { get; internal set; }

		private AppointmentResultType AppointmentResultTypeFromGUI()
		{
			// Builds a new object from the current fields on each read, so edits to the returned
			// value never reach the controls.
			var resultType = new AppointmentResultType(oskTextBoxTitle.Text, AppointmentResultValueTypeFromGUI(),Id);
			return resultType;
		}

		private void FillGUI(AppointmentResultType value)
		{
			_isInitializing = true;
			// A row without a type gets a fresh id and the default title; its value kind stays
			// whatever the combo box shows.
			if (value == null)
			{
				Id = ApplicationHelperTools.CreateId();
				oskTextBoxTitle.Text = Localization.Application.AppointmentResultType_DefaultTitle;
			}
			else
			{
				Id = value.AppointmentResultTypeId;
				oskTextBoxTitle.Text = value.Title;
				SetValueType(value.ValueType);
			}
			_isInitializing = false;
		}

		private void SetValueType(AppointmentResultValueTypes valueType)
		{
			// Leaves the selection untouched when no item matches the value kind.
			if (comboBoxValueType == null || comboBoxValueType.Items == null) return;

			foreach (ComboBoxItem item in comboBoxValueType.Items)
			{
				// Compares the enum value carried by each item and selects the first match.
				if (item.GetObject<AppointmentResultValueTypes>() == valueType)
				{
					comboBoxValueType.SelectedItem = item;
					break;
				}
			}
		}

		private AppointmentResultValueTypes AppointmentResultValueTypeFromGUI()
		{
			// Without a selection the kind falls back to booleanValue, the first kind.
			if (comboBoxValueType == null || comboBoxValueType.Items == null || comboBoxValueType.SelectedItem == null)
			{
				return AppointmentResultValueTypes.booleanValue;
			}

			return ((ComboBoxItem)comboBoxValueType.SelectedItem).GetObject<AppointmentResultValueTypes>();
		}

		private void evmeVioButtonDelete_Click(object sender, EventArgs e)
		{
			// The question shows the title currently in the box, which may not have been pushed to
			// the service yet.
			string question = string.Format(Localization.Application.AppointmentResults_DeleteResultTypeQuestion, AppointmentResultType.Title);
			if (EvmeVioUI.Instance.ShowQuestion(question) == DialogResult.Yes)
			{
				// The delete handler is required here; a row created without one would throw on
				// confirmation.
				DeleteResultType(AppointmentResultTypeFromGUI());
			}
		}

		private void checkBoxSelectTypeForGroup_CheckedChanged(object sender, EventArgs e)
		{
			if (_isInitializing) { return; }
			// Passes this row so the owner can read both its id and its checkbox state.
			SelectedChanged?.Invoke(this);
		}

		private void TypeEdited(object sender, EventArgs e)
		{
			if (_isInitializing) { return; }
			// Value-kind changes are pushed to the service immediately, while title changes wait
			// until the box loses focus.
			AppointmentResultService.Instance.RefreshResultType(AppointmentResultTypeFromGUI());
			// In the group control this is the group's own ResultTypeEdited, copied into the row
			// when the row is built.
			ResultTypeEdited?.Invoke();
		}

		private void oskTextBoxTitle_Leave(object sender, EventArgs e)
		{
			if (_isInitializing) { return; }
			// Only sends an update when the title actually changed since the last push, avoiding a
			// refresh on every focus loss.
			if (_textChanged)
			{
				// The flag is cleared before the push, so a later focus loss without new typing
				// sends nothing.
				_textChanged = false;
				AppointmentResultService.Instance.RefreshResultType(AppointmentResultTypeFromGUI());
			}
		}

		private void oskTextBoxTitle_TextChanged(object sender, EventArgs e)
		{
			if (_isInitializing) { return; }
			_textChanged = true;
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
		/// Both delete buttons use the same click handler, but the EvmeVioButton is created hidden,
		/// so the plain button is the one shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBoxValueType = new System.Windows.Forms.ComboBox();
			this.checkBoxSelectTypeForGroup = new System.Windows.Forms.CheckBox();
			this.deleteThisCommandButton = new System.Windows.Forms.Button();
			this.evmeVioButtonDelete = new EvmeVio.GUI.Controls.Common.EvmeVioButton();
			this.oskTextBoxTitle = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
			this.SuspendLayout();
			// 
			// comboBoxValueType
			// 
			this.comboBoxValueType.FormattingEnabled = true;
			this.comboBoxValueType.Location = new System.Drawing.Point(321, 3);
			this.comboBoxValueType.Name = "comboBoxValueType";
			this.comboBoxValueType.Size = new System.Drawing.Size(120, 21);
			this.comboBoxValueType.TabIndex = 3;
			this.comboBoxValueType.SelectedIndexChanged += new System.EventHandler(this.TypeEdited);
			// 
			// checkBoxSelectTypeForGroup
			// 
			this.checkBoxSelectTypeForGroup.AutoSize = true;
			this.checkBoxSelectTypeForGroup.Location = new System.Drawing.Point(22, 6);
			this.checkBoxSelectTypeForGroup.Name = "checkBoxSelectTypeForGroup";
			this.checkBoxSelectTypeForGroup.Size = new System.Drawing.Size(15, 14);
			this.checkBoxSelectTypeForGroup.TabIndex = 4;
			this.checkBoxSelectTypeForGroup.UseVisualStyleBackColor = true;
			this.checkBoxSelectTypeForGroup.CheckedChanged += new System.EventHandler(this.checkBoxSelectTypeForGroup_CheckedChanged);
			// 
			// deleteThisCommandButton
			// 
			this.deleteThisCommandButton.Image = global::EvmeVio.GUI.Controls.Properties.Resources.cross;
			this.deleteThisCommandButton.Location = new System.Drawing.Point(447, 2);
			this.deleteThisCommandButton.Name = "deleteThisCommandButton";
			this.deleteThisCommandButton.Size = new System.Drawing.Size(22, 23);
			this.deleteThisCommandButton.TabIndex = 16;
			this.deleteThisCommandButton.UseVisualStyleBackColor = true;
			this.deleteThisCommandButton.Click += new System.EventHandler(this.evmeVioButtonDelete_Click);
			// 
			// evmeVioButtonDelete
			// 
			this.evmeVioButtonDelete.BackColor = System.Drawing.SystemColors.Control;
			this.evmeVioButtonDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.evmeVioButtonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.evmeVioButtonDelete.Image = global::EvmeVio.GUI.Controls.Properties.Resources.cross;
			this.evmeVioButtonDelete.InvertBackground = false;
			this.evmeVioButtonDelete.Location = new System.Drawing.Point(451, 4);
			this.evmeVioButtonDelete.Margin = new System.Windows.Forms.Padding(0);
			this.evmeVioButtonDelete.MouseOverImage = global::EvmeVio.GUI.Controls.Properties.Resources.cross;
			this.evmeVioButtonDelete.Name = "evmeVioButtonDelete";
			this.evmeVioButtonDelete.RenderBorder = true;
			this.evmeVioButtonDelete.Rounded = true;
			this.evmeVioButtonDelete.Size = new System.Drawing.Size(18, 19);
			this.evmeVioButtonDelete.TabIndex = 5;
			this.evmeVioButtonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.evmeVioButtonDelete.UseVisualStyleBackColor = false;
			this.evmeVioButtonDelete.Visible = false;
			this.evmeVioButtonDelete.Click += new System.EventHandler(this.evmeVioButtonDelete_Click);
			// 
			// oskTextBoxTitle
			// 
			this.oskTextBoxTitle.Location = new System.Drawing.Point(62, 3);
			this.oskTextBoxTitle.Name = "oskTextBoxTitle";
			this.oskTextBoxTitle.Size = new System.Drawing.Size(253, 20);
			this.oskTextBoxTitle.TabIndex = 2;
			this.oskTextBoxTitle.TextChanged += new System.EventHandler(this.oskTextBoxTitle_TextChanged);
			this.oskTextBoxTitle.Leave += new System.EventHandler(this.oskTextBoxTitle_Leave);
			// 
			// AppointmentResultConfigurationControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.deleteThisCommandButton);
			this.Controls.Add(this.evmeVioButtonDelete);
			this.Controls.Add(this.checkBoxSelectTypeForGroup);
			this.Controls.Add(this.comboBoxValueType);
			this.Controls.Add(this.oskTextBoxTitle);
			this.MaximumSize = new System.Drawing.Size(480, 30);
			this.MinimumSize = new System.Drawing.Size(480, 30);
			this.Name = "AppointmentResultConfigurationControl";
			this.Size = new System.Drawing.Size(480, 30);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxTitle;
		private System.Windows.Forms.ComboBox comboBoxValueType;
		private System.Windows.Forms.CheckBox checkBoxSelectTypeForGroup;
		private EvmeVio.GUI.Controls.Common.EvmeVioButton evmeVioButtonDelete;
		private System.Windows.Forms.Button deleteThisCommandButton;
	}
}
