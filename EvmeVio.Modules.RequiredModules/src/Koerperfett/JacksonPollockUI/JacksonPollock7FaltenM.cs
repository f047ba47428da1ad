/*
 * Provides the seven-site skinfold entry control: seven MeasuringPoint rows, column labels for up
 * to three folds per site, and a help panel. On load it swaps the fixed label texts for localized
 * strings and then focuses the first site. ValueSum adds the seven per-site averages. Unit, the
 * NamePoint properties and HelpId pass straight through to the child controls.
 */
#region
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
#endregion

namespace EvmeVio.Modules.RequiredModules.Koerperfett.JacksonPollockUI
{
    public partial class JacksonPollock7FaltenM : UserControl
    {
        protected override void OnLoad(EventArgs e)
        {
            // Without an application instance, the texts set in InitializeComponent stay in place.
            if (EvmeVioApplication.Instance != null)
            {
                _labelFalte1.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Falte", "1. ");
                _labelFalte2.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Falte", "2. ");
                _labelFalte3.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Falte", "3. ");
                _groupMesspunkte.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Titel.Messpunkte");
                _groupDescription.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Titel.Hilfe");
            }

            _point1.Focus();
        }

        public JacksonPollock7FaltenM()
        {
            // This must run first, because every property below reads the child controls it
            // creates.
            InitializeComponent();
        }

        public double ValueSum
        {
            // An empty site contributes 0, so skipping a site lowers the sum. Example: averages
            // 10, 12, 8, 15, 20, 11 and 14 give 90.
            get { return _point1.Average + _point2.Average + _point3.Average + _point4.Average + _point5.Average + _point6.Average + _point7.Average; }
        }

        public string Unit
        {
            // The getter reads only the first row, while the setter keeps all seven in step.
            get { return _point1.Unit; }
            set
            {
                _point1.Unit = _point2.Unit = _point3.Unit = _point4.Unit = _point5.Unit = _point6.Unit = _point7.Unit = value;
            }
        }

        public string NamePoint1
        {
            get { return _point1.MeasuringPointName; }
            set { _point1.MeasuringPointName = value; }
        }
        public string NamePoint2
        {
            get { return _point2.MeasuringPointName; }
            set { _point2.MeasuringPointName = value; }
        }
        public string NamePoint3
        {
            get { return _point3.MeasuringPointName; }
            set { _point3.MeasuringPointName = value; }
        }
        public string NamePoint4
        {
            get { return _point4.MeasuringPointName; }
            set { _point4.MeasuringPointName = value; }
        }
        public string NamePoint5
        {
            get { return _point5.MeasuringPointName; }
            set { _point5.MeasuringPointName = value; }
        }
        public string NamePoint6
        {
            get { return _point6.MeasuringPointName; }
            set { _point6.MeasuringPointName = value; }
        }
        public string NamePoint7
        {
            get { return _point7.MeasuringPointName; }
            set { _point7.MeasuringPointName = value; }
        }

        public string HelpId
        {
            set
            {
                // A null id is ignored, and the help already shown stays.
                if (null != value)
                {
                    _panelHelp.ShowHelp(value);
                }
            }
            get { return _panelHelp.HelpId; }
        }
    }
}
