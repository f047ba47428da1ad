/*
 * Windows Forms page where the vital capacity is entered and compared with a norm value derived
 * from the current customer's age, gender and body height. The height is kept per customer in the
 * module's DataController temp store, which SetKoerperdaten fills from the body-data module's
 * change event. Each edit validates the input, recomputes norm, percentage and scale value, and
 * updates the summary screen. The _startWorkers flag suppresses this recomputation while Reset and
 * FillData set the text boxes from code. CollectData copies the current state into the first
 * dataset record, and FillData and PrepareData read it back from there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Common;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.RequiredModules;
using Koerperdaten = EvmeVio.Modules.RequiredModules.Koerperdaten;
using EvmeVio.Application.Statistics;
namespace EvmeVio.Modules.Endurance.Lungenspirometrie
{
    /// <summary>
    /// Benutzeroberfläche des Moduls Lungespirometrie
    /// </summary>
    public class ModuleUI : EvmeVio.GUI.Controls.Modules.ModuleUIBase
    {
        #region Private Felder
        /// <summary>
        /// Die Referenz  des Moduls  zu dem dieses Wizard UI gehört.
        /// </summary>
        private Module _module;

        /// <summary>
        /// Wahr,  wenn auch der arbeitende Prozess gestartet ist. Bei Initialisierung wahr. 
        /// </summary>
        private bool _startWorkers = true;
        /// <summary>
        /// Lungenvolumen für aktuelle Berechnung
        /// </summary>
        private double _checkedVolumen = -1;

        /// <summary>
        /// Aktueller Normwert im UI
        /// </summary>
        private double _normwert = -1;
        /// <summary>
        /// Aktuelle Körpergröße
        /// </summary>
        private double _currentSize = -1;
        #endregion

        #region Öffentliche Funktionen

        /// <summary>
        /// Erzeugt eine neue Instanz der Benutzeroberfläche
        /// </summary>
        /// <param name="module">Dazugehöriges Modul</param>
        public ModuleUI(Module module)
        {
            _module = module;
            InitializeComponent();
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // Without an application instance, for example in the designer, the labels keep their
            // designer texts.
            if (EvmeVioApplication.Instance != null)
            {
                _labelVolumen.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "volumen");
                _labelUnit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "unit");
                _labelNorm.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "norm");
                _labelNormUnit.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "normunit");
                _labelNoSize.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "nosize");
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Returns the result of Focus, which is false when the text box cannot take focus.
        /// </summary>
        public override bool FocusFirstElement()
        {
            return _textVolumen.Focus();
        }

        #region UI - Events

        /// <summary>
        /// Behandelt das TextChanged-Event des Eingabefelds für das Lungenvolumen.
        /// </summary>
        /// <param name="sender">Eventauslöser</param>
        /// <param name="e">Event Parameter</param>
        private void _textVolumen_TextChanged(object sender, EventArgs e)
        {
            ContentChanged();
        }

        /// <summary>
        /// Does nothing while _startWorkers is false. Otherwise it reads the cached height,
        /// recomputes the norm, runs validation (which also parses the input into _checkedVolumen)
        /// and only then calls ProcessData, which depends on that parsed value.
        /// </summary>
        private void ContentChanged()
        {
            if (_startWorkers)
            {
                var customer = ModuleBroker.Instance.CurrentCustomer;

                int age = customer.GetAge();
                int gender = customer.Gender;
                // When no height is cached, the previous _currentSize is kept; it starts at -1.
                // The unboxing cast succeeds only if the stored object is a double.
                _currentSize = this._module.DataController.GetTempStore(customer) != null ? (double)this._module.DataController.GetTempStore(customer) : _currentSize;
                // Normwert neu berechnen
                _normwert = LungenvolumenCalculator.GetNormValue(_currentSize, age, gender);
                // A norm of -1 from the calculator is shown as an empty field.
                _textNorm.Text = (_normwert == -1) ? "" : _normwert.ToString();

                if (!CheckDataValid())
                {
                    _checkedVolumen = -1;
                    _labelPercent.Text = "";
                }

                ProcessData();
            }
        }

        /// <summary>
        /// Startet die Berechnung und die Bilddarstellung
        /// </summary>
        private void ProcessData()
        {
            // Percent stays -1 unless both values are present. Example: 3.8 l measured against a
            // 4.75 l norm gives 0.8 × 100 = 80, shown as "80" followed by the localized suffix.
            double percent = -1;
            if (_checkedVolumen != -1 && _normwert != -1)
            {
                percent = Math.Round(((_checkedVolumen / _normwert ) * 100), 2 );
                _labelPercent.Text = percent.ToString() + GlobalizationManager.Instance.GetUIString(this.GetType(), "percentnorm");
            }
            else
            {
                _labelPercent.Text = "";
            }

            // Scale berechnen
            RefreshScale();
            // A percent of -1 passed here makes SetSummaryData clear the summary entry.
            SetSummaryData(_checkedVolumen, _normwert, percent);
        }

        #endregion

        #region Validierung

        /// <summary>
        /// Returns true without parsing when there is no configuration or validation list, so
        /// _checkedVolumen then keeps its previous value. The input is parsed only when a
        /// validation entry's Id matches the text box name. A Min or Max of -1 means that bound is
        /// not checked. The input is parsed with the current culture.
        /// </summary>
        public override bool CheckDataValid()
        {
            bool valid = true;

            if (Module.Configuration == null || Module.Configuration.Validations == null)
            {
                return true;
            }

            foreach (ValidationConfiguration conf in Module.Configuration.Validations)
            {
                if (conf.Id == _textVolumen.Name)
                {
                    try
                    {
                        if (_textVolumen.Text != String.Empty)
                        {
                            _checkedVolumen = double.Parse(_textVolumen.Text);
                            // Example: with Min 1 and Max 8, an input of 9 throws into the catch
                            // block. That shows the error colour and icon, sets the volume to -1
                            // and makes the method return false.
                            if ((conf.Min != -1 && _checkedVolumen < conf.Min) || (conf.Max != -1 && _checkedVolumen > conf.Max))
                            {
                                throw new Exception();
                            }
                            _labelVolumen.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            _pictureErrorPuls.Visible = false;
                        }
                        else
                        {
                            _checkedVolumen = -1;
                            _labelVolumen.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            _pictureErrorPuls.Visible = false;
                        }
                    }
                    catch (Exception)
                    {
                        valid = false;
                        _checkedVolumen = -1;
                        _labelVolumen.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        _pictureErrorPuls.Visible = true;
                    }
                }
            }
            return valid;
        }
        #endregion

        #region Private Funktionen

        /// <summary>
        /// Berechnet den Wert für die Skala und zeigt ihn an
        /// </summary>
        private void RefreshScale()
        {
            // The control's Value is the one CollectData later stores as ScaleValue.
            int val = LungenvolumenCalculator.GetVolumenValue(this._checkedVolumen, this._normwert);
            this._pictureScale.Value = val;
        }

        /// <summary>
        /// Event-Methode für Zurücksetzen/Übernehmen aus "Default"-Modul
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SetKoerperdaten(object sender, DataChangeEventArgs args)
        {
            // Event arguments of any other type are ignored.
            Koerperdaten.KoerperdatenChangedEventArgs koerperArgs = args as Koerperdaten.KoerperdatenChangedEventArgs;
            if (koerperArgs != null)
            {
                // Caching the height under the current customer lets ContentChanged and FillData
                // read it later, including after the page is reloaded.
                this._module.DataController.SetTempStore(EvmeVio.Application.Broker.ModuleBroker.Instance.CurrentCustomer, koerperArgs.Size);
                ContentChanged();
            }
        }

        /// <summary>
        /// Setzt die Daten im Summary-Screen
        /// </summary>
        /// <param name="volumen">Lungenvolumen</param>
        /// <param name="normwert">Normwert für Lungenvolumen</param>
        /// <param name="percent">Errechnetes Verhältnis zwischen Norm und Messung</param>
        private void SetSummaryData(double volumen, double normwert, double percent)
        {
            if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
            {
                // Volume, norm or percent at -1 clears the entry. Otherwise the text reads, for
                // example, "3.8 / 4.75 Liter (80%)", with numbers formatted in the current
                // culture.
                if (volumen != -1 && normwert != -1 && percent != -1)
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("lungenvolument", volumen.ToString() + " / " + normwert.ToString() + " Liter (" + percent.ToString() + "%)");
                }
                else
                {
                    EvmeVioUI.Instance.SummaryController.SetValue("lungenvolument", null);
                }
            }
        }

        #endregion

        #region Eingabe- Anzeige Funktionen

        /// <summary>
        /// Setzt alle Eingabedaten auf den Ursprungszustand zurück.
        /// </summary>
        /// <param name="id">Seitenid für das Rezord</param>
        /// <param name="info">ModuleInfo Objekt</param>
        /// <returns>Wahr, wenn das Zurücksetzen erfolgreich war.</returns>
        public override bool Reset(string id, ModuleInfo info)
        {
            // Animation and recomputation are switched off so that clearing the text boxes does
            // not trigger ContentChanged. The cached height and _currentSize are left untouched.
            _pictureScale.Animate = false;
            _startWorkers = false;

            _textVolumen.Text = "";
            _textNorm.Text = "";
            _checkedVolumen = -1;
            this._normwert = -1;

            _startWorkers = true;
            // With both values at -1, the scale is redrawn from the calculator's result for
            // missing data.
            RefreshScale();
            this._pictureScale.Animate = true;

            return base.Reset(id, info);
        }


        /// <summary>
        /// Sammelt die zu ändernden Daten im übergebenen Record.
        /// </summary>
        /// <param name="datasets"></param>
        /// <returns></returns>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            // Expects a non-empty list, because the first dataset is read without a count check.
            if (datasets != null)
            {
                ModuleDataSet dataset = datasets[0];
                if (dataset.DataSet.Count == 0)
                {
                    // Create data if needed
                    dataset.DataSet.Add(new ModuleData());
                }
                
                // Any values already in the record are overwritten by the current UI state,
                // including the scale value read back from the control.
                ModuleData modData = dataset.DataSet[0] as ModuleData;
                modData.Vitalkapazitaet = _checkedVolumen;
                modData.ScaleValue = _pictureScale.Value;
                modData.Normwert = this._normwert;
            }
            return true;
        }

        /// <summary>
        /// Zeigt die übergebenen Daten in der Benutzeroberfläche an.
        /// </summary>        
        /// <returns></returns>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            // Only the norm field and the summary are set here; text boxes are filled by FillData.
            if (datasets != null && datasets.Count > 0)
            {
                ModuleDataSet dataset = datasets[0];

                if (dataset != null && dataset.DataSet != null && dataset.DataSet.Count > 0)
                {
                    ModuleData mData = dataset.DataSet[0] as ModuleData;
                    this._normwert = mData.Normwert;
                    // A stored volume or norm of -1 still produces a percent value, but
                    // SetSummaryData clears the entry because it tests volume and norm for -1.
                    double percent = Math.Round(((mData.Vitalkapazitaet / mData.Normwert) * 100), 2);
                    this.SetSummaryData(mData.Vitalkapazitaet, mData.Normwert, percent);
                }
            }
            return base.PrepareData(datasets);
        }

        /// <summary>
        /// Zeigt die übergebenen Daten in der Benutzeroberfläche an.
        /// </summary>        
        /// <returns></returns>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            // Recomputation is suppressed while stored values are written into the text boxes,
            // because their TextChanged event would otherwise recompute the norm from the height
            // before the stored norm is loaded.
            _pictureScale.Animate = false;
            _startWorkers = false;
            if (datasets != null && datasets.Count > 0)
            {
                ModuleDataSet dataset = datasets[0];

                if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                {
                    ModuleData mData = dataset.DataSet[0] as ModuleData;
                    _checkedVolumen = mData.Vitalkapazitaet;
                    this._normwert = mData.Normwert;

                    _textVolumen.Text = (_checkedVolumen == -1) ? "" : _checkedVolumen.ToString();
                    _textNorm.Text = (this._normwert == -1) ? "" : this._normwert.ToString();
                }
                else
                {
                    // No stored record means both fields and values are cleared.
                    _checkedVolumen = _normwert = -1;
                    this._textVolumen.Text = this._textNorm.Text = "";
                }
            }

            _startWorkers = true;


            // With a cached height, ContentChanged recomputes the norm and replaces the stored
            // one; without it, ProcessData uses the stored values as they are.
            if (this._module.DataController.GetTempStore(EvmeVio.Application.Broker.ModuleBroker.Instance.CurrentCustomer) != null)
                this.ContentChanged();
            else
                ProcessData();
            _pictureScale.Animate = true;
            return true;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases designer components before the base class disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private Label _labelVolumen;
        private OskTextBox _textVolumen;
        /// <summary>
        /// Made visible by CheckDataValid while the volume input is invalid or out of range.
        /// </summary>
        private PictureBox _pictureErrorPuls;
        private Label _labelUnit;
        /// <summary>
        /// Starts at -1; RefreshScale sets it, and CollectData reads it.
        /// </summary>
        private ScaleControl _pictureScale;
        /// <summary>
        /// Read-only; it shows the norm computed in ContentChanged or loaded by FillData.
        /// </summary>
        private OskTextBox _textNorm;
        private Label _labelNorm;
        private Label _labelNormUnit;
        private Label _labelPercent;
        private Label _labelNoSize;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            EvmeVio.GUI.Controls.ScaleStructure scalaStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            this._labelVolumen = new System.Windows.Forms.Label();
            this._textVolumen = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pictureErrorPuls = new System.Windows.Forms.PictureBox();
            this._labelUnit = new System.Windows.Forms.Label();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this._textNorm = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelNorm = new System.Windows.Forms.Label();
            this._labelNormUnit = new System.Windows.Forms.Label();
            this._labelPercent = new System.Windows.Forms.Label();
            this._labelNoSize = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorPuls)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelVolumen
            // 
            this._labelVolumen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelVolumen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelVolumen.Location = new System.Drawing.Point(58, 57);
            this._labelVolumen.Name = "_labelVolumen";
            this._labelVolumen.Size = new System.Drawing.Size(104, 23);
            this._labelVolumen.TabIndex = 3;
            this._labelVolumen.Text = "Vitalkapazität:";
            this._labelVolumen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textVolumen
            // 
            this._textVolumen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textVolumen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textVolumen.Location = new System.Drawing.Point(168, 57);
            this._textVolumen.Name = "_textVolumen";
            this._textVolumen.Size = new System.Drawing.Size(73, 23);
            this._textVolumen.TabIndex = 5;
            this._textVolumen.TextChanged += new System.EventHandler(this._textVolumen_TextChanged);
            // 
            // _pictureErrorPuls
            // 
            this._pictureErrorPuls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureErrorPuls.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorPuls.Image")));
            this._pictureErrorPuls.Location = new System.Drawing.Point(286, 60);
            this._pictureErrorPuls.Name = "_pictureErrorPuls";
            this._pictureErrorPuls.Size = new System.Drawing.Size(20, 20);
            this._pictureErrorPuls.TabIndex = 21;
            this._pictureErrorPuls.TabStop = false;
            this._pictureErrorPuls.Visible = false;
            // 
            // _labelUnit
            // 
            this._labelUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelUnit.AutoSize = true;
            this._labelUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelUnit.Location = new System.Drawing.Point(247, 63);
            this._labelUnit.Name = "_labelUnit";
            this._labelUnit.Size = new System.Drawing.Size(28, 13);
            this._labelUnit.TabIndex = 20;
            this._labelUnit.Text = "Liter";
            // 
            // _pictureScale
            // 
            this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScale.Animate = true;
            scalaStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scalaStructure1.Id = null;
            this._pictureScale.CustomStructure = scalaStructure1;
            this._pictureScale.Location = new System.Drawing.Point(321, 59);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedOrangeYellowGreenDarkgreen;
            this._pictureScale.Size = new System.Drawing.Size(314, 21);
            this._pictureScale.TabIndex = 22;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // _textNorm
            // 
            this._textNorm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textNorm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textNorm.Location = new System.Drawing.Point(169, 100);
            this._textNorm.Name = "_textNorm";
            this._textNorm.ReadOnly = true;
            this._textNorm.Size = new System.Drawing.Size(73, 23);
            this._textNorm.TabIndex = 23;
            // 
            // _labelNorm
            // 
            this._labelNorm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelNorm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelNorm.Location = new System.Drawing.Point(59, 100);
            this._labelNorm.Name = "_labelNorm";
            this._labelNorm.Size = new System.Drawing.Size(104, 23);
            this._labelNorm.TabIndex = 24;
            this._labelNorm.Text = "Normwert:";
            this._labelNorm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelNormUnit
            // 
            this._labelNormUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelNormUnit.AutoSize = true;
            this._labelNormUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelNormUnit.Location = new System.Drawing.Point(247, 106);
            this._labelNormUnit.Name = "_labelNormUnit";
            this._labelNormUnit.Size = new System.Drawing.Size(28, 13);
            this._labelNormUnit.TabIndex = 25;
            this._labelNormUnit.Text = "Liter";
            // 
            // _labelPercent
            // 
            this._labelPercent.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelPercent.Location = new System.Drawing.Point(318, 99);
            this._labelPercent.Name = "_labelPercent";
            this._labelPercent.Size = new System.Drawing.Size(317, 24);
            this._labelPercent.TabIndex = 26;
            this._labelPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelNoSize
            // 
            this._labelNoSize.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelNoSize.Font = new System.Drawing.Font("Tahoma", 8F);
            this._labelNoSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(179)))), ((int)(((byte)(189)))));
            this._labelNoSize.Image = global::EvmeVio.Modules.Endurance.Properties.Resources.error;
            this._labelNoSize.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._labelNoSize.Location = new System.Drawing.Point(166, 140);
            this._labelNoSize.Name = "_labelNoSize";
            this._labelNoSize.Size = new System.Drawing.Size(361, 23);
            this._labelNoSize.TabIndex = 27;
            this._labelNoSize.Text = "      Für die Berechnung des Normwertes wird die Körpergröße benötigt!";
            this._labelNoSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._labelNoSize.Visible = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._labelNoSize);
            this.Controls.Add(this._labelPercent);
            this.Controls.Add(this._labelNormUnit);
            this.Controls.Add(this._labelNorm);
            this.Controls.Add(this._textNorm);
            this.Controls.Add(this._pictureScale);
            this.Controls.Add(this._pictureErrorPuls);
            this.Controls.Add(this._labelUnit);
            this.Controls.Add(this._textVolumen);
            this.Controls.Add(this._labelVolumen);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 187);
            this.Controls.SetChildIndex(this._labelVolumen, 0);
            this.Controls.SetChildIndex(this._textVolumen, 0);
            this.Controls.SetChildIndex(this._labelUnit, 0);
            this.Controls.SetChildIndex(this._pictureErrorPuls, 0);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            this.Controls.SetChildIndex(this._textNorm, 0);
            this.Controls.SetChildIndex(this._labelNorm, 0);
            this.Controls.SetChildIndex(this._labelNormUnit, 0);
            this.Controls.SetChildIndex(this._labelPercent, 0);
            this.Controls.SetChildIndex(this._labelNoSize, 0);
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorPuls)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
