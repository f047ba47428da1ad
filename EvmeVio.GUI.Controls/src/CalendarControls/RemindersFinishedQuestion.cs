/*
 * Builds a 350 by 250 user control with a tasks label at the top, a question headline below it and
 * a stretching panel beneath, all laid out by InitializeComponent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Reminder;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class RemindersFinishedQuestion : UserControl
    {
        private IContainer components;
        private Label _labelHeadline;
        private Panel panel1;
        private Label _labelTasks;

        public RemindersFinishedQuestion()
        {
            InitializeComponent();
        }

        public RemindersFinishedQuestion(IEnumerable<IJournaledReminderItem> reminderItems)
        {
            InitializeComponent();
        }

        private IEnumerable<IJournaledReminderItem> ReminderItems { get; set;  }

        private void CreateReminderItemsRadioButtonList()
        {
            // Creates one RadioButton per reminder item, labelled with its ItemName; ReminderItems
            // must be non-null first, since enumerating null throws.
            foreach (var reminderItem in ReminderItems)
            {
                var item = new RadioButton() { Text = reminderItem.ItemName };
            }
        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _labelHeadline = new Label();
            panel1 = new Panel();
            _labelTasks = new Label();
            SuspendLayout();
            // 
            // _labelHeadline
            // 
            _labelHeadline.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            _labelHeadline.Font = new Font("Tahoma", 8.25F);
            _labelHeadline.Location = new Point(10, 40);
            _labelHeadline.Name = "_labelHeadline";
            _labelHeadline.Size = new Size(326, 20);
            _labelHeadline.TabIndex = 0;
            _labelHeadline.Text = "Wurde eine der folgenden Aufgaben damit abgearbeitet?";
            // 
            // panel1
            // 
            panel1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            panel1.Location = new Point(10, 60);
            panel1.Name = "panel1";
            panel1.Size = new Size(326, 180);
            panel1.TabIndex = 1;
            // 
            // _labelTasks
            // 
            _labelTasks.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            _labelTasks.Font = new Font("Microsoft Sans Serif", 12F);
            _labelTasks.Location = new Point(10, 10);
            _labelTasks.Name = "_labelTasks";
            _labelTasks.Size = new Size(330, 20);
            _labelTasks.TabIndex = 2;
            _labelTasks.Text = "Aufgaben: {Teilnehmer}";
            // 
            // RemindersFinishedQuestion
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_labelTasks);
            Controls.Add(panel1);
            Controls.Add(_labelHeadline);
            Name = "RemindersFinishedQuestion";
            Size = new Size(350, 250);
            ResumeLayout(false);
        }

        #endregion
    }
}
