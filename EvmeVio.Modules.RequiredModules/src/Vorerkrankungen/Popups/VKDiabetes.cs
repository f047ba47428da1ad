/*
 * Popup control for entering diabetes details: the type, how long the illness has lasted, the kind
 * of treatment, and an editable advice text. The constructor fills the three list boxes with
 * localized IdLbObject entries. Setting Ailment loads the ailment's remark. If the ailment name is
 * "Typ I" or "Typ II", it also cuts the type list down to one preselected entry. While the type is
 * not fixed, each list selection change reloads the advice text from the structure passed in
 * through AilmentStructure, so that structure must be set before the user picks a type.
 * CheckDialogFinished needs Ailment to be set; it checks that all lists are filled and asks for
 * the acute status, which callers then read through the properties.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;
using System.Diagnostics;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups
{
    /// <summary>
    /// Popup-controll to specify the extended diabetes parameters
    /// </summary>
    public partial class VKDiabetes : UserControl
    {
        /// <summary>
        /// Ailment being edited; CheckDialogFinished reads its AlwaysAcute flag.
        /// </summary>
        Ailment _ailment;
        /// <summary>
        /// 0 while the user chooses the type; 1 or 2 when the ailment name fixed the type to "Typ
        /// I" or "Typ II".
        /// </summary>
        int _hardcodedType;
        /// <summary>
        /// Recomputed after every selection change and in CheckDialogFinished; true when a type (or
        /// fixed type), a duration and a treatment are all present.
        /// </summary>
        bool _allSelected = false;
        IDataStructure _ailmentStructure;
        /// <summary>
        /// True only while SelectionChanged writes the advice text, so _tbEmpfehlungen_TextChanged
        /// does not count that write as a user edit.
        /// </summary>
        bool _dontparse = false;
        string _ailmentstring = string.Empty;
        /// <summary>
        /// Starts true; AlternateAdviceText returns the box text only while this is true.
        /// </summary>
        bool _adviceChanged = true;

        public VKDiabetes()
        {
            InitializeComponent();

            // Localized entries replace the designer's items only when an application instance
            // exists; otherwise the designer's plain string items stay.
            if( EvmeVioApplication.Instance != null )
            {
                _lDynamicTitle.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Titel" );
                _buttonNetDoctor.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "OnlineSuche");
                _buttonNetDoctor.Visible = false;
                _lEmpfehlungen.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Text.Empfehlungen");

                //  Diabetes-Typ
                string[] dtype = {
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Typ0" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Typ1" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Typ2" )
                };

                // Each entry's ID equals its position, so Typ0 gets 0, Typ1 gets 1 and Typ2 gets
                // 2; SelectionChanged maps indexes 1 and 2 to the "Typ I" and "Typ II" ailments.
                _lbTyp.Items.Clear();
                int ii = 0;
                foreach (string itemm in dtype)
                {
                    IdLbObject iddedd = new IdLbObject();
                    iddedd.ID = ii;
                    iddedd.Name = itemm;
                    _lbTyp.Items.Add(iddedd);
                    ii++;
                }
                
                //  Erkrankungsdauer
                string[] diabtime = { 
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum1" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum2" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum3" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum4" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum5" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum6" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum7" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum8" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum9" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum10" )
                };
                // Ten duration entries with IDs 0 to 9; CheckDialogFinished preselects acute for
                // indexes 0 and 1.
                _lbAlter.Items.Clear();
                 ii = 0;
                foreach (string itemm in diabtime)
                {
                    IdLbObject iddedd = new IdLbObject();
                    iddedd.ID = ii;
                    iddedd.Name = itemm;
                    _lbAlter.Items.Add(iddedd);
                    ii++;
                }

                //  Behandlungsart
                _lbBehandlungsart.Items.Clear();
                string[] behandlungsart = { 
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Behandlung0" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Behandlung1" ),
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "Behandlung2" )
                };
                // Treatment entries get IDs 0 to 2 in the same way.
                ii = 0;
                foreach (string itemm in behandlungsart)
                {
                    IdLbObject iddedd = new IdLbObject();
                    iddedd.ID = ii;
                    iddedd.Name = itemm;
                    _lbBehandlungsart.Items.Add(iddedd);
                    ii++;
                }
            }
        }

        /// <summary>
        /// Set external data structure with empfehlungen
        /// </summary>
        public IDataStructure AilmentStructure { set { _ailmentStructure = value; } }

        /// <summary>
        /// Sets the specific Ailment
        /// </summary>
        internal Ailment Ailment
        {
            get
            {
                return _ailment;
            }
            set
            {
                // A null value is ignored and the previous ailment stays.
                if (value != null)
                {
                    _ailment = value;
                    // The name is appended, so each further set appends it again.
                    _lDynamicTitle.Text += " " + _ailment.Name;
                    _tbEmpfehlungen.Text = _ailment.Remark;
                    _hardcodedType = 0;
                    // _hardcodedType is set before SelectedIndex = 0. Because of that, the
                    // SelectionChanged call raised by the selection skips the advice reload and
                    // keeps the ailment's remark. For example, for "Typ II" the list holds one
                    // item with ID 2, and DiabetesType returns 2.
                    if (_ailment.Name == "Typ I")
                    {
                        _lbTyp.Items.Clear();
                        IdLbObject idd = new IdLbObject();
                        idd.Name = "Typ I";
                        idd.ID = 1;
                        _lbTyp.Items.Add(idd);
                        _hardcodedType = 1;
                        _lbTyp.SelectedIndex = 0;
                    }
                    if (_ailment.Name == "Typ II")
                    {
                        _lbTyp.Items.Clear();
                        IdLbObject idd = new IdLbObject();
                        idd.Name = "Typ II";
                        idd.ID = 2;
                        _lbTyp.Items.Add(idd);
                        _hardcodedType = 2;
                        _lbTyp.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Return the selected Age / Period
        /// </summary>
        public int AilmentAge
        {
            get
            {
                // Index into the duration list, or -1 when nothing is selected.
                return _lbAlter.SelectedIndex;
            }
        }

        /// <summary>
        /// Return the Treatment Type
        /// </summary>
        public int TreatmentType
        {
            get
            {
                return _lbBehandlungsart.SelectedIndex;
            }
        }

        /// <summary>
        /// Return the selected diabetes type
        /// </summary>
        public int DiabetesType
        {
            get
            {
                // Returns the selected item's ID, not its index: 1 or 2 for a fixed type,
                // otherwise 0 to 2.
                return (_lbTyp.SelectedItem as IdLbObject).ID;
            }
        }

        /// <summary>
        /// Set only by CheckDialogFinished.
        /// </summary>
        bool _isAkut;
        /// <summary>
        /// Return the Akut Status
        /// </summary>
        public bool IsAkut
        {
            get
            {
                return _isAkut;
            }
        }

        /// <summary>
        /// Returns the Alternate Text
        /// </summary>
        public string AlternateAdviceText
        {
            get
            {
                if (_adviceChanged)
                    return _tbEmpfehlungen.Text;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Return some additional description information
        /// </summary>
        internal string AdditionalDescription
        {
            get
            {
                string desc = string.Empty;
                // The type is prefixed only when the user chose it and it is not the first entry.
                // For example, choosing Typ1, the second duration and Behandlung1 yields "Typ1,
                // Zeitraum2, Behandlung1" in their localized texts.
                if (_hardcodedType == 0 && _lbTyp.SelectedIndex != 0)
                {
                    desc = (_lbTyp.SelectedItem as IdLbObject).Name + ", ";
                }
                desc += (_lbAlter.SelectedItem as IdLbObject).Name;
                desc += ", " + (_lbBehandlungsart.SelectedItem as IdLbObject).Name;
                return desc;
            }
        }

        /// <summary>
        /// On selection changed
        /// </summary>
        /// <param name="sender" eventname="onselectionchanged"></param>
        /// <param name="e"></param>
        private void SelectionChanged(object sender, EventArgs e)
        {
            // Fixed types keep the remark loaded by the Ailment setter.
            switch (_hardcodedType)
            {
                case 1:
                case 2:
                    break;
                default:
                    {
                        // Suppresses the advice-changed flag for the text writes below.
                        _dontparse = true;
                        // Index 0 or -1 clears the advice text.
                        switch (_lbTyp.SelectedIndex)
                        {
                            case 1:
                                Ailment a = _ailmentStructure.GetAilmentByName("Typ I");
                                _tbEmpfehlungen.Text = a.Remark;
                                break;
                            case 2:
                                Ailment ai = _ailmentStructure.GetAilmentByName("Typ II");
                                _tbEmpfehlungen.Text = ai.Remark;
                                break;
                            default:
                                _tbEmpfehlungen.Text = string.Empty;
                                break;
                        }
                        _dontparse = false;
                        break;
                    }
            }
            // A fixed type counts as selected even when the type list has no selection.
            _allSelected = ((_lbTyp.SelectedIndex != -1 || _hardcodedType > 0) && (_lbAlter.SelectedIndex != -1) && (_lbBehandlungsart.SelectedIndex != -1));
        }

        /// <summary>
        /// On completing the check session, check if all necessaryparameters are selected
        /// </summary>
        /// <param name="args"></param>
        public void CheckDialogFinished(EvmeVioDialog sender, SubmitEventArgs args)
        {
            _allSelected = ((_lbTyp.SelectedIndex != -1 || _hardcodedType > 0) && (_lbAlter.SelectedIndex != -1) && (_lbBehandlungsart.SelectedIndex != -1));
            // Cancelling the submit keeps the popup open until all three values are chosen.
            args.Cancel = !_allSelected;
            if (_allSelected)
            {
                // Ailments marked AlwaysAcute skip the question entirely.
                if(_ailment.AlwaysAcute)
                {
                    _isAkut = true;
                }
                else
                {
                    Akut ss = new Akut();
                    // Duration indexes 0 and 1 (the two shortest periods) preselect acute in the
                    // Akut dialog.
                    if( _lbAlter.SelectedIndex < 2)
                    {
                        ss.IsAkut = true;
                    }
                    // The dialog size is the Akut control plus 155 by 122 pixels. Cancelling it
                    // cancels the submit as well, but _isAkut is still taken from the control
                    // afterwards.
                    if (EvmeVioUI.Instance.ShowDialog(ss, GlobalizationManager.Instance.GetUIString(this.GetType(), "AkutStatus"), ss.Width + 155, ss.Height + 122, true, true) == DialogResult.Cancel)
                    {
                        args.Cancel = true;
                    }
                    _isAkut = ss.IsAkut;
                }
            }
        }

        /// <summary>
        /// Marks the advice as edited only for changes made outside SelectionChanged's guarded
        /// section.
        /// </summary>
        private void _tbEmpfehlungen_TextChanged(object sender, EventArgs e)
        {
            if (!_dontparse)
            {
                _adviceChanged = true;
            }
        }

        private void _buttonNetDoctor_Click(object sender, EventArgs e)
        {
            // Starts an online search for "Diabetes" with the current language code through the
            // system's default handler; the button is hidden in the constructor.
            Process.Start("http://search.netdoktor.com/results.html?qt=Diabetes&col=depuball&la=" + GlobalizationManager.LanguageCode);
        }
    }
}
