/*
 * A WinForms user control that lets the user pick one of four training levels, 0 to 3, through
 * button-styled radio buttons inside a group box. All four radios' CheckedChanged events go to one
 * handler. It recolors the buttons, sets SelectedLevel from whichever radio is checked and raises
 * LevelChanged. ParamSet links the control to a TrainingslevelParamSet: reading it copies
 * SelectedLevel into the held instance, and writing it checks the matching radio, which runs the
 * same handler. Localized captions are applied right after InitializeComponent and replace the
 * designer texts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application.Workout.Params;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Params
{
    public class Trainingslevel : UserControl
    {
        #region Events

        public event EventHandler LevelChanged;
        
        #endregion

        #region Private member

        private IContainer components;
        private FilledGroupBox _group;
        private RadioButton _radio3;
        private RadioButton _radio2;
        private RadioButton _radio1;
        private RadioButton _radio0;
        private TrainingslevelParamSet _paramSet = new TrainingslevelParamSet();

        #endregion

        #region MessageHandler

        protected override void OnLoad(EventArgs e)
        {
            // GUITools is only called at runtime, not while the form designer hosts the control.
            if (!DesignMode)
            {
                _group.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            }

            // Colors the buttons on load so the radio that starts checked, _radio0 by default, is
            // already highlighted before any click.
            ProcessButtonColors();

            base.OnLoad(e);
        }

        #endregion

        #region Konstruktoren

        public Trainingslevel()
        {
            InitializeComponent();
            Init();
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Starts at 0, matching _radio0 being checked in InitializeComponent before its handler is
        /// attached. It changes only in the CheckedChanged handler.
        /// </summary>
        public int SelectedLevel { get; private set; }

        public bool Editable 
        {
            // Reads only _radio0, which works because the setter always enables or disables all
            // four together.
            get { return _radio0.Enabled; }
            set
            {
                _radio0.Enabled = _radio1.Enabled = _radio2.Enabled = _radio3.Enabled = value;
            }
        }

        public TrainingslevelParamSet ParamSet
        {
            get
            {
                // Writes the current selection into the held instance before returning it, so
                // callers always see the live level.
                _paramSet.Trainingslevel = SelectedLevel;
                return _paramSet;
            }

            set
            {
                // A null value falls back to a new parameter set.
                _paramSet = value ?? (new TrainingslevelParamSet());
                // A level outside 0 to 3 matches no case and leaves the radios and SelectedLevel
                // unchanged. The stored level is overwritten with SelectedLevel on the next read.
                // Checking a radio raises CheckedChanged, so this setter can raise LevelChanged.
                switch(_paramSet.Trainingslevel)
                {
                    case 0:
                        _radio0.Checked = true;
                        break;
                    case 1:
                        _radio1.Checked = true;
                        break;                        
                    case 2:
                        _radio2.Checked = true;
                        break;                        
                    case 3:
                        _radio3.Checked = true;
                        break;                        
                }
            }
        }

        #endregion

        #region Private Methoden

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Trainingslevel));
            this._group = new FilledGroupBox();
            this._radio2 = new System.Windows.Forms.RadioButton();
            this._radio1 = new System.Windows.Forms.RadioButton();
            this._radio0 = new System.Windows.Forms.RadioButton();
            this._radio3 = new System.Windows.Forms.RadioButton();
            this._group.SuspendLayout();
            this.SuspendLayout();
            this._group.Controls.Add(this._radio2);
            this._group.Controls.Add(this._radio1);
            this._group.Controls.Add(this._radio0);
            this._group.Controls.Add(this._radio3);
            this._group.Dock = System.Windows.Forms.DockStyle.Fill;
            this._group.FillWidth = -1;
            this._group.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._group.GroupBackColor = System.Drawing.Color.White;
            this._group.GroupBackColorLight = System.Drawing.Color.White;
            this._group.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._group.Location = new System.Drawing.Point(0, 0);
            this._group.Name = "_group";
            this._group.Size = new System.Drawing.Size(604, 89);
            this._group.TabIndex = 1;
            this._group.TabStop = false;
            this._group.Text = "Trainingslevel";
            this._radio2.Appearance = System.Windows.Forms.Appearance.Button;
            this._radio2.Cursor = System.Windows.Forms.Cursors.Hand;
            this._radio2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radio2.Image = ((System.Drawing.Image)(resources.GetObject("_radio2.Image")));
            this._radio2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._radio2.Location = new System.Drawing.Point(306, 24);
            this._radio2.Name = "_radio2";
            this._radio2.Size = new System.Drawing.Size(100, 60);
            this._radio2.TabIndex = 2;
            this._radio2.Text = "Fortgeschritten";
            this._radio2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._radio2.UseVisualStyleBackColor = true;
            this._radio2.CheckedChanged += new System.EventHandler(Radio0CheckedChanged);
            this._radio1.Appearance = System.Windows.Forms.Appearance.Button;
            this._radio1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._radio1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radio1.Image = ((System.Drawing.Image)(resources.GetObject("_radio1.Image")));
            this._radio1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._radio1.Location = new System.Drawing.Point(200, 24);
            this._radio1.Name = "_radio1";
            this._radio1.Size = new System.Drawing.Size(100, 60);
            this._radio1.TabIndex = 1;
            this._radio1.Text = "fortgeschrittener Anfänger";
            this._radio1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._radio1.UseVisualStyleBackColor = true;
            this._radio1.CheckedChanged += new System.EventHandler(Radio0CheckedChanged);
            this._radio0.Appearance = System.Windows.Forms.Appearance.Button;
            this._radio0.Checked = true;
            this._radio0.Cursor = System.Windows.Forms.Cursors.Hand;
            this._radio0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radio0.Image = ((System.Drawing.Image)(resources.GetObject("_radio0.Image")));
            this._radio0.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._radio0.Location = new System.Drawing.Point(94, 24);
            this._radio0.Name = "_radio0";
            this._radio0.Size = new System.Drawing.Size(100, 60);
            this._radio0.TabIndex = 0;
            this._radio0.TabStop = true;
            this._radio0.Text = "Anfänger";
            this._radio0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._radio0.UseVisualStyleBackColor = true;
            this._radio0.CheckedChanged += new System.EventHandler(Radio0CheckedChanged);
            this._radio3.Appearance = System.Windows.Forms.Appearance.Button;
            this._radio3.Cursor = System.Windows.Forms.Cursors.Hand;
            this._radio3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._radio3.Image = ((System.Drawing.Image)(resources.GetObject("_radio3.Image")));
            this._radio3.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._radio3.Location = new System.Drawing.Point(412, 24);
            this._radio3.Name = "_radio3";
            this._radio3.Size = new System.Drawing.Size(100, 60);
            this._radio3.TabIndex = 3;
            this._radio3.TabStop = true;
            this._radio3.Text = "Profi";
            this._radio3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._radio3.UseVisualStyleBackColor = true;
            this._radio3.CheckedChanged += new System.EventHandler(Radio0CheckedChanged);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._group);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Trainingslevel";
            this.Size = new System.Drawing.Size(604, 89);
            this._group.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Private Methods

        private void Init()
        {
            _group.Text = Localization.Application.TrainLevels_Headline;
            _radio2.Text = Localization.Application.TrainLevels_Advanced;
            _radio1.Text = Localization.Application.TrainLevels_AdvancedBeginner;
            _radio0.Text = Localization.Application.TrainLevels_Beginner;
            _radio3.Text = Localization.Application.TrainLevels_Professional;
        }

        /// <summary>
        /// Both the radio being unchecked and the one being checked can raise CheckedChanged, so
        /// LevelChanged may fire more than once for a single switch. The chain below always reads
        /// the current checked state, not the sender.
        /// </summary>
        private void Radio0CheckedChanged(object sender, EventArgs e)
        {
            ProcessButtonColors();

            if (_radio0.Checked)
            {
                SelectedLevel = 0;
            }

            if (_radio1.Checked)
            {
                SelectedLevel = 1;
            }

            if (_radio2.Checked)
            {
                SelectedLevel = 2;
            }

            if (_radio3.Checked)
            {
                SelectedLevel = 3;
            }

            if (LevelChanged != null)
            {
                LevelChanged(this, new EventArgs());
            }
        }

        private void ProcessButtonColors()
        {
            // Only RadioButton children are recolored. The checked button gets the CI color with
            // background-colored text, and the others get the lighter variant.
            foreach (Control control in _group.Controls)
            {
                var item = control as RadioButton;
                if (item != null)
                {
                    if(item.Checked)
                    {
                        item.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                        item.ForeColor = GUITools.GetColor(EvmeVioColors.Background);
                    }
                    else
                    {
                        item.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
                        item.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                    }
                }
            }
        }

        #endregion
    }
}
