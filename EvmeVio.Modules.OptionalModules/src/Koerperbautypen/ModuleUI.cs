/*
 * Windows Forms panel that takes three body-type ratings (ektomorph, mesomorph, endomorph) and
 * shows a combined type derived from them. When all three ratings are above zero, each rating
 * change builds a digit string and asks KoerperbautypenCalculator for a type index, a name and a
 * help text. It then shows a matching picture and pushes a summary line to BodyViewController;
 * otherwise these are cleared. CollectData writes the current state into the first ModuleData
 * entry, and FillData restores it with _processData cleared so the ValueChanged handlers do not
 * recompute. PrepareData only refreshes the summary from stored data, and the panel height follows
 * the recommendation label after each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Style;
using EvmeVio.Modules.Anamnesis;
using EvmeVio.Modules.OptionalModules.Koerperbautypen.UI;

namespace EvmeVio.Modules.OptionalModules.Koerperbautypen
{
    public class ModuleUI : ModuleUIBase
    {
        #region FIELDS

        private Module _module;
        private System.ComponentModel.IContainer components;
        private TypeSelection _inputEktomorph;
        private TypeSelection _inputMesomorph;
        private TypeSelection _inputEndomorph;
        private Label _labelTrifftNichtZu;
        private Label _labelTrifftZu;
        private Label _labelTyp;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbType;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbTypeName;
        private Label _labelEmpfehlung;
        private Label _labelAnwendung;
        private PictureBox _picture;

        /// <summary>
        /// Guard for the three ValueChanged handlers. Reset and FillData set it to false while they
        /// assign input values, so those assignments do not run CreateType, and set it back to true
        /// when they finish.
        /// </summary>
        private bool _processData = true;
        /// <summary>
        /// Type index returned by KoerperbautypenCalculator, or -1 when there is no type. It
        /// selects the picture, is saved by CollectData, and PrepareData and FillData treat a
        /// stored -1 as empty.
        /// </summary>
        private int _currentType = -1;

        #endregion FIELDS

        #region CONSTRUCTOR

        public ModuleUI()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the designer controls exist before the module
        /// is stored.
        /// </summary>
        public ModuleUI(Module module)
            : this()
        {
            this._module = module;
        }

        #endregion CONSTRUCTOR

        #region EVENT HANDLERS

        /// <summary>
        /// Replaces the designer default texts with localized strings only when
        /// EvmeVioApplication.Instance is set; otherwise the texts from InitializeComponent stay.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (EvmeVioApplication.Instance != null)
            {
                this._inputEktomorph.LabelText     = GlobalizationManager.Instance.GetUIString(this.GetType(), "Ektomorph");
                this._inputEndomorph.LabelText     = GlobalizationManager.Instance.GetUIString(this.GetType(), "Endomorph");
                this._inputMesomorph.LabelText     = GlobalizationManager.Instance.GetUIString(this.GetType(), "Mesomorph");
                this._labelTyp.Text                = GlobalizationManager.Instance.GetUIString(this.GetType(), "Typ");
                this._labelAnwendung.Text          = GlobalizationManager.Instance.GetUIString(this.GetType(), "Anwendung");
                this._labelTrifftZu.Text           = GlobalizationManager.Instance.GetUIString(this.GetType(), "Auswahltrifftzu");
                this._labelTrifftNichtZu.Text      = GlobalizationManager.Instance.GetUIString(this.GetType(), "Auswahltrifftnichtzu");
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// The three rating handlers are identical, so a change to any one rating recomputes the
        /// type from all three current values.
        /// </summary>
        private void _inputEktomorph_ValueChanged(object sender, EventArgs e)
        {
            if (_processData)
            {
                CreateType();
            }
        }

        private void _inputMesomorph_ValueChanged(object sender, EventArgs e)
        {
            if (_processData)
            {
                CreateType();
            }
        }

        private void _inputEndomorph_ValueChanged(object sender, EventArgs e)
        {
            if (_processData)
            {
                CreateType();
            }
        }

        /// <summary>
        /// Derives the displayed type from the three ratings. For example, ekto 3, meso 5 and endo
        /// 2 give the digit string "352", and the calculator maps the three values to an index that
        /// drives the name, the help text and the picture. A rating of 0 in any input counts as
        /// unset and clears everything.
        /// </summary>
        private void CreateType()
        {
            int ekto = _inputEktomorph.Value;
            int meso = _inputMesomorph.Value;
            int endo = _inputEndomorph.Value;

            if (ekto > 0 && meso > 0 && endo > 0)
            {
                string valueString = ekto.ToString() + meso.ToString() + endo.ToString();
                this._tbType.Text = valueString;

                this._currentType = KoerperbautypenCalculator.GetKoerperbautyp(ekto, meso, endo);

                this._tbTypeName.Text = KoerperbautypenCalculator.GetKoerpertypString(this._currentType);

                this._labelEmpfehlung.Text = KoerperbautypenCalculator.GetHelpString(this._currentType);

                // The summary uses the texts just written to the two text boxes, so it must come
                // after they are set.
                this.RefreshSummary(this._tbType.Text, this._tbTypeName.Text);

                this.SetImage(this._currentType);

                // Runs last because the new help text can change the auto-sized recommendation
                // label, and the height is taken from its bottom edge.
                this.OnHeightChanged();
            }
            else
            {
                this._tbType.Text = string.Empty;
                this._tbTypeName.Text = string.Empty;
                this._labelEmpfehlung.Text = "";
                _currentType = -1;

                this.SetImage(this._currentType);

                // With both arguments null, the concatenation in RefreshSummary sends " ()" as the
                // value rather than removing the entry.
                this.RefreshSummary(null, null);

                this.OnHeightChanged();
            }
        }

        /// <summary>
        /// Writes "name (digits)" under the localized key "Koerperbautyp", for example "name
        /// (352)". Nothing is sent when there is no BodyViewController instance.
        /// </summary>
        protected void RefreshSummary(string numberString, string typeString)
        {
            if (BodyViewController.Instance != null)
            {
                BodyViewController.Instance.SetValue(GlobalizationManager.Instance.GetUIString(this.GetType(), "Koerperbautyp"), typeString + " (" + numberString + ")");
            }
        }

        /// <summary>
        /// Shared Enter handler for all inputs and both text boxes; it reports focus entering any
        /// child as this panel gaining focus.
        /// </summary>
        private void _inputEktomorph_Enter(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        #endregion EVENT HANDLERS

        #region PUBLIC METHODS

        /// <summary>
        /// Clears the inputs and derived fields with _processData off, so any ValueChanged raised
        /// while resetting is ignored. It does not call RefreshSummary or recompute the height.
        /// </summary>
        public override bool Reset(string id, ModuleInfo info)
        {
            this._processData = false;
            this._inputEktomorph.Reset();
            this._inputEndomorph.Reset();
            this._inputMesomorph.Reset();
            this._tbType.Text = string.Empty;
            this._tbTypeName.Text = string.Empty;
            this._labelEmpfehlung.Text = "";
            this._currentType = -1;
            this.SetImage(-1);
            this._processData = true;

            return base.Reset(id, info);
        }

        /// <summary>
        /// Maps a type index to one of three pictures: 0, 3 and 5 show ektomorph, 1, 4 and 7 show
        /// mesomorph, and 2, 6 and 8 show endomorph. Any other value, including -1, removes the
        /// picture.
        /// </summary>
        public void SetImage(int type)
        {
            switch (type)
            {
                case 0:
                    this._picture.Image = Modules.OptionalModules.Properties.Resources.ektomorph;
                    break;

                case 1:
                    this._picture.Image = Modules.OptionalModules.Properties.Resources.mesomorph;
                    break;

                case 2:
                    this._picture.Image = Modules.OptionalModules.Properties.Resources.endomorph;
                    break;

                case 3:
                    this._picture.Image = Modules.OptionalModules.Properties.Resources.ektomorph;
                    break;

                case 4:
                    this._picture.Image = Modules.OptionalModules.Properties.Resources.mesomorph;
                    break;

                case 5:
                    this._picture.Image = Modules.OptionalModules.Properties.Resources.ektomorph;
                    break;
                
                case 6:
                    this._picture.Image = Modules.OptionalModules.Properties.Resources.endomorph;
                    break;

                case 7:
                    this._picture.Image = Modules.OptionalModules.Properties.Resources.mesomorph;
                    break;

                case 8:
                    this._picture.Image = Modules.OptionalModules.Properties.Resources.endomorph;
                    break;

                default:
                    this._picture.Image = null;
                    break;

            }
            
        }
        /// <summary>
        /// For each dataset whose DataType is ModuleData, it creates the first entry if the list is
        /// empty and overwrites that entry. The current type is stored as it is, so an incomplete
        /// input saves Type -1 with whatever ratings are set.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    if (set.DataType == typeof(ModuleData))
                    {
                        if (set.DataSet.Count == 0)
                        {
                            set.DataSet.Add(new ModuleData());
                        }
                        ModuleData data = set.DataSet[0] as ModuleData;

                        data.Type = _currentType;
                        data.Ekto = _inputEktomorph.Value;
                        data.Endo = _inputEndomorph.Value;
                        data.Meso = _inputMesomorph.Value;
                        data.TypeString = _tbTypeName.Text;
                    }
                }
            }
            return base.CollectData(datasets);
        }

        /// <summary>
        /// Only updates the BodyViewController summary from stored data and leaves the controls
        /// untouched. Entries with Type -1 are skipped, so no summary is written for them.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null && datasets.Count > 0)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    // Check data type
                    if (set.DataType == typeof(ModuleData))
                    {
                        if (set.DataSet != null && set.DataSet.Count > 0)
                        {
                            ModuleData data = set.DataSet[0] as ModuleData;
                            if (data != null && data.Type > -1)
                            {
                                string valueString = data.Ekto.ToString() + data.Meso.ToString() + data.Endo.ToString();
                                this.RefreshSummary(valueString, data.TypeString);
                            }
                        }
                    }
                }
            } 
            return base.PrepareData(datasets);
        }

        /// <summary>
        /// Restores the panel from saved data. The type and name are taken from the stored values
        /// rather than recalculated, and only the help text is looked up again from the stored
        /// type. A missing list, an empty entry list or a stored type of -1 clears the derived
        /// fields and the picture.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            this._processData = false;
            if (datasets != null && datasets.Count > 0)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    // Check data type
                    if (set.DataType == typeof(ModuleData))
                    {
                        if (set.DataSet != null && set.DataSet.Count > 0)
                        {
                            ModuleData data = set.DataSet[0] as ModuleData;
                            if (data != null && data.Type > -1)
                            {
                                this._inputEktomorph.Value = data.Ekto;
                                this._inputEndomorph.Value = data.Endo;
                                this._inputMesomorph.Value = data.Meso;
                                this._currentType = data.Type;
                                this._tbType.Text = data.Ekto.ToString() + data.Meso.ToString() + data.Endo.ToString();
                                this._tbTypeName.Text = data.TypeString;
                                this._labelEmpfehlung.Text = KoerperbautypenCalculator.GetHelpString(this._currentType);
                                this.SetImage(data.Type);
                            }
                            else
                            {
                                this._tbType.Text = string.Empty;
                                this._tbTypeName.Text = string.Empty;
                                this._labelEmpfehlung.Text = "";
                                this._currentType = -1;
                                this.SetImage( -1);
                            }
                        }
                        else
                        {
                            this._tbType.Text = string.Empty;
                            this._tbTypeName.Text = string.Empty;
                            this._labelEmpfehlung.Text = "";
                            this._currentType = -1;
                            this.SetImage(-1);
                        }
                    }
                }
            }
            else
            {
                this._tbType.Text = string.Empty;
                this._tbTypeName.Text = string.Empty;
                this._labelEmpfehlung.Text = "";
                this._currentType = -1;
                this.SetImage(-1);
            }
            // Re-enabled only after all datasets are processed, and the height is then
            // recalculated once for the restored help text.
            this._processData = true;
            this.OnHeightChanged();
            return base.FillData(datasets);
        }

        /// <summary>
        /// Shared Leave handler that reports focus leaving any child as this panel losing focus.
        /// </summary>
        private void _inputEktomorph_Leave(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }

        /// <summary>
        /// Sizes the panel to end 10 px below the recommendation label. With the label at y 274 and
        /// its minimum height of 15, that gives 299; at its maximum height of 312, it gives 596.
        /// </summary>
        private void OnHeightChanged()
        {
            this.Height = this._labelEmpfehlung.Bottom + 10;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. The inputs start at 0, so no type appears until all three ratings are
        /// set, and _tbType is read-only. Each SetChildIndex call with 0 moves that control to the
        /// front, so the last one, _picture, ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this._labelTrifftNichtZu = new Label();
            this._labelTrifftZu = new Label();
            this._labelTyp = new Label();
            this._tbType = new GUI.Controls.TouchControls.OskTextBox();
            this._tbTypeName = new GUI.Controls.TouchControls.OskTextBox();
            this._labelEmpfehlung = new Label();
            this._labelAnwendung = new Label();
            this._picture = new PictureBox();
            this._inputEndomorph = new TypeSelection();
            this._inputMesomorph = new TypeSelection();
            this._inputEktomorph = new TypeSelection();
            ((System.ComponentModel.ISupportInitialize)(this._picture)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelTrifftNichtZu
            // 
            this._labelTrifftNichtZu.Anchor = AnchorStyles.Top;
            this._labelTrifftNichtZu.AutoSize = true;
            this._labelTrifftNichtZu.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this._labelTrifftNichtZu.Location = new Point(90, 40);
            this._labelTrifftNichtZu.Name = "_labelTrifftNichtZu";
            this._labelTrifftNichtZu.Size = new Size(69, 13);
            this._labelTrifftNichtZu.TabIndex = 70;
            this._labelTrifftNichtZu.Text = "trifft nicht zu";
            // 
            // _labelTrifftZu
            // 
            this._labelTrifftZu.Anchor = AnchorStyles.Top;
            this._labelTrifftZu.AutoSize = true;
            this._labelTrifftZu.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this._labelTrifftZu.Location = new Point(320, 40);
            this._labelTrifftZu.Name = "_labelTrifftZu";
            this._labelTrifftZu.Size = new Size(43, 13);
            this._labelTrifftZu.TabIndex = 71;
            this._labelTrifftZu.Text = "trifft zu";
            // 
            // _labelTyp
            // 
            this._labelTyp.Anchor = AnchorStyles.Top;
            this._labelTyp.Font = new Font("Tahoma", 8F);
            this._labelTyp.Location = new Point(-10, 240);
            this._labelTyp.Name = "_labelTyp";
            this._labelTyp.Size = new Size(93, 19);
            this._labelTyp.TabIndex = 72;
            this._labelTyp.Text = "Ermittelter Typ:";
            this._labelTyp.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _tbType
            // 
            this._tbType.Anchor = AnchorStyles.Top;
            this._tbType.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this._tbType.Location = new Point(95, 239);
            this._tbType.Name = "_tbType";
            this._tbType.ReadOnly = true;
            this._tbType.Size = new Size(74, 23);
            this._tbType.TabIndex = 73;
            this._tbType.Enter += new System.EventHandler(this._inputEktomorph_Enter);
            this._tbType.Leave += new System.EventHandler(this._inputEktomorph_Leave);
            // 
            // _tbTypeName
            // 
            this._tbTypeName.Anchor = AnchorStyles.Top;
            this._tbTypeName.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this._tbTypeName.Location = new Point(192, 239);
            this._tbTypeName.Name = "_tbTypeName";
            this._tbTypeName.Size = new Size(178, 23);
            this._tbTypeName.TabIndex = 74;
            this._tbTypeName.Enter += new System.EventHandler(this._inputEktomorph_Enter);
            this._tbTypeName.Leave += new System.EventHandler(this._inputEktomorph_Leave);
            // 
            // _labelEmpfehlung
            // 
            this._labelEmpfehlung.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this._labelEmpfehlung.AutoSize = true;
            this._labelEmpfehlung.Location = new Point(92, 274);
            this._labelEmpfehlung.MaximumSize = new Size(295, 312);
            this._labelEmpfehlung.MinimumSize = new Size(295, 15);
            this._labelEmpfehlung.Name = "_labelEmpfehlung";
            this._labelEmpfehlung.Size = new Size(295, 15);
            this._labelEmpfehlung.TabIndex = 75;
            // 
            // _labelAnwendung
            // 
            this._labelAnwendung.Anchor = AnchorStyles.Top;
            this._labelAnwendung.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this._labelAnwendung.Location = new Point(-10, 274);
            this._labelAnwendung.Name = "_labelAnwendung";
            this._labelAnwendung.Size = new Size(93, 19);
            this._labelAnwendung.TabIndex = 76;
            this._labelAnwendung.Text = "Anwendung:";
            this._labelAnwendung.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _picture
            // 
            this._picture.Anchor = AnchorStyles.Top;
            this._picture.Location = new Point(412, 56);
            this._picture.Name = "_picture";
            this._picture.Size = new Size(111, 300);
            this._picture.TabIndex = 77;
            this._picture.TabStop = false;
            // 
            // _inputEndomorph
            // 
            this._inputEndomorph.Anchor = AnchorStyles.Top;
            this._inputEndomorph.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this._inputEndomorph.LabelText = "Endomorph:";
            this._inputEndomorph.Location = new Point(-25, 174);
            this._inputEndomorph.Name = "_inputEndomorph";
            this._inputEndomorph.Size = new Size(412, 53);
            this._inputEndomorph.TabIndex = 69;
            this._inputEndomorph.TabStop = false;
            this._inputEndomorph.Value = 0;
            this._inputEndomorph.ValueChanged += new System.EventHandler(this._inputEndomorph_ValueChanged);
            this._inputEndomorph.Enter += new System.EventHandler(this._inputEktomorph_Enter);
            this._inputEndomorph.Leave += new System.EventHandler(this._inputEktomorph_Leave);
            // 
            // _inputMesomorph
            // 
            this._inputMesomorph.Anchor = AnchorStyles.Top;
            this._inputMesomorph.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this._inputMesomorph.LabelText = "Mesomorph:";
            this._inputMesomorph.Location = new Point(-25, 115);
            this._inputMesomorph.Name = "_inputMesomorph";
            this._inputMesomorph.Size = new Size(420, 53);
            this._inputMesomorph.TabIndex = 68;
            this._inputMesomorph.TabStop = false;
            this._inputMesomorph.Value = 0;
            this._inputMesomorph.ValueChanged += new System.EventHandler(this._inputMesomorph_ValueChanged);
            this._inputMesomorph.Enter += new System.EventHandler(this._inputEktomorph_Enter);
            this._inputMesomorph.Leave += new System.EventHandler(this._inputEktomorph_Leave);
            // 
            // _inputEktomorph
            // 
            this._inputEktomorph.Anchor = AnchorStyles.Top;
            this._inputEktomorph.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this._inputEktomorph.LabelText = "Ektomorph:";
            this._inputEktomorph.Location = new Point(-25, 56);
            this._inputEktomorph.Name = "_inputEktomorph";
            this._inputEktomorph.Size = new Size(420, 53);
            this._inputEktomorph.TabIndex = 62;
            this._inputEktomorph.TabStop = false;
            this._inputEktomorph.Value = 0;
            this._inputEktomorph.ValueChanged += new System.EventHandler(this._inputEktomorph_ValueChanged);
            this._inputEktomorph.Enter += new System.EventHandler(this._inputEktomorph_Enter);
            this._inputEktomorph.Leave += new System.EventHandler(this._inputEktomorph_Leave);
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._picture);
            this.Controls.Add(this._labelAnwendung);
            this.Controls.Add(this._labelEmpfehlung);
            this.Controls.Add(this._tbTypeName);
            this.Controls.Add(this._tbType);
            this.Controls.Add(this._labelTyp);
            this.Controls.Add(this._labelTrifftZu);
            this.Controls.Add(this._labelTrifftNichtZu);
            this.Controls.Add(this._inputEndomorph);
            this.Controls.Add(this._inputMesomorph);
            this.Controls.Add(this._inputEktomorph);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new Size(583, 600);
            this.Controls.SetChildIndex(this._inputEktomorph, 0);
            this.Controls.SetChildIndex(this._inputMesomorph, 0);
            this.Controls.SetChildIndex(this._inputEndomorph, 0);
            this.Controls.SetChildIndex(this._labelTrifftNichtZu, 0);
            this.Controls.SetChildIndex(this._labelTrifftZu, 0);
            this.Controls.SetChildIndex(this._labelTyp, 0);
            this.Controls.SetChildIndex(this._tbType, 0);
            this.Controls.SetChildIndex(this._tbTypeName, 0);
            this.Controls.SetChildIndex(this._labelEmpfehlung, 0);
            this.Controls.SetChildIndex(this._labelAnwendung, 0);
            this.Controls.SetChildIndex(this._picture, 0);
            ((System.ComponentModel.ISupportInitialize)(this._picture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
