/*
 * Provides the EasyTorque module's screen: a device-type caption chosen from Config, a radio group
 * for the person's training status and a traffic-light panel for device status. The host calls
 * Reset when a new record is selected, FillData to show stored data and CollectData to write the
 * radio choice back into the first ModuleData entry as an int. SetStatus may be called from any
 * thread and marshals onto the UI thread before swapping lamp images and texts. The focus methods
 * also switch the body view to the power overlay, and the export button builds CSV lines from the
 * module's stored measurements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces;
using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Application.Interfaces.EasyTorque.Measurement;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Localization;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using EvmeVio.Modules.EasyTorque.Properties;

namespace EvmeVio.Modules.EasyTorque.InterfaceModule
{
    public partial class ModuleUI : ModuleUIBase
    {
        #region Member
        /// <summary>
        /// Assigned only by the constructor that takes a Module; with the parameterless constructor
        /// it stays null, yet CollectData and the export handler dereference it.
        /// </summary>
        private readonly Module _module;
        #endregion

        /// <summary>
        /// Matches DoSetStatus so that it can be passed to Control.Invoke.
        /// </summary>
        private delegate void SetStatusDelegate(EvmeVio.Application.Interfaces.EasyTorque.Measurement.Measure.Status status, string statusText);

        #region Constructors
        /// <summary>
        /// Constructor of ModuleUI.
        /// </summary>
        public ModuleUI()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor of ModuleUI.
        /// </summary>
        public ModuleUI(Module module)
            : base()
        {
            InitializeComponent();
            _module = module;
            //Config für Gerätetyp und Gerätename
            if (Config.Instance.DeviceType == TonusDeviceTypeEnum.EasyTorque)
            {
                // When DeviceType is neither value, the caption keeps its designer text.
                labelDevieType.Text = Localization.Application.EasyTorque_DeviceNameEasyTorque;
            }
            else if (Config.Instance.DeviceType == TonusDeviceTypeEnum.EasyCheck)
            {
                labelDevieType.Text = Localization.Application.EasyTorque_DeviceNameEasyCheck;
            }
        }
        #endregion

        #region Events
        private void DoSetStatus(EvmeVio.Application.Interfaces.EasyTorque.Measurement.Measure.Status status, string statusText)
        {
            // Each known status shows one lamp in full colour and the other two pale; a status not
            // listed here leaves the lamps and texts as they were.
            switch (status)
            {
                case Measure.Status.Online:
                    _pbRed.Image = Properties.Resources.ampel_rot_blass;
                    _pbYellow.Image = Properties.Resources.ampel_gelb_blass;
                    _pbGreen.Image = Properties.Resources.ampel_gruen;
                    _labelStatus.Text = "Ok";
                    _labelError.Text = "";
                    break;
                case Measure.Status.NoPower:
                    _pbRed.Image = Properties.Resources.ampel_rot_blass;
                    _pbYellow.Image = Properties.Resources.ampel_gelb;
                    _pbGreen.Image = Properties.Resources.ampel_gruen_blass;
                    _labelStatus.Text = "Keine Stromversorgung!";
                    _labelError.Text = "Bitte überprüfen Sie die Stromversorgung des Gerätes!";
                    break;
                case Measure.Status.Offline:
                    _pbRed.Image = Properties.Resources.ampel_rot;
                    _pbYellow.Image = Properties.Resources.ampel_gelb_blass;
                    _pbGreen.Image = Properties.Resources.ampel_gruen_blass;
                    _labelStatus.Text = "Keine Verbindung zum Gerät!!!";
                    _labelError.Text = "Bitte überprüfen Sie die Steckverbindung zum Gerät und starten Sie evmevio ggf. neu!";
                    break;
            }
        }

        public void SetStatus(EvmeVio.Application.Interfaces.EasyTorque.Measurement.Measure.Status status, string statusText)
        {
            // InvokeRequired is true when the caller is not on the thread that created the
            // control. Invoke then runs DoSetStatus on that thread and blocks until it returns,
            // since controls may only be touched from their own thread.
            if (InvokeRequired)
            {
                Invoke(new SetStatusDelegate(DoSetStatus), new object[] { status, statusText });
            }
            else
            {
                DoSetStatus(status, statusText);
            }
        }

        /// <summary>
        /// OnLoad: Set colors and draw module.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Without an application instance, the designer's white backgrounds and default text
            // colours remain.
            if (EvmeVioApplication.Instance != null)
            {
                // The chained assignment gives both group boxes the same colour.
                _groupData.BackColor =
                _groupStatus.BackColor = GUITools.GetColor(EvmeVioColors.Background);

                _groupData.ForeColor =
                _groupStatus.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

                _groupData.ForeColor =
                _groupStatus.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }

            base.OnLoad(e);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Called on every Reset, so visibility follows interface availability at the time a record
        /// is selected.
        /// </summary>
        private void InitInterface()
        {
            // The status traffic light is only shown when the "EasyTorque" interface is available;
            // this needs EvmeVioApplication.Instance to be set.
            _groupStatus.Visible = EvmeVioApplication.Instance.Interfaces.IsInterfaceAvailable("EasyTorque");
        }
        #endregion

        #region Properties
        /// <summary>
        /// Zustand des Trainingsstatus der Person
        /// </summary>
        public TonusWorkoutStatus WorkoutStatus
        {
            get
            {
                // Checked in order; when no button is checked, for example after FillData matched
                // none, the result is Untrained.
                if (_tbKrafttrainiert.Checked)
                {
                    return TonusWorkoutStatus.PowerTrained;
                }
                else if (_rbAusdauertrainiert.Checked)
                {
                    return TonusWorkoutStatus.EnduranceTrained;
                }
                else
                {
                    return TonusWorkoutStatus.Untrained;
                }
            }
        }
        #endregion

        #region Base Overrides
        /// <summary>
        /// Neuer Pass wird ausgewählt.
        /// </summary>
        /// <returns></returns>
        public override bool Reset(string id, ModuleInfo info)
        {
            // The three buttons share _groupData, so checking Untrained unchecks the other two
            // before the base reset runs.
            _rbUntrainiert.Checked = true;
            InitInterface();
            return base.Reset(id, info);
        }

        /// <summary>
        /// Sammelt alle aktuellen Daten ein.
        /// </summary>
        /// <returns></returns>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            // Only the first dataset and its first entry are used. An empty entry list first gets
            // a fresh object from the module, so the status always has a place to go.
            if (datasets != null && datasets.Count > 0)
            {
                ModuleDataSet set = datasets[0];
                if (set.DataSet.Count == 0)
                {
                    set.DataSet.Add(_module.CreateDataObject());
                }
                // The as-cast yields null for any other type, and the next line would then throw
                // NullReferenceException.
                ModuleData data = set.DataSet[0] as ModuleData;
                data.Trainingstatus = (int)this.WorkoutStatus;
            }
            return base.CollectData(datasets);
        }

        /// <summary>
        /// Zeigt Daten im GUI an.
        /// </summary>
        /// <returns></returns>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                ModuleDataSet set = datasets[0];
                if (set.DataSet != null && set.DataSet.Count > 0)
                {
                    ModuleData data = set.DataSet[0] as ModuleData;
                    if (data != null)
                    {
                        // Each button is set from its own comparison, so a stored value matching
                        // none of the three leaves all of them unchecked.
                        _tbKrafttrainiert.Checked = (data.Trainingstatus == (int)TonusWorkoutStatus.PowerTrained);
                        _rbAusdauertrainiert.Checked = (data.Trainingstatus == (int)TonusWorkoutStatus.EnduranceTrained);
                        _rbUntrainiert.Checked = (data.Trainingstatus == (int)TonusWorkoutStatus.Untrained);
                    }
                }
            }
            return base.FillData(datasets);
        }

        public override bool FocusFirstElement()
        {
            // The overlay is switched only when both the summary controller and the body view
            // controller exist; focusing proceeds either way.
            if (EvmeVioUI.Instance.SummaryController != null && BodyViewController.Instance != null)
                BodyViewController.Instance.SetBodyViewType(BodyViewData.OverlayType.Power);

            // Returns Control.Focus rather than the base FocusFirstElement, unlike
            // FocusCurrentElement below.
            return base.Focus();
        }

        public override bool FocusCurrentElement()
        {
            if (EvmeVioUI.Instance.SummaryController != null && BodyViewController.Instance != null)
                BodyViewController.Instance.SetBodyViewType(BodyViewData.OverlayType.Power);

            return base.FocusCurrentElement();
        }
        #endregion

        private void buttonExport_Click(object sender, EventArgs e)
        {
            string csv = "";
            // Appends one CSV line per stored record into the local string. Each line is built
            // from the current customer and check from ModuleBroker and the record's own module
            // id.
            foreach (MeasurementRecord record in _module.StoredMeasurements)
            {
                csv += TonusCSVWriter.Instance.CreateCSVLine(record, ModuleBroker.Instance.CurrentCustomer, ModuleBroker.Instance.CurrentCheck, record.ModuleId);
            }
        }
    }
}
