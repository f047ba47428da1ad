/*
 * Offers four workout-plan choices as toolbar buttons: edit the current plan, or create an empty
 * plan, one from a template, or one from the current training. Each button's click handler raises
 * its own event with this control as sender and EventArgs.Empty, and does nothing else, so the
 * host decides what each choice does. The layout is fixed at 241×255.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Style.Controls.Toolbar;

namespace EvmeVio.GUI.Controls.Customer
{
	public class StartWorkoutTypeSelector : UserControl
	{
		public StartWorkoutTypeSelector()
		{
			InitializeComponent();
		}

		#region Components

		public event EventHandler EditCurrentWorkoutSelected;

		public event EventHandler NewWorkoutSelected;

		public event EventHandler NewFromTemplatedSelected;

		public event EventHandler NewFromCurrentSelected;

		private void _buttonEdit_Click(object sender, EventArgs e)
		{
			// With no subscribers the click is ignored, because the event field is null.
			if (EditCurrentWorkoutSelected != null)
			{
				EditCurrentWorkoutSelected(this, EventArgs.Empty);
			}
		}

		private void _buttonCreateFromCurrent_Click(object sender, EventArgs e)
		{
			if (NewFromCurrentSelected != null)
			{
				NewFromCurrentSelected(this, EventArgs.Empty);
			}
		}

		private void _buttonCreateFromTemplate_Click(object sender, EventArgs e)
		{
			if (NewFromTemplatedSelected != null)
			{
				NewFromTemplatedSelected(this, EventArgs.Empty);
			}
		}

		private void _buttonNewWorkout_Click(object sender, EventArgs e)
		{
			if (NewWorkoutSelected != null)
			{
				NewWorkoutSelected(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Dispose Members

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Layout

		private System.ComponentModel.IContainer components;
		private Panel _borderPanel;
		/// <summary>
		/// A clickable headline placed between the edit button and the three creation buttons.
		/// </summary>
		private ContentGroupBox contentGroupBox1;
		private EvmeVioToolbarButton _buttonCreateFromCurrent;
		private EvmeVioToolbarButton _buttonCreateFromTemplate;
		private EvmeVioToolbarButton _buttonNewWorkout;
		private EvmeVioToolbarButton _buttonEdit;
		private EvmeVioToolBar evmeVioToolBar1;
		private Panel _topPanel;

		private void InitializeComponent()
		{
			this._borderPanel = new Panel();
			this.evmeVioToolBar1 = new EvmeVioToolBar();
			this._buttonEdit = new EvmeVioToolbarButton();
			this._buttonNewWorkout = new EvmeVioToolbarButton();
			this._buttonCreateFromTemplate = new EvmeVioToolbarButton();
			this._buttonCreateFromCurrent = new EvmeVioToolbarButton();
			this.contentGroupBox1 = new ContentGroupBox();
			this._topPanel = new Panel();
			this._borderPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _borderPanel
			// 
			this._borderPanel.BorderStyle = BorderStyle.FixedSingle;
			this._borderPanel.Controls.Add(this._topPanel);
			this._borderPanel.Controls.Add(this.contentGroupBox1);
			this._borderPanel.Controls.Add(this._buttonCreateFromCurrent);
			this._borderPanel.Controls.Add(this._buttonCreateFromTemplate);
			this._borderPanel.Controls.Add(this._buttonNewWorkout);
			this._borderPanel.Controls.Add(this._buttonEdit);
			this._borderPanel.Controls.Add(this.evmeVioToolBar1);
			this._borderPanel.Dock = DockStyle.Fill;
			this._borderPanel.Location = new Point(0, 0);
			this._borderPanel.Name = "_borderPanel";
			this._borderPanel.Size = new Size(241, 255);
			this._borderPanel.TabIndex = 0;
			// 
			// evmeVioToolBar1
			// 
			this.evmeVioToolBar1.DrawBackground = true;
			this.evmeVioToolBar1.DrawBottomLine = false;
			this.evmeVioToolBar1.Location = new Point(0, 0);
			this.evmeVioToolBar1.Name = "evmeVioToolBar1";
			this.evmeVioToolBar1.Size = new Size(430, 80);
			this.evmeVioToolBar1.TabIndex = 29;
			// 
			// _buttonEdit
			// 
			this._buttonEdit.ButtonStyle = EvmeVioButtonStyle.Default;
			this._buttonEdit.ImageId = "icon_edit";
			this._buttonEdit.IsSelected = false;
			this._buttonEdit.Location = new Point(10, 20);
			this._buttonEdit.Name = "_buttonEdit";
			this._buttonEdit.Size = new Size(220, 40);
			this._buttonEdit.TabIndex = 30;
			this._buttonEdit.Text = "Bearbeiten";
			this._buttonEdit.UseVisualStyleBackColor = true;
			this._buttonEdit.Click += new EventHandler(this._buttonEdit_Click);
			// 
			// _buttonNewWorkout
			// 
			this._buttonNewWorkout.ButtonStyle = EvmeVioButtonStyle.Default;
			this._buttonNewWorkout.ImageId = null;
			this._buttonNewWorkout.IsSelected = false;
			this._buttonNewWorkout.Location = new Point(10, 100);
			this._buttonNewWorkout.Name = "_buttonNewWorkout";
			this._buttonNewWorkout.Size = new Size(220, 40);
			this._buttonNewWorkout.TabIndex = 31;
			this._buttonNewWorkout.Text = "Leerer Trainingsplan";
			this._buttonNewWorkout.UseVisualStyleBackColor = true;
			this._buttonNewWorkout.Click += new EventHandler(this._buttonNewWorkout_Click);
			// 
			// _buttonCreateFromTemplate
			// 
			this._buttonCreateFromTemplate.ButtonStyle = EvmeVioButtonStyle.Default;
			this._buttonCreateFromTemplate.ImageId = null;
			this._buttonCreateFromTemplate.IsSelected = false;
			this._buttonCreateFromTemplate.Location = new Point(10, 150);
			this._buttonCreateFromTemplate.Name = "_buttonCreateFromTemplate";
			this._buttonCreateFromTemplate.Size = new Size(220, 40);
			this._buttonCreateFromTemplate.TabIndex = 32;
			this._buttonCreateFromTemplate.Text = "Neu aus Vorlage";
			this._buttonCreateFromTemplate.UseVisualStyleBackColor = true;
			this._buttonCreateFromTemplate.Click += new EventHandler(this._buttonCreateFromTemplate_Click);
			// 
			// _buttonCreateFromCurrent
			// 
			this._buttonCreateFromCurrent.ButtonStyle = EvmeVioButtonStyle.Default;
			this._buttonCreateFromCurrent.ImageId = null;
			this._buttonCreateFromCurrent.IsSelected = false;
			this._buttonCreateFromCurrent.Location = new Point(10, 200);
			this._buttonCreateFromCurrent.Name = "_buttonCreateFromCurrent";
			this._buttonCreateFromCurrent.Size = new Size(220, 40);
			this._buttonCreateFromCurrent.TabIndex = 33;
			this._buttonCreateFromCurrent.Text = "Neu aus aktuellem Training";
			this._buttonCreateFromCurrent.UseVisualStyleBackColor = true;
			this._buttonCreateFromCurrent.Click += new EventHandler(this._buttonCreateFromCurrent_Click);
			// 
			// contentGroupBox1
			// 
			this.contentGroupBox1.Clickable = true;
			this.contentGroupBox1.DrawLine = true;
			this.contentGroupBox1.HeadlineFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.contentGroupBox1.Location = new Point(10, 70);
			this.contentGroupBox1.Name = "contentGroupBox1";
			this.contentGroupBox1.Size = new Size(220, 20);
			this.contentGroupBox1.TabIndex = 34;
			this.contentGroupBox1.TabStop = false;
			this.contentGroupBox1.Text = "Neuer Trainingsplan";
			// 
			// _topPanel
			// 
			this._topPanel.Dock = DockStyle.Top;
			this._topPanel.Location = new Point(0, 0);
			this._topPanel.Name = "_topPanel";
			this._topPanel.Size = new Size(239, 10);
			this._topPanel.TabIndex = 42;
			// 
			// StartWorkoutTypeSelector
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			this.Controls.Add(this._borderPanel);
			this.Font = new Font("Tahoma", 8.25F);
			this.Name = "StartWorkoutTypeSelector";
			this.Size = new Size(241, 255);
			this._borderPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
