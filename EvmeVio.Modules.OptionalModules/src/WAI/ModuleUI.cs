/*
 * Shows the work ability index for the current customer as seven dimension scores, a total out of
 * 49 and a coloured scale. Questionnaire answers arrive through the broker handler SetPoints,
 * which writes each answer into the module's data objects. It then has WAICalculator recompute the
 * dimension scores and passes each object to RefreshPoints. RefreshPoints hands it to
 * DoRefreshPoints, which sums the scores, stores the object in the temp store, and updates the
 * total box, the scale and the summary. FillData loads the first saved object into the boxes,
 * CollectData parses the boxes back into it, Reset clears them, and PrepareData rebuilds the
 * summary for the report. Throughout, -1 marks a missing value, and every control is touched only
 * on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Modules.OptionalModules.Properties;
using EvmeVio.Modules.RequiredModules.Risikofaktoren;

namespace EvmeVio.Modules.OptionalModules.WAI
{
    /// <summary>
    /// Screen for the work ability index. Dimension scores use -1 for "missing"; a missing score
    /// shows an empty box with a cross, a present one shows its number with a tick.
    /// </summary>
    public class ModuleUI : ModuleUIBase
    {
        #region Variablen

        /// <summary>
        /// Signature used with Control.Invoke so that DoRefreshPoints can be re-entered on the UI
        /// thread with the same data object.
        /// </summary>
        private delegate void RefreshPointsDelegate(ModuleData data);

        /// <summary>
        /// Set only by the module constructor; with the parameterless constructor it stays null,
        /// and SetPoints then ignores every answer at its null check.
        /// </summary>
        private readonly Module _module;
        private IContainer components;
        private Label _labelBeschreibung;
        /// <summary>
        /// Holds a fixed cross icon beside the description text, matching the crosses shown next to
        /// missing dimensions; no method in this class changes it.
        /// </summary>
        private PictureBox _pbError;
        private PictureBox _pictureDimension7;
        private PictureBox _pictureDimension6;
        private PictureBox _pictureDimension5;
        private PictureBox _pictureDimension4;
        private PictureBox _pictureDimension3;
        private PictureBox _pictureDimension2;
        private PictureBox _pictureDimension1;
        private Label _labelDimension7;
        private Label _labelDimension6;
        private Label _labelDimension5;
        private Label _labelDimension4;
        private Label _labelDimension3;
        private Label _labelDimension2;
        private Label _labelDimension1;
        private OskTextBox _tbDimension7;
        private OskTextBox _tbDimension6;
        private OskTextBox _tbDimension5;
        private OskTextBox _tbDimension4;
        private OskTextBox _tbDimension3;
        private OskTextBox _tbDimension2;
        private OskTextBox _tbDimension1;
        /// <summary>
        /// Total points box. CollectModuleData reads it back into WAIPunkte, so a missing sum shown
        /// here as "0" is stored as 0, not -1.
        /// </summary>
        private OskTextBox _textPoints;
        private Label _labelMax;
        private Label _labelPunkte;
        private Label _labelText;
        /// <summary>
        /// Scale showing WAIIndex; it starts at -1, is set by FillData and DoRefreshPoints, and
        /// CollectModuleData copies its Value back into the data object.
        /// </summary>
        private ScaleControl _pictureScale;
        private Label labelDimension1Description;
        private Label labelDimension2Description;
        private Label labelDimension3Description;
        private Label labelDimension4Description;
        private Label labelDimension5Description;
        private FilledGroupBox groupDimension;
        private Label labelDimension7Description;
        private Label labelDimension6Description;
        private Label label3;
        private Label label2;
        private Label label1;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// The module is stored before InitializeComponent, but nothing in the control setup reads
        /// it.
        /// </summary>
        public ModuleUI(Module module)
        {
            _module = module;
            InitializeComponent();
        }

        /// <summary>
        /// Leaves _module null, so broker answers are ignored for an instance built this way.
        /// </summary>
        public ModuleUI()
        {
            InitializeComponent();
        }

        #endregion

        #region Sprache

        /// <summary>
        /// Localized texts are loaded only when the application instance exists. Otherwise the
        /// texts set in InitializeComponent stay in place.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (EvmeVioApplication.Instance != null)
            {
                _labelText.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Einleitung");
                _labelBeschreibung.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Beschreibung");
                _labelPunkte.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Punkte.Gesamt");
                groupDimension.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Dimensionen");
                _labelDimension1.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.1.Text");
                labelDimension1Description.Text =
                    GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.1.Description");
                _labelDimension2.Text =
                    GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.2.Text");
                labelDimension2Description.Text =
                    GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.2.Description");
                _labelDimension3.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.3.Text");
                labelDimension3Description.Text =
                    GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.3.Description");
                _labelDimension4.Text =
                    GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.4.Text");
                labelDimension4Description.Text =
                    GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.4.Description");
                _labelDimension5.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.5.Text");
                labelDimension5Description.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.5.Description");
                _labelDimension6.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.6.Text");
                labelDimension6Description.Text =
                    GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.6.Description");
                _labelDimension7.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.7.Text");
                labelDimension7Description.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Dimension.7.Description");
            }
            // The base load step runs after the texts are assigned, so anything it triggers
            // already sees the localized texts.
            base.OnLoad(e);
        }

        #endregion

        #region Broker

        /// <summary>
        /// Broker handler for questionnaire answers. It may be raised off the UI thread, so it
        /// re-enters itself on the UI thread before touching the module or any controls.
        /// </summary>
        internal void SetPoints(object sender, DataChangeEventArgs args)
        {
            // Returns before anything else while the dongle is being unplugged or the application
            // is not set up, because the user and module state may be going away.
            if (EvmeVioApplication.Instance == null || EvmeVioApplication.Instance.UserManager == null ||
                EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress)
                return;

            // InvokeSafe re-posts the whole call, so the application and dongle checks above run
            // again on the UI thread; the return keeps the body from also running on the calling
            // thread.
            if (InvokeRequired)
            {
                this.InvokeSafe(() => SetPoints(sender, args));
                return;
            }

            // A module that is not in use ignores answers, so no data object is created or changed
            // for it.
            if (_module == null || !_module.InUse)
                return;

            // Only risk factor arguments carry the Id and Value used below; any other change
            // notification is dropped here.
            RiscFactorEventArgs rfargs = args as RiscFactorEventArgs;

            if (rfargs == null)
                return;

            // This checks only that some customer is current; the data fetched below belongs to
            // rfargs.CustomerId.
            if (ModuleBroker.Instance.CurrentCustomer == null)
                return;

            // Only the eleven answer ids this screen scores are let through; other risk factor
            // answers would otherwise still cause a recalculation and rewrite the summary.
            if (!CheckDataBelonging(rfargs))
                return;

            // The data sets come from the controller for the customer named in the event.
            List<ModuleDataSet> datasets = _module.Controller.GetModuleData(rfargs.CustomerId);

            // A null result means there is nothing to update, so the screen is left unchanged.
            if (datasets == null)
                return;

            foreach (ModuleDataSet set in datasets)
            {
                // Only sets whose type is this module's ModuleData are touched; other modules'
                // sets in the list are skipped.
                if (set.DataSet != null && set.DataType == typeof(ModuleData))
                {
                    // An empty set gets a new data object first, so the very first answer for a
                    // customer is kept instead of being dropped.
                    if (set.DataSet.Count == 0)
                        set.DataSet.Add(_module.CreateDataObject());

                    // Each data object takes at most one field per call, since only the field that
                    // matches the id is set. Every object is then recalculated and redrawn, so
                    // with several objects the screen ends up showing the last one.
                    foreach (ModuleData data in set.DataSet)
                    {
                        // The ids are distinct, so at most one of these independent checks
                        // matches. For example, Id "krankenstand" with Value v sets only
                        // data.Krankenstand = v and leaves the other ten fields as they were.
                        if (rfargs.Id == "arbeitsanforderungenPhysisch")
                        {
                            data.ArbeitsanforderungenPhysisch = rfargs.Value;
                        }
                        if (rfargs.Id == "arbeitsanforderungenPsychisch")
                        {
                            data.ArbeitsanforderungenPsychisch = rfargs.Value;
                        }
                        if (rfargs.Id == "arbeitsfaehigkeitInZweiJahren")
                        {
                            data.ArbeitsfaehigkeitInZweiJahren = rfargs.Value;
                        }
                        if (rfargs.Id == "beeintraechtigungen")
                        {
                            data.Beeintraechtigung = rfargs.Value;
                        }
                        if (rfargs.Id == "einstufungDerArbeitsfaehigkeit")
                        {
                            data.EinstufungDerArbeitsfaehigkeit = rfargs.Value;
                        }
                        if (rfargs.Id == "krankenstand")
                        {
                            data.Krankenstand = rfargs.Value;
                        }
                        if (rfargs.Id == "krankheiten")
                        {
                            data.Krankheiten = rfargs.Value;
                        }
                        if (rfargs.Id == "psychischeLeistungsreservenAktivitaet")
                        {
                            data.PsychischeLeistungsreservenAktivitaet = rfargs.Value;
                        }
                        if (rfargs.Id == "psychischeLeistungsreservenFreude")
                        {
                            data.PsychischeLeistungsreservenFreude = rfargs.Value;
                        }
                        if (rfargs.Id == "psychischeLeistungsreservenZukunft")
                        {
                            data.PsychischeLeistungsreservenZukunft = rfargs.Value;
                        }
                        if (rfargs.Id == "taetigkeit")
                        {
                            // The id "taetigkeit" is stored in Taetigkeitstyp; the field name
                            // differs from the id.
                            data.Taetigkeitstyp = rfargs.Value;
                        }

                        // The dimension scores must be recalculated before the refresh, because
                        // the refresh reads them to build the sum and the scale value.
                        WAICalculator.CalculateDimensions(data);
                        // RefreshPoints also recomputes the total and scale and pushes them to the
                        // summary on every answer, not only on the first one.
                        RefreshPoints(data);
                    }
                }
            }
        }

        /// <summary>
        /// Keep this list the same as the id checks in SetPoints. An id that is accepted here but
        /// not assigned there still causes a recalculation without changing any data.
        /// </summary>
        private static bool CheckDataBelonging(RiscFactorEventArgs rfargs)
        {
            // String == compares ordinally and is case-sensitive, so "Krankenstand" with a capital
            // K returns false and the answer is ignored.
            if (rfargs.Id == "arbeitsanforderungenPhysisch")
            {
                return true;
            }
            if (rfargs.Id == "arbeitsanforderungenPsychisch")
            {
                return true;
            }
            if (rfargs.Id == "arbeitsfaehigkeitInZweiJahren")
            {
                return true;
            }
            if (rfargs.Id == "beeintraechtigungen")
            {
                return true;
            }
            if (rfargs.Id == "einstufungDerArbeitsfaehigkeit")
            {
                return true;
            }
            if (rfargs.Id == "krankenstand")
            {
                return true;
            }
            if (rfargs.Id == "krankheiten")
            {
                return true;
            }
            if (rfargs.Id == "psychischeLeistungsreservenAktivitaet")
            {
                return true;
            }
            if (rfargs.Id == "psychischeLeistungsreservenFreude")
            {
                return true;
            }
            if (rfargs.Id == "psychischeLeistungsreservenZukunft")
            {
                return true;
            }
            if (rfargs.Id == "taetigkeit")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Eingabe

        /// <summary>
        /// Clears all dimension boxes to missing and sets the total to "0". The scale value is left
        /// as it is.
        /// </summary>
        public override bool Reset(string id, ModuleInfo info)
        {
            // The fields are reset in an order unlike 1 to 7, but each call touches only its own
            // box and icon, so the order has no effect.
            _textPoints.Text = "0";
            ResetField(_tbDimension1, _pictureDimension1);
            ResetField(_tbDimension3, _pictureDimension3);
            ResetField(_tbDimension7, _pictureDimension7);
            ResetField(_tbDimension6, _pictureDimension6);
            ResetField(_tbDimension5, _pictureDimension5);
            ResetField(_tbDimension4, _pictureDimension4);
            ResetField(_tbDimension2, _pictureDimension2);

            // The base result is returned as the result of the reset.
            return base.Reset(id, info);
        }

        private void ResetField(TextBox textBox, PictureBox picture)
        {
            // Produces the same look as FillField with -1: an empty box and a cross.
            picture.Image = Resources.cross;
            textBox.Text = "";
        }

        /// <summary>
        /// -1 clears the box and shows a cross. Any other value, including 0, shows its number with
        /// a tick.
        /// </summary>
        private void FillField(TextBox textBox, PictureBox picture, int value)
        {
            // Example: value 0 gives text "0" with a tick, and value -1 gives an empty box with a
            // cross.
            textBox.Text = value == -1 ? "" : value.ToString();
            picture.Image = value == -1 ? Resources.cross : Resources.tick;
        }

        /// <summary>
        /// All seven boxes are overwritten, so missing values in data blank any score shown before;
        /// MergeFields is the variant that keeps them.
        /// </summary>
        private void FillFields(ModuleData data)
        {
            FillField(_tbDimension1, _pictureDimension1, data.Dimension1);
            FillField(_tbDimension2, _pictureDimension2, data.Dimension2);
            FillField(_tbDimension3, _pictureDimension3, data.Dimension3);
            FillField(_tbDimension4, _pictureDimension4, data.Dimension4);
            FillField(_tbDimension5, _pictureDimension5, data.Dimension5);
            FillField(_tbDimension6, _pictureDimension6, data.Dimension6);
            FillField(_tbDimension7, _pictureDimension7, data.Dimension7);
        }

        /// <summary>
        /// Writes the screen state into the first data object, creating it if the set is empty, and
        /// puts a copy in the temp store so later edits to the object do not change the stored
        /// state.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            // With a null list, only the base collection runs.
            if (datasets != null)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    if (set.DataSet != null && set.DataType == typeof(ModuleData))
                    {
                        if (set.DataSet.Count == 0)
                        {
                            // A new object here gets a fresh InternalId directly, whereas
                            // SetPoints creates one through _module.CreateDataObject.
                            ModuleData moduleData = new ModuleData();
                            moduleData.InternalId = ApplicationHelperTools.CreateId();
                            set.DataSet.Add(moduleData);
                        }

                        // Only the first object of each matching set receives the screen values;
                        // further objects are left unchanged.
                        ModuleData data = set.DataSet[0] as ModuleData;

                        // The object is filled in place, so the set's own entry carries the
                        // collected values back to the caller.
                        CollectModuleData(ref data);

                        // The temp store receives a clone taken after collection, so it reflects
                        // exactly the values just read from the screen.
                        _module.DataController.SetTempStore(ModuleBroker.Instance.CurrentCustomer, data.Clone() as ModuleData);
                    }
                }
            }

            return base.CollectData(datasets);
        }

        /// <summary>
        /// An empty box becomes -1. Any other text has to parse as an integer or Int32.Parse
        /// throws; the boxes are read-only, so only this class writes to them.
        /// </summary>
        private void CollectModuleData(ref ModuleData md)
        {
            // Example: text "35" becomes 35, and an empty box becomes -1. The total box shows "0"
            // rather than empty for a missing sum, so it yields 0.
            md.WAIPunkte = _textPoints.Text == String.Empty ? -1 : Int32.Parse(_textPoints.Text);
            md.Dimension1 = _tbDimension1.Text == String.Empty ? -1 : Int32.Parse(_tbDimension1.Text);
            md.Dimension2 = _tbDimension2.Text == String.Empty ? -1 : Int32.Parse(_tbDimension2.Text);
            md.Dimension3 = _tbDimension3.Text == String.Empty ? -1 : Int32.Parse(_tbDimension3.Text);
            md.Dimension4 = _tbDimension4.Text == String.Empty ? -1 : Int32.Parse(_tbDimension4.Text);
            md.Dimension5 = _tbDimension5.Text == String.Empty ? -1 : Int32.Parse(_tbDimension5.Text);
            md.Dimension6 = _tbDimension6.Text == String.Empty ? -1 : Int32.Parse(_tbDimension6.Text);
            md.Dimension7 = _tbDimension7.Text == String.Empty ? -1 : Int32.Parse(_tbDimension7.Text);
            // The index is not recalculated from the points here; whatever value the scale
            // currently shows is stored.
            md.WAIIndex = _pictureScale.Value;
        }

        /// <summary>
        /// Unlike FillField, a missing value (-1) leaves the box and its icon as they are, so
        /// scores already shown are not cleared by a data object that lacks them.
        /// </summary>
        private void MergeField(TextBox textBox, PictureBox picture, int value)
        {
            // Example: value 0 writes "0" with a tick, and value -1 leaves both the box and its
            // icon unchanged.
            if (value != -1)
            {
                textBox.Text = value.ToString();
                picture.Image = Resources.tick;
            }
        }

        private void MergeFields(ModuleData data)
        {
            MergeField(_tbDimension1, _pictureDimension1, data.Dimension1);
            MergeField(_tbDimension2, _pictureDimension2, data.Dimension2);
            MergeField(_tbDimension3, _pictureDimension3, data.Dimension3);
            MergeField(_tbDimension4, _pictureDimension4, data.Dimension4);
            MergeField(_tbDimension5, _pictureDimension5, data.Dimension5);
            MergeField(_tbDimension6, _pictureDimension6, data.Dimension6);
            MergeField(_tbDimension7, _pictureDimension7, data.Dimension7);
        }

        /// <summary>
        /// Only the first data object of each matching set is shown. A stored total of -1 is
        /// displayed as 0.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                // The query picks the first object of each matching, non-empty set; if several
                // sets match, each overwrites the controls in turn and the last one stays visible.
                foreach (ModuleData data in from dataset in datasets
                                            where dataset.DataSet != null && dataset.DataType == typeof(ModuleData) && dataset.DataSet.Count > 0
                                            select dataset.DataSet[0] as ModuleData)
                {
                    // Example: a stored WAIPunkte of -1 shows "0", and 28 shows "28".
                    _textPoints.Text = data.WAIPunkte == -1 ? 0.ToString() : data.WAIPunkte.ToString();
                    // The stored index is shown as it is, without going through
                    // WAICalculator.CalcValue.
                    _pictureScale.Value = data.WAIIndex;
                    FillFields(data);
                }
            }

            _module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer);
            return base.FillData(datasets);
        }

        /// <summary>
        /// Order matters here. The sum is taken first, and the temp store gets the object before
        /// WAIPunkte and WAIIndex are set. The sum is then written back to the object, turned into
        /// the scale value, and sent to the summary.
        /// </summary>
        private void DoRefreshPoints(ModuleData data)
        {
            // The check is repeated here so a direct call from a worker thread is also marshalled
            // before any control is touched.
            if (InvokeRequired)
            {
                Invoke(new RefreshPointsDelegate(DoRefreshPoints), new object[] { data });
                return;
            }


            // The sum is read before WAIPunkte is overwritten below, so it is built from the
            // dimension scores and not from a previous total.
            int sumPoints = data.SumPoints();
            // Unlike CollectData and PrepareData, the object itself is handed to the temp store
            // rather than a clone.
            _module.DataController.SetTempStore(ModuleBroker.Instance.CurrentCustomer, data);

            data.WAIPunkte = sumPoints;
            // A sum of -1 is shown as 0, while the data object keeps -1, so the box and the stored
            // value can differ.
            _textPoints.Text = sumPoints == -1 ? 0.ToString() : sumPoints.ToString();
            // The scale value is derived from the raw sum, including -1, and is stored both on the
            // object and in the scale control.
            data.WAIIndex = WAICalculator.CalcValue(sumPoints);
            _pictureScale.Value = data.WAIIndex;

            // The raw sum is passed here, so a missing sum of -1 clears the summary entry rather
            // than showing 0.
            RefreshSummary(sumPoints, data.WAIIndex);
            // Merge, not fill, so that dimension boxes already shown are not blanked by missing
            // values in this object.
            MergeFields(data);
        }

        /// <summary>
        /// Marshals to the UI thread like SetPoints, so DoRefreshPoints always runs on the thread
        /// that owns the controls.
        /// </summary>
        private void RefreshPoints(ModuleData data)
        {
            // Only when the caller is on another thread is the call marshalled; otherwise
            // DoRefreshPoints runs at once below.
            if (InvokeRequired)
            {
                Invoke(new RefreshPointsDelegate(DoRefreshPoints), new object[] { data });
                return;
            }

            DoRefreshPoints(data);
        }

        /// <summary>
        /// A total of 0 or less, which includes -1 for missing, clears the summary entry instead of
        /// showing "0 / 49". The index argument is not used. Example: points 35 gives "35 / 49".
        /// </summary>
        private void RefreshSummary(int points, int index)
        {
            // Without a summary controller, the summary is left untouched and nothing else
            // happens.
            if (EvmeVioUI.Instance.SummaryController != null)
            {
                if (points <= 0)
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("wai", null);
                    return;
                }

                EvmeVioUI.Instance.SummaryController.SetValue("wai", (points).ToString() + " / 49");
            }
        }

        #endregion

        #region Report

        /// <summary>
        /// For the report, the first data object's copy goes to the temp store and the summary is
        /// rebuilt from its stored total, with -1 treated as 0 so the entry is cleared.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    // Every matching set with at least one object is handled; with several, the
                    // last one decides the summary value.
                    if (set.DataSet != null && set.DataType == typeof(ModuleData) && set.DataSet.Count > 0)
                    {
                        ModuleData data = set.DataSet[0] as ModuleData;

                        _module.DataController.SetTempStore(ModuleBroker.Instance.CurrentCustomer, data.Clone() as ModuleData);
                        RefreshSummary(data.WAIPunkte == -1 ? 0 : data.WAIPunkte, data.WAIIndex);
                    }
                }
            }

            return base.PrepareData(datasets);
        }

        #endregion

        #region GUI
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when Dispose is called explicitly, not on the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their layout. All dimension boxes and the total box are
        /// read-only, which CollectModuleData relies on when it parses them. The scale starts at
        /// -1, and the dimension rows sit inside groupDimension, whose layout stays suspended until
        /// every child has been added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock10 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock11 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock9 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock7 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._labelBeschreibung = new System.Windows.Forms.Label();
            this._labelDimension7 = new System.Windows.Forms.Label();
            this._labelDimension6 = new System.Windows.Forms.Label();
            this._labelDimension5 = new System.Windows.Forms.Label();
            this._labelDimension4 = new System.Windows.Forms.Label();
            this._labelDimension3 = new System.Windows.Forms.Label();
            this._labelDimension2 = new System.Windows.Forms.Label();
            this._labelDimension1 = new System.Windows.Forms.Label();
            this._tbDimension7 = new OskTextBox();
            this._tbDimension6 = new OskTextBox();
            this._tbDimension5 = new OskTextBox();
            this._tbDimension4 = new OskTextBox();
            this._tbDimension3 = new OskTextBox();
            this._tbDimension2 = new OskTextBox();
            this._tbDimension1 = new OskTextBox();
            this._textPoints = new OskTextBox();
            this._labelMax = new System.Windows.Forms.Label();
            this._labelPunkte = new System.Windows.Forms.Label();
            this._labelText = new System.Windows.Forms.Label();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this.labelDimension1Description = new System.Windows.Forms.Label();
            this.labelDimension2Description = new System.Windows.Forms.Label();
            this.labelDimension3Description = new System.Windows.Forms.Label();
            this.labelDimension4Description = new System.Windows.Forms.Label();
            this.labelDimension5Description = new System.Windows.Forms.Label();
            this.groupDimension = new EvmeVio.GUI.Controls.Common.FilledGroupBox();
            this.labelDimension7Description = new System.Windows.Forms.Label();
            this.labelDimension6Description = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._pbError = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this._pictureDimension7 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this._pictureDimension6 = new System.Windows.Forms.PictureBox();
            this._pictureDimension5 = new System.Windows.Forms.PictureBox();
            this._pictureDimension4 = new System.Windows.Forms.PictureBox();
            this._pictureDimension3 = new System.Windows.Forms.PictureBox();
            this._pictureDimension2 = new System.Windows.Forms.PictureBox();
            this._pictureDimension1 = new System.Windows.Forms.PictureBox();
            this.groupDimension.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension1)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelBeschreibung
            // 
            this._labelBeschreibung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelBeschreibung.BackColor = System.Drawing.Color.Transparent;
            this._labelBeschreibung.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelBeschreibung.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._labelBeschreibung.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._labelBeschreibung.Location = new System.Drawing.Point(56, 276);
            this._labelBeschreibung.Name = "_labelBeschreibung";
            this._labelBeschreibung.Size = new System.Drawing.Size(507, 41);
            this._labelBeschreibung.TabIndex = 90;
            this._labelBeschreibung.Text = "Um die WAI-Auswertung sinnvoll nutzen zu können, benötigen Sie alle Zwischenergeb" +
    "nisse. Die mit diesem Symbol gekennzeichneten Zwischenergebnisse fehlen noch.";
            // 
            // _labelDimension7
            // 
            this._labelDimension7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDimension7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDimension7.Location = new System.Drawing.Point(29, 225);
            this._labelDimension7.Name = "_labelDimension7";
            this._labelDimension7.Size = new System.Drawing.Size(93, 23);
            this._labelDimension7.TabIndex = 76;
            this._labelDimension7.Text = "Dimension 7:";
            this._labelDimension7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelDimension6
            // 
            this._labelDimension6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDimension6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDimension6.Location = new System.Drawing.Point(29, 195);
            this._labelDimension6.Name = "_labelDimension6";
            this._labelDimension6.Size = new System.Drawing.Size(93, 23);
            this._labelDimension6.TabIndex = 75;
            this._labelDimension6.Text = "Dimension 6:";
            this._labelDimension6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelDimension5
            // 
            this._labelDimension5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDimension5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDimension5.Location = new System.Drawing.Point(29, 165);
            this._labelDimension5.Name = "_labelDimension5";
            this._labelDimension5.Size = new System.Drawing.Size(93, 23);
            this._labelDimension5.TabIndex = 74;
            this._labelDimension5.Text = "Dimension 5:";
            this._labelDimension5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelDimension4
            // 
            this._labelDimension4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDimension4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDimension4.Location = new System.Drawing.Point(29, 133);
            this._labelDimension4.Name = "_labelDimension4";
            this._labelDimension4.Size = new System.Drawing.Size(93, 23);
            this._labelDimension4.TabIndex = 73;
            this._labelDimension4.Text = "Dimension4:";
            this._labelDimension4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelDimension3
            // 
            this._labelDimension3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDimension3.Location = new System.Drawing.Point(29, 101);
            this._labelDimension3.Name = "_labelDimension3";
            this._labelDimension3.Size = new System.Drawing.Size(93, 23);
            this._labelDimension3.TabIndex = 72;
            this._labelDimension3.Text = "Dimension 3:";
            this._labelDimension3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelDimension2
            // 
            this._labelDimension2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDimension2.Location = new System.Drawing.Point(29, 68);
            this._labelDimension2.Name = "_labelDimension2";
            this._labelDimension2.Size = new System.Drawing.Size(93, 23);
            this._labelDimension2.TabIndex = 71;
            this._labelDimension2.Text = "Dimension 2:";
            this._labelDimension2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelDimension1
            // 
            this._labelDimension1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDimension1.Location = new System.Drawing.Point(29, 35);
            this._labelDimension1.Name = "_labelDimension1";
            this._labelDimension1.Size = new System.Drawing.Size(93, 23);
            this._labelDimension1.TabIndex = 70;
            this._labelDimension1.Text = "Dimension 1:";
            this._labelDimension1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _tbDimension7
            // 
            this._tbDimension7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbDimension7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbDimension7.Location = new System.Drawing.Point(128, 225);
            this._tbDimension7.Name = "_tbDimension7";
            this._tbDimension7.ReadOnly = true;
            this._tbDimension7.Size = new System.Drawing.Size(40, 21);
            this._tbDimension7.TabIndex = 69;
            // 
            // _tbDimension6
            // 
            this._tbDimension6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbDimension6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbDimension6.Location = new System.Drawing.Point(128, 196);
            this._tbDimension6.Name = "_tbDimension6";
            this._tbDimension6.ReadOnly = true;
            this._tbDimension6.Size = new System.Drawing.Size(40, 21);
            this._tbDimension6.TabIndex = 68;
            // 
            // _tbDimension5
            // 
            this._tbDimension5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbDimension5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbDimension5.Location = new System.Drawing.Point(128, 165);
            this._tbDimension5.Name = "_tbDimension5";
            this._tbDimension5.ReadOnly = true;
            this._tbDimension5.Size = new System.Drawing.Size(40, 21);
            this._tbDimension5.TabIndex = 67;
            // 
            // _tbDimension4
            // 
            this._tbDimension4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbDimension4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbDimension4.Location = new System.Drawing.Point(128, 133);
            this._tbDimension4.Name = "_tbDimension4";
            this._tbDimension4.ReadOnly = true;
            this._tbDimension4.Size = new System.Drawing.Size(40, 21);
            this._tbDimension4.TabIndex = 66;
            // 
            // _tbDimension3
            // 
            this._tbDimension3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbDimension3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbDimension3.Location = new System.Drawing.Point(128, 101);
            this._tbDimension3.Name = "_tbDimension3";
            this._tbDimension3.ReadOnly = true;
            this._tbDimension3.Size = new System.Drawing.Size(40, 21);
            this._tbDimension3.TabIndex = 65;
            // 
            // _tbDimension2
            // 
            this._tbDimension2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbDimension2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbDimension2.Location = new System.Drawing.Point(128, 68);
            this._tbDimension2.Name = "_tbDimension2";
            this._tbDimension2.ReadOnly = true;
            this._tbDimension2.Size = new System.Drawing.Size(40, 21);
            this._tbDimension2.TabIndex = 64;
            // 
            // _tbDimension1
            // 
            this._tbDimension1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._tbDimension1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbDimension1.Location = new System.Drawing.Point(128, 33);
            this._tbDimension1.Name = "_tbDimension1";
            this._tbDimension1.ReadOnly = true;
            this._tbDimension1.Size = new System.Drawing.Size(40, 21);
            this._tbDimension1.TabIndex = 63;
            // 
            // _textPoints
            // 
            this._textPoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textPoints.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textPoints.Location = new System.Drawing.Point(178, 106);
            this._textPoints.Name = "_textPoints";
            this._textPoints.ReadOnly = true;
            this._textPoints.Size = new System.Drawing.Size(40, 27);
            this._textPoints.TabIndex = 62;
            // 
            // _labelMax
            // 
            this._labelMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelMax.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelMax.Location = new System.Drawing.Point(224, 109);
            this._labelMax.Name = "_labelMax";
            this._labelMax.Size = new System.Drawing.Size(46, 23);
            this._labelMax.TabIndex = 61;
            this._labelMax.Text = "/ 49";
            this._labelMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelPunkte
            // 
            this._labelPunkte.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelPunkte.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelPunkte.Location = new System.Drawing.Point(51, 107);
            this._labelPunkte.Name = "_labelPunkte";
            this._labelPunkte.Size = new System.Drawing.Size(121, 23);
            this._labelPunkte.TabIndex = 60;
            this._labelPunkte.Text = "Aktuelle Punktzahl:";
            this._labelPunkte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelText
            // 
            this._labelText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._labelText.Location = new System.Drawing.Point(50, 42);
            this._labelText.Name = "_labelText";
            this._labelText.Size = new System.Drawing.Size(581, 58);
            this._labelText.TabIndex = 59;
            this._labelText.Text = resources.GetString("_labelText.Text");
            // 
            // _pictureScale
            // 
            this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScale.Animate = true;
            scaleStructure.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock5,
        defaultScaleBlock10,
        defaultScaleBlock11,
        defaultScaleBlock9,
        defaultScaleBlock6,
        defaultScaleBlock7};
            scaleStructure.Id = null;
            this._pictureScale.CustomStructure = scaleStructure;
            this._pictureScale.Location = new System.Drawing.Point(317, 110);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenDarkgreen;
            this._pictureScale.Size = new System.Drawing.Size(314, 21);
            this._pictureScale.TabIndex = 58;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // labelDimension1Description
            // 
            this.labelDimension1Description.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDimension1Description.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDimension1Description.Location = new System.Drawing.Point(217, 29);
            this.labelDimension1Description.Name = "labelDimension1Description";
            this.labelDimension1Description.Size = new System.Drawing.Size(337, 34);
            this.labelDimension1Description.TabIndex = 92;
            this.labelDimension1Description.Text = "derzeitige Arbeitsfähigkeit im Vergleich mit der besten jemals erreichten Arbeits" +
    "fähigkeit";
            this.labelDimension1Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDimension2Description
            // 
            this.labelDimension2Description.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDimension2Description.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDimension2Description.Location = new System.Drawing.Point(217, 65);
            this.labelDimension2Description.Name = "labelDimension2Description";
            this.labelDimension2Description.Size = new System.Drawing.Size(339, 34);
            this.labelDimension2Description.TabIndex = 93;
            this.labelDimension2Description.Text = "derzeitige Arbeitsfähigkeit in Bezug auf die körperlichen und psychischen Anforde" +
    "rungen der Arbeit";
            this.labelDimension2Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDimension3Description
            // 
            this.labelDimension3Description.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDimension3Description.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDimension3Description.Location = new System.Drawing.Point(217, 101);
            this.labelDimension3Description.Name = "labelDimension3Description";
            this.labelDimension3Description.Size = new System.Drawing.Size(339, 23);
            this.labelDimension3Description.TabIndex = 94;
            this.labelDimension3Description.Text = "aktuelle Zahl ärztlich diagnostizierter Krankheiten";
            this.labelDimension3Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDimension4Description
            // 
            this.labelDimension4Description.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDimension4Description.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDimension4Description.Location = new System.Drawing.Point(217, 131);
            this.labelDimension4Description.Name = "labelDimension4Description";
            this.labelDimension4Description.Size = new System.Drawing.Size(358, 32);
            this.labelDimension4Description.TabIndex = 95;
            this.labelDimension4Description.Text = "Ausmaß von Arbeitseinschränkungen aufgrund von Erkrankung/Verletzung";
            this.labelDimension4Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDimension5Description
            // 
            this.labelDimension5Description.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDimension5Description.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDimension5Description.Location = new System.Drawing.Point(217, 165);
            this.labelDimension5Description.Name = "labelDimension5Description";
            this.labelDimension5Description.Size = new System.Drawing.Size(337, 23);
            this.labelDimension5Description.TabIndex = 96;
            this.labelDimension5Description.Text = "krankheitsbedingte Ausfalltage während der letzten 12 Monate";
            this.labelDimension5Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupDimension
            // 
            this.groupDimension.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupDimension.BackColor = System.Drawing.Color.White;
            this.groupDimension.Controls.Add(this.labelDimension7Description);
            this.groupDimension.Controls.Add(this.labelDimension6Description);
            this.groupDimension.Controls.Add(this.label3);
            this.groupDimension.Controls.Add(this._labelDimension1);
            this.groupDimension.Controls.Add(this.labelDimension5Description);
            this.groupDimension.Controls.Add(this._tbDimension1);
            this.groupDimension.Controls.Add(this.labelDimension4Description);
            this.groupDimension.Controls.Add(this._tbDimension2);
            this.groupDimension.Controls.Add(this.labelDimension3Description);
            this.groupDimension.Controls.Add(this._tbDimension3);
            this.groupDimension.Controls.Add(this.labelDimension2Description);
            this.groupDimension.Controls.Add(this._tbDimension4);
            this.groupDimension.Controls.Add(this.labelDimension1Description);
            this.groupDimension.Controls.Add(this._tbDimension5);
            this.groupDimension.Controls.Add(this._labelBeschreibung);
            this.groupDimension.Controls.Add(this._tbDimension6);
            this.groupDimension.Controls.Add(this._pbError);
            this.groupDimension.Controls.Add(this._tbDimension7);
            this.groupDimension.Controls.Add(this.label2);
            this.groupDimension.Controls.Add(this._pictureDimension7);
            this.groupDimension.Controls.Add(this._labelDimension2);
            this.groupDimension.Controls.Add(this.label1);
            this.groupDimension.Controls.Add(this._pictureDimension6);
            this.groupDimension.Controls.Add(this._labelDimension3);
            this.groupDimension.Controls.Add(this._pictureDimension5);
            this.groupDimension.Controls.Add(this._labelDimension4);
            this.groupDimension.Controls.Add(this._pictureDimension4);
            this.groupDimension.Controls.Add(this._labelDimension5);
            this.groupDimension.Controls.Add(this._pictureDimension3);
            this.groupDimension.Controls.Add(this._labelDimension6);
            this.groupDimension.Controls.Add(this._pictureDimension2);
            this.groupDimension.Controls.Add(this._labelDimension7);
            this.groupDimension.Controls.Add(this._pictureDimension1);
            this.groupDimension.FillWidth = -1;
            this.groupDimension.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupDimension.GroupBackColor = System.Drawing.Color.White;
            this.groupDimension.GroupBackColorLight = System.Drawing.Color.White;
            this.groupDimension.GroupBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this.groupDimension.Location = new System.Drawing.Point(50, 153);
            this.groupDimension.Name = "groupDimension";
            this.groupDimension.Size = new System.Drawing.Size(581, 329);
            this.groupDimension.TabIndex = 97;
            this.groupDimension.TabStop = false;
            this.groupDimension.Text = "Dimensionen des Workability Index";
            // 
            // labelDimension7Description
            // 
            this.labelDimension7Description.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDimension7Description.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDimension7Description.Location = new System.Drawing.Point(217, 224);
            this.labelDimension7Description.Name = "labelDimension7Description";
            this.labelDimension7Description.Size = new System.Drawing.Size(337, 21);
            this.labelDimension7Description.TabIndex = 98;
            this.labelDimension7Description.Text = "mentale Ressourcen und Befindlichkeiten";
            this.labelDimension7Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDimension6Description
            // 
            this.labelDimension6Description.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDimension6Description.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDimension6Description.Location = new System.Drawing.Point(217, 196);
            this.labelDimension6Description.Name = "labelDimension6Description";
            this.labelDimension6Description.Size = new System.Drawing.Size(353, 21);
            this.labelDimension6Description.TabIndex = 97;
            this.labelDimension6Description.Text = "eigene Einschätzung der Arbeitsfähigkeit in den kommenden 2 Jahren";
            this.labelDimension6Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(29, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 23);
            this.label3.TabIndex = 70;
            this.label3.Text = "Dimension 1:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pbError
            // 
            this._pbError.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pbError.Image = global::EvmeVio.Modules.OptionalModules.Properties.Resources.cross;
            this._pbError.Location = new System.Drawing.Point(22, 276);
            this._pbError.Name = "_pbError";
            this._pbError.Size = new System.Drawing.Size(21, 21);
            this._pbError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pbError.TabIndex = 91;
            this._pbError.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(29, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 23);
            this.label2.TabIndex = 71;
            this.label2.Text = "Dimension 2:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureDimension7
            // 
            this._pictureDimension7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureDimension7.Location = new System.Drawing.Point(177, 225);
            this._pictureDimension7.Name = "_pictureDimension7";
            this._pictureDimension7.Size = new System.Drawing.Size(21, 21);
            this._pictureDimension7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureDimension7.TabIndex = 83;
            this._pictureDimension7.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(29, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 23);
            this.label1.TabIndex = 72;
            this.label1.Text = "Dimension 3:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pictureDimension6
            // 
            this._pictureDimension6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureDimension6.Location = new System.Drawing.Point(177, 195);
            this._pictureDimension6.Name = "_pictureDimension6";
            this._pictureDimension6.Size = new System.Drawing.Size(21, 21);
            this._pictureDimension6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureDimension6.TabIndex = 82;
            this._pictureDimension6.TabStop = false;
            // 
            // _pictureDimension5
            // 
            this._pictureDimension5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureDimension5.Location = new System.Drawing.Point(177, 165);
            this._pictureDimension5.Name = "_pictureDimension5";
            this._pictureDimension5.Size = new System.Drawing.Size(21, 21);
            this._pictureDimension5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureDimension5.TabIndex = 81;
            this._pictureDimension5.TabStop = false;
            // 
            // _pictureDimension4
            // 
            this._pictureDimension4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureDimension4.Location = new System.Drawing.Point(177, 133);
            this._pictureDimension4.Name = "_pictureDimension4";
            this._pictureDimension4.Size = new System.Drawing.Size(21, 21);
            this._pictureDimension4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureDimension4.TabIndex = 80;
            this._pictureDimension4.TabStop = false;
            // 
            // _pictureDimension3
            // 
            this._pictureDimension3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureDimension3.Location = new System.Drawing.Point(177, 101);
            this._pictureDimension3.Name = "_pictureDimension3";
            this._pictureDimension3.Size = new System.Drawing.Size(21, 21);
            this._pictureDimension3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureDimension3.TabIndex = 79;
            this._pictureDimension3.TabStop = false;
            // 
            // _pictureDimension2
            // 
            this._pictureDimension2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureDimension2.Location = new System.Drawing.Point(177, 68);
            this._pictureDimension2.Name = "_pictureDimension2";
            this._pictureDimension2.Size = new System.Drawing.Size(21, 21);
            this._pictureDimension2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureDimension2.TabIndex = 78;
            this._pictureDimension2.TabStop = false;
            // 
            // _pictureDimension1
            // 
            this._pictureDimension1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureDimension1.Location = new System.Drawing.Point(177, 33);
            this._pictureDimension1.Name = "_pictureDimension1";
            this._pictureDimension1.Size = new System.Drawing.Size(21, 21);
            this._pictureDimension1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictureDimension1.TabIndex = 77;
            this._pictureDimension1.TabStop = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupDimension);
            this.Controls.Add(this._textPoints);
            this.Controls.Add(this._labelMax);
            this.Controls.Add(this._labelPunkte);
            this.Controls.Add(this._labelText);
            this.Controls.Add(this._pictureScale);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 523);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            this.Controls.SetChildIndex(this._labelText, 0);
            this.Controls.SetChildIndex(this._labelPunkte, 0);
            this.Controls.SetChildIndex(this._labelMax, 0);
            this.Controls.SetChildIndex(this._textPoints, 0);
            this.Controls.SetChildIndex(this.groupDimension, 0);
            this.groupDimension.ResumeLayout(false);
            this.groupDimension.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureDimension1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
