/*
 * Windows Forms screen for recording a patient's previous illnesses. The embedded input control
 * raises name or ICD-10 events, and this control hides its suggestion lists and passes the text to
 * the owning Module, which does the lookup. The Module also fills the suggestion lists and the
 * documented list through the public and internal methods here. After each change to the
 * documented list, the control resizes itself and rebuilds the module locks. CheckMaxPulse reduces
 * operations and heart diseases to one lowest pulse limit and reports it. Both watcher properties
 * must be set before any list change, Reset, FillData or PrepareData, because LockModules and
 * CheckMaxPulse use the watchers without null checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.Common;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Controls;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Localization;
using EvmeVio.GUI.Style.Controls.ListBox;
using System.Diagnostics;
using EvmeVio.Modules.RequiredModules.Properties;
using EvmeVio.Application;
using EvmeVio.Application.Modules;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Receives the lowest pulse limit and specialist flag from CheckMaxPulse; it can only be
        /// assigned from outside, never read.
        /// </summary>
        MedicalMaxPulseWatcher _watcher;
        public MedicalMaxPulseWatcher Watcher
        {
            set
            {
                _watcher = value;
            }
        }

        /// <summary>
        /// Receives one reset call and then one lock call per module from each LockModules run.
        /// </summary>
        LockModuleWatcher _lockModuleWatcher;
        public LockModuleWatcher LockModuleWatcher
        {
            set
            {
                _lockModuleWatcher = value;
            }
        }

        /// <summary>
        /// _facharzt and _MaxPulse hold the last values CheckMaxPulse computed, so the watcher is
        /// notified only when one of them changes; -1 means no pulse limit was found.
        /// </summary>
        bool _facharzt;
        /// <summary>
        /// While true, CheckMaxPulse still updates its cached values but does not notify the
        /// watcher.
        /// </summary>
        bool _dontParse;
        private int _MaxPulse = -1;

        private readonly Module _ModuleInstance;

        /// <summary>
        /// InitializeComponent must run first, because it creates _VorerkrankungenInput, which is
        /// then initialised and subscribed to. The header text is localised only when an
        /// application instance exists.
        /// </summary>
        public ModuleUI(Module ModuleInstance)
        {
            this._ModuleInstance = ModuleInstance;
            this.InitializeComponent();

            _VorerkrankungenInput.Init(this._ModuleInstance);
            _VorerkrankungenInput.AilmentEntered += new EventHandler(this.AilmentEnteredEventHandler);
            _VorerkrankungenInput.ICD10NumberEntered += new EventHandler(this.ICD10NumberEnteredEventHandler);
            if (EvmeVioApplication.Instance != null)
                _labelHeaderText.Text = Localization.Application.Vorerkrankungen_HeaderText;
        }


        /// <summary>
        /// Lets the Module suppress pulse notifications from outside the control, as Reset does
        /// internally.
        /// </summary>
        internal bool DontParse
        {
            get { return _dontParse; }
            set { _dontParse = value; }
        }

        /// <summary>
        /// Rebuilds the locks from the documented list in display order; every item must be an
        /// AilmentListItem, or the foreach cast throws.
        /// </summary>
        private void LockModules()
        {
            List<AilmentDO> ailments = new List<AilmentDO>();

            foreach (AilmentListItem item in _lvAilments.Items)
            {
                ailments.Add(item.AilmentDo);
            }
            LockModules(ailments.ToArray());
        }

        /// <summary>
        /// Starts with a call that passes a null module and false, then sends a lock for every
        /// module tied to an acute ailment. "Unbekannt" entries and names that the ailment
        /// structure cannot resolve lock nothing.
        /// </summary>
        private void LockModules(AilmentDO[] ailments)
        {
            _lockModuleWatcher.OnDataChange(null, LockTypes.Left, false);
            foreach (AilmentDO ai in ailments)
            {
                switch (ai.AilmentName)
                {
                    case "Unbekannt":
                        break;
                    default:
                        Ailment ail = _ModuleInstance._ailmentStructure.GetAilmentByName(ai.AilmentName);
                        if (ail != null)
                        {
                            // Only ailments marked acute on the entry, or acute by definition,
                            // lock anything.
                            if (ai.Akut || ail.AlwaysAcute)
                            {
                                // The modules to lock depend on the ailment's type, the ailment
                                // itself and the entry's Parameter2.
                                string[] ModulesToLock = _ModuleInstance._ailmentStructure.GetModulesToLock(ail.TypeId, ail, ai.Parameter2);
                                foreach (string Module in ModulesToLock)
                                {
                                    LockTypes type = LockTypes.Both; //default


                                    // Parameter3 picks the side. Values 0, 1 and any unknown value
                                    // give Both. Values 2 and 3 give Right and Left, unless the
                                    // ailment's LocationId is 0, which forces Both. For example,
                                    // Parameter3 = 3 with LocationId 5 gives Left, while
                                    // LocationId 0 gives Both.
                                    switch (ai.Parameter3)
                                    {
                                        case 0: //beide
                                            if (ail.LocationId == 0 || ai.Parameter3 == 0)
                                                type = LockTypes.Both;
                                            break;
                                        case 1: //keine
                                            type = LockTypes.Both;
                                            break;
                                        case 2: //rechte Seite
                                            if (ail.LocationId == 0)
                                                type = LockTypes.Both;
                                            else
                                                type = LockTypes.Right;
                                            break;
                                        case 3: //linke Seite
                                            if (ail.LocationId == 0)
                                                type = LockTypes.Both;
                                            else
                                                type = LockTypes.Left;
                                            break;
                                        default:
                                            type = LockTypes.Both; //default
                                            break;
                                    }

                                    _lockModuleWatcher.OnDataChange(Module, type, true);
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The background colour is skipped in the designer. Button and group texts are read from
        /// the globalisation keys only when the application is running.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                _lvAilments.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            }

            if (EvmeVioApplication.Instance != null)
            {
                _buttonNetDoctor.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "ButtonNetDoctor");
                _buttonNetDoctorSymptome.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "ButtonNetDoctorSymptome");
                _group.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "ListenTitel");
                _buttonDelete.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "ButtonKrankheitLoeschen");
            }
        }


        /// <summary>
        /// Expects AilmentEnteredEventArgs; any other EventArgs leaves args null, and reading
        /// AilmentName then throws.
        /// </summary>
        public void AilmentEnteredEventHandler(object sender, EventArgs e)
        {
            AilmentEnteredEventArgs args = e as AilmentEnteredEventArgs;
            AilmentEntered(args.AilmentName);
        }


        /// <summary>
        /// Hides and deselects both suggestion lists before the Module handles the name, which is
        /// passed with an empty ICD string. The input is cleared afterwards.
        /// </summary>
        private void AilmentEntered(string ailmentstring)
        {
            _lvPossibleAilments.Visible = false;
            _lvPossibleICD.Visible = false;
            _lvPossibleICD.SelectedIndex = -1;
            _lvPossibleAilments.SelectedIndex = -1;

            _ModuleInstance.EnterSelectedAilment(ailmentstring, "");
            _VorerkrankungenInput.ClearFields();
        }

        public void ICD10NumberEnteredEventHandler(object sender, EventArgs e)
        {
            ICD10NumberEnteredEventArgs args = e as ICD10NumberEnteredEventArgs;
            ICD10Entered(args.ICD10Number);
        }

        /// <summary>
        /// Same sequence as AilmentEntered, but the Module looks the ailment up by its ICD-10
        /// number.
        /// </summary>
        private void ICD10Entered(string icdnumber)
        {
            _lvPossibleAilments.Visible = false;
            _lvPossibleICD.Visible = false;
            _lvPossibleICD.SelectedIndex = -1;
            _lvPossibleAilments.SelectedIndex = -1;

            _ModuleInstance.EnterSelectedAilmentByICD10(icdnumber);
            _VorerkrankungenInput.ClearFields();

        }

        internal void FillInSelectedAilment(string ail, string icd)
        {
            _VorerkrankungenInput.FillinSelectedAilment(ail, icd);
        }

        public override bool FocusFirstElement()
        {
            return _VorerkrankungenInput.Focus();
        }

        internal bool AilmentListIsVisisble
        {
            get { return _lvPossibleAilments.Visible; }
        }

        internal bool ICD10ListVisible
        {
            get { return _lvPossibleICD.Visible; }
        }

        /// <summary>
        /// Adding the first suggestion makes the list visible. ClearPossibleAilments hides the list
        /// and empties it.
        /// </summary>
        public void AddPossibleAilmentName(string a)
        {
            _lvPossibleAilments.Items.Add(a);
            _lvPossibleAilments.Visible = true;
        }

        public void ClearPossibleAilments()
        {
            _lvPossibleAilments.Visible = false;
            _lvPossibleAilments.Items.Clear();
        }

        public void AddPossibleICDNumber(string a)
        {
            _lvPossibleICD.Items.Add(a);
            _lvPossibleICD.Visible = true;
        }

        public void ClearPossibleICDNumbers()
        {
            _lvPossibleICD.Visible = false;
            _lvPossibleICD.Items.Clear();
        }

        /// <summary>
        /// Shared by double-click and the Enter key. Nothing happens when no suggestion is
        /// selected.
        /// </summary>
        private void PossibleAilmentSelected(object sender, EventArgs e)
        {
            if (_lvPossibleAilments.SelectedItems.Count > 0)
                AilmentEntered(_lvPossibleAilments.SelectedItem.ToString());
        }

        private void _lvPossibleAilments_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key, so pressing it acts like a double-click on the selected
            // suggestion.
            if (e.KeyChar == '\r')
            {
                PossibleAilmentSelected(sender, e);
            }
        }

        private void PossibleICD10Selected(object sender, EventArgs e)
        {
            if (_lvPossibleICD.SelectedItems.Count > 0)
                ICD10Entered(_lvPossibleICD.SelectedItem.ToString());
        }

        private void _lvPossibleICD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                PossibleICD10Selected(sender, e);
            }
        }

        /// <summary>
        /// Adding an entry resizes the control and recomputes the locks from the whole list,
        /// including the new entry.
        /// </summary>
        internal void AddAilmentToList(AilmentDO ailmentDO)
        {
            _lvAilments.Items.Add(new AilmentListItem(ailmentDO));
            CalcHeights();
            LockModules();
        }

        /// <summary>
        /// For the Vorerkrankung sender, focus moves to the name suggestions, and the selection
        /// jumps to the first entry only if something was already selected.
        /// </summary>
        internal void FocusTextbox(Module.SenderType senderType)
        {
            if (senderType == Module.SenderType.Vorerkrankung)
            {
                _lvPossibleAilments.Focus();
                if (_lvPossibleAilments.SelectedIndex > -1)
                {
                    _lvPossibleAilments.SelectedIndex = 0;
                }
            }


            // For the ICD10 sender, focus moves to the ICD suggestion list instead.
            if (senderType == Module.SenderType.ICD10)
            {
                _lvPossibleICD.Focus();
                _lvPossibleICD.SelectedItem = 0;
            }

        }

        /// <summary>
        /// Focus entering any child control is raised as this control's own GotFocus; the Leave
        /// handlers raise LostFocus the same way.
        /// </summary>
        private void _VorerkrankungenInput_Enter(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        /// <summary>
        /// Shows help for the ailment whose name is selected, anchored at the suggestion list; with
        /// no selection, help is called with null.
        /// </summary>
        private void _lvPossibleAilments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lvPossibleAilments.SelectedIndices.Count > 0 && _lvPossibleAilments.SelectedIndex != -1)
            {
                string ailment = _lvPossibleAilments.Items[_lvPossibleAilments.SelectedIndex].ToString();
                Ailment anAilment = _ModuleInstance._ailmentStructure.GetAilmentByName(ailment);
                _ModuleInstance.ShowHelp(anAilment, _lvPossibleAilments);
            }
            else
            {
                _ModuleInstance.ShowHelp(null, _lvPossibleAilments);
            }
        }



        /// <summary>
        /// Same as for names, but the ailment is resolved by ICD-10 number.
        /// </summary>
        private void _lvPossibleICD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lvPossibleICD.SelectedIndices.Count > 0 && _lvPossibleICD.SelectedIndex != -1)
            {
                string ailment = _lvPossibleICD.Items[_lvPossibleICD.SelectedIndex].ToString();
                Ailment anAilment = _ModuleInstance._ailmentStructure.GetAilmentByICDC10(ailment);
                _ModuleInstance.ShowHelp(anAilment, _lvPossibleICD);
            }
            else
            {
                _ModuleInstance.ShowHelp(null, _lvPossibleICD);
            }
        }

        /// <summary>
        /// The list is emptied before LockModules and CheckMaxPulse run, so the locks are only
        /// reset and the cached pulse becomes -1 and false. _dontParse keeps that change from
        /// reaching the pulse watcher.
        /// </summary>
        public override bool Reset(string id, ModuleInfo info)
        {
            _dontParse = true;
            _buttonDelete.Enabled = false;
            _lvAilments.Items.Clear();
            ClearPossibleAilments();
            ClearPossibleICDNumbers();
            _VorerkrankungenInput.ClearFields();
            CalcHeights();
            LockModules();
            CheckMaxPulse();
            _dontParse = false;
            return base.Reset(id, info);
        }

        /// <summary>
        /// Every dataset typed AilmentDO is cleared and refilled from the documented list in
        /// display order, so an empty list leaves it empty. A null EnteredSynonym is replaced with
        /// an empty string on the stored object itself.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    if (set.DataType == typeof(AilmentDO))
                    {
                        if (set.DataSet != null)
                        {
                            set.DataSet.Clear();
                            if (_lvAilments.Items.Count > 0)
                            {
                                foreach (object obj in _lvAilments.Items)
                                {
                                    AilmentDO ai = ((AilmentListItem)obj).AilmentDo;
                                    if (ai.EnteredSynonym == null)
                                    {
                                        ai.EnteredSynonym = String.Empty;
                                    }
                                    set.DataSet.Add(ai);
                                }
                            }
                        }
                    }
                }
            }
            return base.CollectData(datasets);
        }

        /// <summary>
        /// Null entries are left out of the lock array, as LockModules reads each entry's name.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    // Unlike FillData, this does not touch the documented list; it only updates
                    // the summary and the locks.
                    if (set.DataType == typeof(AilmentDO))
                    {
                        List<AilmentDO> ais = new List<AilmentDO>();

                        foreach (AilmentDO ai in set.DataSet)
                        {
                            if (ai != null)
                            {
                                ais.Add(ai);
                                // Entries of type "Unbekannte Erkrankung" use the summary overload
                                // that takes an explicit null second argument.
                                if (ai.AilmentType == "Unbekannte Erkrankung")
                                {
                                    _ModuleInstance.SetAilmentDataToSummary(ai, null);
                                }
                                else
                                {
                                    _ModuleInstance.SetAilmentDataToSummary(ai);
                                }
                            }
                        }

                        LockModules(ais.ToArray());
                    }
                }
            }
            return base.PrepareData(datasets);
        }

        /// <summary>
        /// The list is cleared even when datasets is null. The pulse check runs only when datasets
        /// is not null, and the height is recalculated in both cases.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            _lvAilments.Items.Clear();

            if (datasets != null)
            {
                foreach (ModuleDataSet set in datasets)
                {
                    if (set.DataType == typeof(AilmentDO))
                    {
                        foreach (AilmentDO ai in set.DataSet)
                        {
                            if (ai != null)
                            {
                                _lvAilments.Items.Add(new AilmentListItem(ai));
                                if (ai.AilmentType == "Unbekannte Erkrankung")
                                {
                                    _ModuleInstance.SetAilmentDataToSummary(ai, null);
                                }
                                else
                                {
                                    _ModuleInstance.SetAilmentDataToSummary(ai);
                                }
                            }
                        }
                    }
                }
                CheckMaxPulse();

            }
            CalcHeights();
            return base.FillData(datasets);
        }

        /// <summary>
        /// With 3 items and ItemHeight 35, the list is 3*35+35 = 140 high; at top 183 its bottom is
        /// 323. The delete button moves to 333 and ends at 367, so the control becomes 392 high.
        /// With no items, the list is still 35 high.
        /// </summary>
        private void CalcHeights()
        {
            int listheight = _lvAilments.Items.Count * _lvAilments.ItemHeight + _lvAilments.ItemHeight;
            //listheight = item heigth * no of items + item heigth to correct for "no scrolling need bug" of windows listbox

            _lvAilments.Height = listheight;
            _buttonDelete.Top = _lvAilments.Bottom + 10;
            Height = _buttonDelete.Bottom + 25;
        }

        private void _VorerkrankungenInput_Leave(object sender, EventArgs e)
        {
            OnLostFocus(e);
        }

        private void _lvAilments_Leave(object sender, EventArgs e)
        {
            OnLostFocus(e);
        }

        /// <summary>
        /// Finds the lowest positive pulse limit: Parameter5 for "Operation", Parameter2 for
        /// "Herzerkrankung". The specialist flag comes from the same entry (Parameter6 or
        /// Parameter3 equal to 1). For example, an operation at 120 and a heart disease at 100 with
        /// flag 1 give 100 and true. Ties keep the earlier entry because the comparison is strict,
        /// and values of 0 or below are ignored.
        /// </summary>
        internal void CheckMaxPulse()
        {
            int lowestPulse = -1;
            bool FacharztVorname = false;
            foreach (AilmentListItem item in _lvAilments.Items)
            {
                switch (item.AilmentDo.AilmentType)
                {
                    case "Operation":
                        if (item.AilmentDo.Parameter5 > 0)
                        {
                            if (item.AilmentDo.Parameter5 < lowestPulse || lowestPulse == -1)
                            {//only put lower or first pulses as lowest
                                lowestPulse = item.AilmentDo.Parameter5;
                                FacharztVorname = item.AilmentDo.Parameter6 == 1 ? true : false;
                            }
                        }
                        break;

                    case "Herzerkrankung":
                        if (item.AilmentDo.Parameter2 > 0)
                        {
                            if (item.AilmentDo.Parameter2 < lowestPulse || lowestPulse == -1)
                            {//only put lower or first pulses as lowest
                                lowestPulse = item.AilmentDo.Parameter2;
                                FacharztVorname = item.AilmentDo.Parameter3 == 1 ? true : false;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            // The cached values change even when _dontParse blocks the notification, so a later
            // identical result is not reported.
            if (lowestPulse != _MaxPulse || FacharztVorname != _facharzt)
            {
                _MaxPulse = lowestPulse;
                _facharzt = FacharztVorname;
                if (!_dontParse)
                {
                    _watcher.OnDataChange(this._ModuleInstance, lowestPulse, FacharztVorname);
                }
            }
        }

        /// <summary>
        /// The AilmentDO is taken before the item is removed, and the Module is told about the
        /// deletion only after the list has been resized and the locks rebuilt.
        /// </summary>
        private void _buttonDelete_Click(object sender, EventArgs e)
        {
            if (_lvAilments.SelectedItems.Count > 0)
            {
                AilmentListItem item = _lvAilments.Items[_lvAilments.SelectedIndex] as AilmentListItem;
                AilmentDO ailmentToDelete = item.AilmentDo;

                _lvAilments.Items.RemoveAt(_lvAilments.SelectedIndex);
                CalcHeights();
                LockModules();

                _ModuleInstance.AilmentDeleted(ailmentToDelete);
            }

        }

        /// <summary>
        /// Deleting is possible only while an entry of the documented list is selected.
        /// </summary>
        private void _lvAilments_SelectedIndexChanged(object sender, EventArgs e)
        {
            _buttonDelete.Enabled = _lvAilments.SelectedIndices.Count > 0;
        }

        /// <summary>
        /// Opens a fixed web page about diseases with the system's default handler; the symptom
        /// button below does the same for a symptom page.
        /// </summary>
        private void _buttonNetDoctor_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.netdoktor.de/krankheiten/index.shtml");
        }

        private void _buttonNetDoctorSymptome_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.netdoktor.de/symptome/index.shtml");
        }
    }

    /// <summary>
    /// Carries the ICD-10 number typed into the input control. The constructor is internal, so only
    /// this assembly creates these args; AilmentEnteredEventArgs does the same for the ailment
    /// name.
    /// </summary>
    public class ICD10NumberEnteredEventArgs : EventArgs
    {
        public string ICD10Number = String.Empty;
        internal ICD10NumberEnteredEventArgs(string s)
        {
            ICD10Number = s;
        }
    }

    public class AilmentEnteredEventArgs : EventArgs
    {
        public string AilmentName = String.Empty;
        internal AilmentEnteredEventArgs(string s)
        {
            AilmentName = s;
        }
    }
}
