/*
 * Shows one measurement as a row: its name in a label, its value in a read-only text box, and a
 * checkbox that decides whether it is submitted. The properties read and write the child controls
 * directly, so the panel keeps no state of its own. Ticking or unticking the box raises
 * SubmitCheckedChanged with the panel as sender.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    public partial class DataPanel : UserControl
    {
        public DataPanel()
        {
            InitializeComponent();
        }

        public DataPanel(string name, string value)
        {
            InitializeComponent();
            MeasurementName = name;
            MeasurementValue = value;
            // The box starts checked, so a panel built from a name and value is marked for
            // submission until the user unticks it.
            _cbSubmit.Checked = true;
        }

        public string MeasurementName
        {
            get
            {
                return _labelName.Text;
            }
            set
            {
                _labelName.Text = value;
            }
        }

        public string MeasurementValue
        {
            get
            {
                return _tbValue.Text;
            }
            set
            {
                _tbValue.Text = value;
            }
        }

        public bool DoSubmit
        {
            get
            {
                return _cbSubmit.Checked;
            }
        }

        public event EventHandler SubmitCheckedChanged;

        /// <summary>
        /// Passes this panel rather than the checkbox as sender, so a listener handling many rows
        /// can read MeasurementName and DoSubmit from it.
        /// </summary>
        private void CbSubmitCheckedChanged(object sender, EventArgs e)
        {
            if (SubmitCheckedChanged != null)
            {
                SubmitCheckedChanged(this, new EventArgs());
            }
        }
    }
}
