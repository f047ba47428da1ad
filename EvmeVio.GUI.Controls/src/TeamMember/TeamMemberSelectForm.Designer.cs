namespace EvmeVio.GUI.Controls.TeamMember
{
	public class TeamMemberSelectForm : EvmeVio.GUI.Controls.Actions.ActionForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label _labelHeadline;

		private EvmeVio.GUI.Controls.TeamMember.TeamMemberListView _teamMemberListView;

		private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonCreateTeamMember;

		private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonEditTeamMember;

		private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton _buttonDeleteTeamMember;

		private EvmeVio.GUI.Style.Controls.BottomPanel _bottomPanel;

		private System.Windows.Forms.Button _buttonOk;

		private EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel _toolBar;

		public TeamMemberSelectForm()
		{
			this.InitializeComponent();
		}

		private void _buttonCreateTeamMember_Click(object sender, System.EventArgs e)
		{
			EvmeVio.Application.Actions.IAction action = EvmeVio.Application.EvmeVioApplication.Instance.Actions.GetAction("CreateNewTeamMember");
			if (action != null)
			{
				action.ActionFinished += new EvmeVio.Application.Actions.ActionFinishedEventHandler(this.createTeamMember_ActionFinished);
				action.Execute(null);
			}
		}

		private void createTeamMember_ActionFinished(EvmeVio.Application.Actions.IAction sender, EvmeVio.Application.Actions.ActionEventArgs args)
		{
			EvmeVio.GUI.Controls.Actions.DeleteTeamMemberEventArgs deleteTeamMemberEventArgs = args as EvmeVio.GUI.Controls.Actions.DeleteTeamMemberEventArgs;
			if (deleteTeamMemberEventArgs != null && deleteTeamMemberEventArgs.Result == EvmeVio.GUI.Controls.Actions.ActionFormResult.Ok)
			{
				this._teamMemberListView.AddTeamMember(deleteTeamMemberEventArgs.TeamMember);
				this._teamMemberListView.SelectTeamMember(deleteTeamMemberEventArgs.TeamMember);
			}
			EvmeVioUI.Instance.SetActionControl(this);
			this._teamMemberListView_SelectionChanged(null, new System.EventArgs());
		}

		protected override void OnLoad(System.EventArgs e)
		{
			this._labelHeadline.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("forms", EvmeVio.Application.Globalization.DictionaryType.UI, "teamMemberSelect.labelHeadline");
			this._buttonCreateTeamMember.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("forms", EvmeVio.Application.Globalization.DictionaryType.UI, "teamMemberSelect.buttonCreate");
			this._buttonDeleteTeamMember.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("forms", EvmeVio.Application.Globalization.DictionaryType.UI, "teamMemberSelect.buttonDelete");
			this._buttonEditTeamMember.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("forms", EvmeVio.Application.Globalization.DictionaryType.UI, "teamMemberSelect.buttonEdit");
			this._buttonDeleteTeamMember.Enabled = (this._buttonEditTeamMember.Enabled = false);
		}

		private void editTeamMember_ActionFinished(EvmeVio.Application.Actions.IAction sender, EvmeVio.Application.Actions.ActionEventArgs args)
		{
			EvmeVio.GUI.Controls.Actions.DeleteTeamMemberEventArgs deleteTeamMemberEventArgs = args as EvmeVio.GUI.Controls.Actions.DeleteTeamMemberEventArgs;
			if (deleteTeamMemberEventArgs != null && deleteTeamMemberEventArgs.Result == EvmeVio.GUI.Controls.Actions.ActionFormResult.Ok)
			{
				this._teamMemberListView.AddTeamMember(deleteTeamMemberEventArgs.TeamMember);
				this._teamMemberListView.SelectTeamMember(deleteTeamMemberEventArgs.TeamMember);
			}
			this._teamMemberListView.RefreshTeamMembers();
			EvmeVioUI.Instance.SetActionControl(this);
			this._teamMemberListView_SelectionChanged(null, new System.EventArgs());
		}

		private void _buttonEditTeamMember_Click(object sender, System.EventArgs e)
		{
			if (this._teamMemberListView.SelectedTeamMember() != null)
			{
				EvmeVio.Application.Actions.IAction action = EvmeVio.Application.EvmeVioApplication.Instance.Actions.GetAction("EditTeamMember");
				if (action != null && this._teamMemberListView.SelectedTeamMember() != null)
				{
					action.ActionFinished += new EvmeVio.Application.Actions.ActionFinishedEventHandler(this.editTeamMember_ActionFinished);
					action.Execute(new object[]
					{
						this._teamMemberListView.SelectedTeamMember()
					});
				}
			}
		}

		private void _buttonDeleteTeamMember_Click(object sender, System.EventArgs e)
		{
			if (this._teamMemberListView.SelectedTeamMember() != null)
			{
				EvmeVio.Application.Actions.IAction action = EvmeVio.Application.EvmeVioApplication.Instance.Actions.GetAction("DeleteSelectedTeamMember");
				if (action != null)
				{
					if (!this._teamMemberListView.SelectedTeamMember().IsInternal)
					{
						action.Execute(new object[]
						{
							this._teamMemberListView.SelectedTeamMember()
						});
						this._teamMemberListView.RefreshTeamMembers();
					}
					else
					{
						string text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetString("actions", EvmeVio.Application.Globalization.DictionaryType.UI, "deleteTeamMember.internal", new object[]
						{
							""
						});
						EvmeVioUI.Instance.ShowConfirm(text);
					}
				}
			}
			this._teamMemberListView_SelectionChanged(null, new System.EventArgs());
		}

		private void _teamMemberListView_EditTeamMemberRequestetd(object sender, System.EventArgs e)
		{
			EvmeVio.GUI.Controls.TeamMember.TeamMemberListItem teamMemberListItem = sender as EvmeVio.GUI.Controls.TeamMember.TeamMemberListItem;
			if (teamMemberListItem != null)
			{
				EvmeVio.Application.Actions.IAction action = EvmeVio.Application.EvmeVioApplication.Instance.Actions.GetAction("EditTeamMember");
				if (action != null)
				{
					action.ActionFinished += new EvmeVio.Application.Actions.ActionFinishedEventHandler(this.editTeamMember_ActionFinished);
					action.Execute(new object[]
					{
						teamMemberListItem.TeamMember
					});
				}
			}
		}

		private void _buttonOk_Click(object sender, System.EventArgs e)
		{
			this.FinishTeamMemberSelectForm();
		}

		private void FinishTeamMemberSelectForm()
		{
			this.OnActionFinished(EvmeVio.GUI.Controls.Actions.ActionFormResult.Ok);
		}

		private void _teamMemberListView_SelectionChanged(object sender, System.EventArgs e)
		{
			EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox evmeVioListBox = null;
			if (sender != null)
			{
				evmeVioListBox = (EvmeVio.GUI.Style.Controls.ListBox.EvmeVioListBox)sender;
			}
			if (evmeVioListBox != null && evmeVioListBox.SelectedIndex > -1)
			{
				this._buttonDeleteTeamMember.Enabled = !this._teamMemberListView.SelectedTeamMember().IsInternal;
				this._buttonEditTeamMember.Enabled = true;
				return;
			}
			this._buttonDeleteTeamMember.Enabled = (this._buttonEditTeamMember.Enabled = false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._labelHeadline = new System.Windows.Forms.Label();
			this._teamMemberListView = new EvmeVio.GUI.Controls.TeamMember.TeamMemberListView();
			this._buttonCreateTeamMember = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
			this._buttonEditTeamMember = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
			this._buttonDeleteTeamMember = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton();
			this._bottomPanel = new EvmeVio.GUI.Style.Controls.BottomPanel();
			this._buttonOk = new System.Windows.Forms.Button();
			this._toolBar = new EvmeVio.GUI.Controls.Common.ToolBar.ToolBarPanel();
			this._bottomPanel.SuspendLayout();
			this._toolBar.SuspendLayout();
			base.SuspendLayout();
			this._labelHeadline.AutoSize = true;
			this._labelHeadline.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this._labelHeadline.Location = new System.Drawing.Point(24, 9);
			this._labelHeadline.Name = "_labelHeadline";
			this._labelHeadline.Size = new System.Drawing.Size(193, 19);
			this._labelHeadline.TabIndex = 27;
			this._labelHeadline.Text = "Teammitglieder verwalten";
			this._teamMemberListView.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this._teamMemberListView.Location = new System.Drawing.Point(7, 82);
			this._teamMemberListView.Name = "_teamMemberListView";
			this._teamMemberListView.Size = new System.Drawing.Size(791, 306);
			this._teamMemberListView.TabIndex = 28;
			this._teamMemberListView.EditTeamMemberRequestetd += new System.EventHandler(this._teamMemberListView_EditTeamMemberRequestetd);
			this._teamMemberListView.SelectionChanged += new System.EventHandler(this._teamMemberListView_SelectionChanged);
			this._buttonCreateTeamMember.Action = null;
			this._buttonCreateTeamMember.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
			this._buttonCreateTeamMember.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
			this._buttonCreateTeamMember.CausesValidation = false;
			this._buttonCreateTeamMember.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this._buttonCreateTeamMember.Image = EvmeVio.GUI.Controls.Properties.Resources.add;
			this._buttonCreateTeamMember.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonCreateTeamMember.InvertBackground = false;
			this._buttonCreateTeamMember.Location = new System.Drawing.Point(7, 4);
			this._buttonCreateTeamMember.MouseOverImage = null;
			this._buttonCreateTeamMember.Name = "_buttonCreateTeamMember";
			this._buttonCreateTeamMember.RenderBorder = true;
			this._buttonCreateTeamMember.Rounded = true;
			this._buttonCreateTeamMember.Size = new System.Drawing.Size(166, 32);
			this._buttonCreateTeamMember.TabIndex = 30;
			this._buttonCreateTeamMember.Text = "neues Teammitglied";
			this._buttonCreateTeamMember.UseVisualStyleBackColor = true;
			this._buttonCreateTeamMember.Click += new System.EventHandler(this._buttonCreateTeamMember_Click);
			this._buttonEditTeamMember.Action = null;
			this._buttonEditTeamMember.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
			this._buttonEditTeamMember.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
			this._buttonEditTeamMember.CausesValidation = false;
			this._buttonEditTeamMember.Enabled = false;
			this._buttonEditTeamMember.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this._buttonEditTeamMember.Image = EvmeVio.GUI.Controls.Properties.Resources.pencil;
			this._buttonEditTeamMember.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonEditTeamMember.InvertBackground = false;
			this._buttonEditTeamMember.Location = new System.Drawing.Point(184, 4);
			this._buttonEditTeamMember.MouseOverImage = null;
			this._buttonEditTeamMember.Name = "_buttonEditTeamMember";
			this._buttonEditTeamMember.RenderBorder = true;
			this._buttonEditTeamMember.Rounded = true;
			this._buttonEditTeamMember.Size = new System.Drawing.Size(182, 32);
			this._buttonEditTeamMember.TabIndex = 31;
			this._buttonEditTeamMember.Text = "Teammitglied bearbeiten";
			this._buttonEditTeamMember.UseVisualStyleBackColor = true;
			this._buttonEditTeamMember.Click += new System.EventHandler(this._buttonEditTeamMember_Click);
			this._buttonDeleteTeamMember.Action = null;
			this._buttonDeleteTeamMember.ButtonFunction = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonFunction.Button;
			this._buttonDeleteTeamMember.ButtonStyle = EvmeVio.GUI.Controls.Common.ToolBar.ToolBarButton.ToolBarButtonStyle.Flat;
			this._buttonDeleteTeamMember.CausesValidation = false;
			this._buttonDeleteTeamMember.Enabled = false;
			this._buttonDeleteTeamMember.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this._buttonDeleteTeamMember.Image = EvmeVio.GUI.Controls.Properties.Resources.delete;
			this._buttonDeleteTeamMember.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonDeleteTeamMember.InvertBackground = false;
			this._buttonDeleteTeamMember.Location = new System.Drawing.Point(381, 4);
			this._buttonDeleteTeamMember.MouseOverImage = null;
			this._buttonDeleteTeamMember.Name = "_buttonDeleteTeamMember";
			this._buttonDeleteTeamMember.RenderBorder = true;
			this._buttonDeleteTeamMember.Rounded = true;
			this._buttonDeleteTeamMember.Size = new System.Drawing.Size(171, 32);
			this._buttonDeleteTeamMember.TabIndex = 32;
			this._buttonDeleteTeamMember.Text = "Teammitglied löschen";
			this._buttonDeleteTeamMember.UseVisualStyleBackColor = true;
			this._buttonDeleteTeamMember.Click += new System.EventHandler(this._buttonDeleteTeamMember_Click);
			this._bottomPanel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this._bottomPanel.Controls.Add(this._buttonOk);
			this._bottomPanel.Location = new System.Drawing.Point(-1, 394);
			this._bottomPanel.Name = "_bottomPanel";
			this._bottomPanel.Size = new System.Drawing.Size(811, 50);
			this._bottomPanel.TabIndex = 33;
			this._buttonOk.Image = EvmeVio.GUI.Controls.Properties.Resources.tick;
			this._buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._buttonOk.Location = new System.Drawing.Point(19, 9);
			this._buttonOk.Name = "_buttonOk";
			this._buttonOk.Size = new System.Drawing.Size(101, 31);
			this._buttonOk.TabIndex = 26;
			this._buttonOk.Text = "Ok";
			this._buttonOk.UseVisualStyleBackColor = true;
			this._buttonOk.Click += new System.EventHandler(this._buttonOk_Click);
			this._toolBar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this._toolBar.Controls.Add(this._buttonCreateTeamMember);
			this._toolBar.Controls.Add(this._buttonEditTeamMember);
			this._toolBar.Controls.Add(this._buttonDeleteTeamMember);
			this._toolBar.Location = new System.Drawing.Point(0, 40);
			this._toolBar.Name = "_toolBar";
			this._toolBar.Size = new System.Drawing.Size(810, 40);
			this._toolBar.TabIndex = 34;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			base.Controls.Add(this._toolBar);
			base.Controls.Add(this._bottomPanel);
			base.Controls.Add(this._teamMemberListView);
			base.Controls.Add(this._labelHeadline);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.Name = "TeamMemberSelectForm";
			base.Size = new System.Drawing.Size(809, 443);
			this._bottomPanel.ResumeLayout(false);
			this._toolBar.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
