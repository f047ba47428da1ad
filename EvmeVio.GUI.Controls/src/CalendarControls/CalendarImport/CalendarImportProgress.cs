/*
 * Shows import progress in a popup: a headline naming the import file, a progress bar from 0 to
 * 100 and a line describing the current item. ReceiveStatus is the callback handed to the import
 * service, and it moves itself onto the UI thread before touching any control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.CalendarControls.CalendarImport
{
    public class CalendarImportProgress : UserControl
    {
        private IContainer components;
        private ProgressBar _progressBar;
        private Label _labelImportProgressTitle;
        private Label _labelCurrentItemInfo;

        public CalendarImportProgress()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// ImportFilename is set before Init because Init formats it into the headline. The
        /// parameterless constructor leaves it null, which String.Format renders as empty.
        /// </summary>
        public CalendarImportProgress(string importFile)
        {
            InitializeComponent();
            this.ImportFilename = importFile;
            Init();
        }

        public string ImportFilename { get; private set; }

        private void Init()
        {
            _progressBar.ForeColor = EvmeVioStyle.MainProductColor;
            ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            BackColor = EvmeVioStyle.Background;

            _labelImportProgressTitle.Text = String.Format(Localization.Application.CalendarImportProgress_Headline, ImportFilename);
            _labelCurrentItemInfo.Text = Localization.Application.CalendarImportProgress_InitialStatusText;
            _progressBar.Maximum = 100;
            _progressBar.Minimum = 0;
        }

        /// <summary>
        /// On a thread other than the control's, it calls itself again through the synchronous
        /// Invoke and returns, so controls change only on the UI thread. The cast truncates, e.g.
        /// 42.9 shows as 42. Values outside 0 to 100, such as -1 or 100.5, leave the bar unchanged,
        /// since ProgressBar.Value throws outside Minimum and Maximum.
        /// </summary>
        public void ReceiveStatus(float percentComplete, string currentItemInfo)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<float, string>(ReceiveStatus), percentComplete, currentItemInfo);
                return;
            }

            _labelCurrentItemInfo.Text = String.Format(Localization.Application.CalendarImportProgress_CurrentItemInfo, currentItemInfo);

            // Überprüfung, ob Prozent-Wert in Spannweite ist
            if (percentComplete >= 0 && percentComplete <= 100)
            {
                _progressBar.Value = (int)percentComplete;
            }
            else // Progress-Bar einfrieren lassen
            {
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

        private void InitializeComponent()
        {
            this._progressBar = new ProgressBar();
            this._labelImportProgressTitle = new Label();
            this._labelCurrentItemInfo = new Label();
            this.SuspendLayout();
            // 
            // _progressBar
            // 
            this._progressBar.Location = new Point(13, 29);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new Size(506, 23);
            this._progressBar.TabIndex = 0;
            // 
            // _labelImportProgressTitle
            // 
            this._labelImportProgressTitle.Location = new Point(14, 8);
            this._labelImportProgressTitle.Name = "_labelImportProgressTitle";
            this._labelImportProgressTitle.Size = new Size(505, 18);
            this._labelImportProgressTitle.TabIndex = 4;
            this._labelImportProgressTitle.Text = "Importiere iCal-Datei...";
            // 
            // _labelCurrentItemInfo
            // 
            this._labelCurrentItemInfo.Location = new Point(15, 58);
            this._labelCurrentItemInfo.Name = "_labelCurrentItemInfo";
            this._labelCurrentItemInfo.Size = new Size(504, 18);
            this._labelCurrentItemInfo.TabIndex = 5;
            // 
            // CalendarImportProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this._labelCurrentItemInfo);
            this.Controls.Add(this._labelImportProgressTitle);
            this.Controls.Add(this._progressBar);
            this.Name = "CalendarImportProgress";
            this.Size = new Size(532, 81);
            this.ResumeLayout(false);
        }
    }
}
