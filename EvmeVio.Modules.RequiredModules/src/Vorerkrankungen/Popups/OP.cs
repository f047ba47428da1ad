/*
 * Lets the user record an operation for an ailment: an operation type, a location filtered by that
 * type, a time period and, for type ID 2, a maximum pulse with or without a specialist's value.
 * The host sets AilmentStructure first and then Ailment. Setting Ailment fills the type list from
 * the structure and, when the ailment already holds a type or location, narrows the lists to that
 * preselection. Changing the type refills the locations, and each selection change recomputes
 * whether everything needed is chosen. On submit, CheckDialogFinished validates the input, cancels
 * if anything is incomplete, and opens a follow-up pulse or acute-status dialog that sets MaxPulse
 * or IsAkut.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.TouchControls;
using PrideVo.EvmeVio.Vorerkrankungen.Data;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;
using EvmeVio.Localization;
using Globalization = EvmeVio.Application.Globalization;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups
{
    /// <summary>
    /// Popup fuer Operationen
    /// </summary>
    public class OP : UserControl
    {
        #region Variables

        /// <summary>
        /// The ailment being edited. It is set through the Ailment property and read on submit and
        /// by the online search button.
        /// </summary>
        private Ailment _ailment;

        /// <summary>
        /// Supplies the operation types and the locations for each type. It must be assigned before
        /// Ailment, LocationID or OPTypeID are set, because all of them query it.
        /// </summary>
        private IDataStructure _ailmentStructure;
        /// <summary>
        /// Operation types from the structure, sorted by Id. RefillLocationListBox indexes this
        /// list by the selected list box ID minus one.
        /// </summary>
        private List<ListObject> _OPTypeList = new List<ListObject>();
        /// <summary>
        /// Locations for the current type, sorted by Id. This list is rebuilt each time a type is
        /// chosen or resolved.
        /// </summary>
        private List<ListObject> _LocationList = new List<ListObject>();
        /// <summary>
        /// Part of the completeness test in SelectionChanged. It is set by ParseMaxPuls and forced
        /// true whenever the pulse box is hidden.
        /// </summary>
        private bool _maxPulseOK = false;
        /// <summary>
        /// Last pulse value. It is overwritten by TryParse, which writes 0 on a failed parse, by
        /// the 115 fallback, or by the pulse check dialog.
        /// </summary>
        private int _maxPuls = 0;
        /// <summary>
        /// Result of the last SelectionChanged call. CheckDialogFinished uses it to decide whether
        /// the submit is cancelled.
        /// </summary>
        private bool _allSelected = false;
        private bool _isAkut = false;
        /// <summary>
        /// Gates AlternateAdviceText. It starts true and is set true again on every edit of the
        /// advice box.
        /// </summary>
        private bool _adviceTextChanged = true;
        /// <summary>
        /// Preselected type and location IDs and their positions in the sorted lists, where -1
        /// means none. A non-negative location ID stops RefillLocationListBox from rebuilding the
        /// locations. A non-negative type ID makes it use that type instead of the selected item.
        /// </summary>
        private int _PreselectedOPTypeID = -1;
        private int _PreselectedOPTypeIndex = -1;
        private int _PreselectedOPLocationID = -1;
        private int _PreselectedOPLocationIndex = -1;

        private System.ComponentModel.IContainer components;
        private ListBox _lbOPType;
        private ListBox _lbLokation;
        private ListBox _lbAlter;
        private Label _lDynamicTitle;
        private ContentGroupBox _gbMaxpuls;
        private Label _lPuls;
        private OskTextBox _tbMaxPuls;
        private RadioButton _rbKeinFacharzt;
        private RadioButton _rbFacharzt;
        private OskTextBox _tbEmpfehlungen;
        private Label _lEmpfehlungen;
        private Button _buttonNetDoctor;

        /// <summary>
        /// Comparison for List.Sort that orders list objects ascending by Id, so list box order and
        /// index lookups follow Id order.
        /// </summary>
        public int SortElements(ListObject a, ListObject b)
        {
            return a.Id.CompareTo(b.Id);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the controls. Texts and period entries are filled later in OnLoad.
        /// </summary>
        public OP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer texts with localized strings and rebuilds the period list with IDs
        /// 0 to 10, matching the keys Zeitraum0 to Zeitraum10. All of this is skipped when no
        /// application instance exists, which leaves the designer defaults in place.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (Application.EvmeVioApplication.Instance != null)
            {
                _lDynamicTitle.Text = Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Titel");
                _gbMaxpuls.Text = Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Text.Belastungsgrenze");
                _lEmpfehlungen.Text = Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Text.Empfehlungen");
                _rbFacharzt.Text = Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Facharztangabe");
                _rbKeinFacharzt.Text = Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "keineFacharztangabe");
                _lPuls.Text = Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Maximalpuls");
                _buttonNetDoctor.Text = Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "OnlineSuche");
                _buttonNetDoctor.Visible = false;

                string[] periods =  new string[] 
                {
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum0"),
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum1"),
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum2"),
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum3"),
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum4"),
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum5"),
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum6"),
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum7"),
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum8"),
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum9"),
                    Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Zeitraum10")
                };

                // Clearing first makes the designer's entries be replaced rather than extended.
                // Each entry's ID equals its index, which AilmentAge relies on in both directions.
                _lbAlter.Items.Clear();
                int i = 0;
                foreach (string s in periods)
                {
                    IdLbObject item = new IdLbObject();
                    item.ID = i;
                    item.Name = s;
                    _lbAlter.Items.Add(item);
                    i++;
                }
            }
            base.OnLoad(e);
        }

        #endregion


        #region Public Members

        internal bool IsAkut
        {
            get { return _isAkut; }
            set { _isAkut = value; }
        }

        /// <summary>
        /// The getter returns the ID of the selected period, which equals its index given how
        /// OnLoad fills the list. The setter selects by index. The getter needs a selected item to
        /// read from.
        /// </summary>
        internal int AilmentAge
        {
            get { return (_lbAlter.SelectedItem as IdLbObject).ID; }
            set { _lbAlter.SelectedIndex = value; }
        }

        /// <summary>
        /// Returns the selected location ID, or -1 when nothing is selected. The setter records the
        /// ID as preselected, which also stops RefillLocationListBox from rebuilding the list. It
        /// then reduces the list box to that single location, looked up under the currently
        /// preselected type, so OPTypeID has to be set first.
        /// </summary>
        internal int LocationID
        {
            get
            {
                 if (_lbLokation.SelectedIndex != -1)
                {
                    return (_lbLokation.SelectedItem as IdLbObject).ID;
                }
                 else
                {
                    return -1;
                }
            }
            set
            {
                _PreselectedOPLocationID = value;
                _lbLokation.Items.Clear();
                _lbLokation.Items.Add(GetLocationListObjectFromID(value));
                _lbLokation.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Returns the selected type ID, or -1. Setting it records the preselection and leaves only
        /// that entry in the list, selected. The selection raises OpTypeChanged, which refills the
        /// locations for that type unless a location is already preselected.
        /// </summary>
        internal int OPTypeID
        {
            get
            {
                if (_lbOPType.SelectedIndex != -1)
                {
                    return (_lbOPType.SelectedItem as IdLbObject).ID;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                _PreselectedOPTypeID = value;
                _lbOPType.Items.Clear();
                _lbOPType.Items.Add(GetOPTypeListObjectFromID(value));
                _lbOPType.SelectedIndex = 0;
            }
        }

        internal int MaxPulse
        {
            get { return _maxPuls; }
            set { _maxPuls = value; }
        }

        /// <summary>
        /// Encodes the specialist radio button as 1 or 0. Setting any value other than 1 unchecks
        /// it.
        /// </summary>
        internal int Facharzt
        {
            get { if (_rbFacharzt.Checked == true) { return 1; } return 0; }
            set { _rbFacharzt.Checked = value == 1; }
        }

        /// <summary>
        /// Returns the advice text while the change flag is set, otherwise an empty string. The
        /// setter ignores an empty value, so it cannot clear the box.
        /// </summary>
        internal string AlternateAdviceText
        {
            get { if (_adviceTextChanged) { return _tbEmpfehlungen.Text; } else { return String.Empty; } }
            set { if (value != String.Empty) { _tbEmpfehlungen.Text = value; } }
        }

        /// <summary>
        /// Builds a one-line summary from the selected entries. For example, type X, location Y,
        /// period Z and pulse 130 with a specialist give "X Y, Z, &lt;pulse label&gt;:130
        /// (&lt;specialist text&gt;)". The pulse part appears only while the pulse box is visible.
        /// All three list boxes must have a selection.
        /// </summary>
        internal string AdditionalDescription
        {
            get
            {
                String desc = String.Empty;
                desc = (_lbOPType.SelectedItem as IdLbObject).Name;
                desc = desc + " " + (_lbLokation.SelectedItem as IdLbObject).Name;
                desc = desc + ", " + (_lbAlter.SelectedItem as IdLbObject).Name;

                if (_gbMaxpuls.Visible)
                {
                    desc = desc + ", " + Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Maximalpuls") + ":"
                        + _maxPuls.ToString();

                    if (_rbFacharzt.Checked == true)
                    {
                        desc = desc + " (" + Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Facharztangabe") + ")";
                    }
                    else
                    {
                        desc = desc + " (" + Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "keine Facharztangabe") + "!)";
                    }
                }
                return desc;
            }
        }

        /// <summary>
        /// Setting a non-null ailment appends its name to the title, copies its remark into the
        /// advice box and loads all operation types sorted by Id. If the ailment has a location,
        /// both lists are cut down to the preselected type and location. If it has only a type,
        /// just the type list is cut down. Those two branches cast the ailment to OPAilment.
        /// Setting null only clears the field.
        /// </summary>
        public Ailment Ailment
        {
            get { return _ailment; }
            set
            {
                _ailment = value;
                if (value != null)
                {
                    _ailment = value;
                    // The name is appended rather than replaced, so the title grows with each
                    // non-null assignment.
                    _lDynamicTitle.Text += " " + _ailment.Name;
                    _tbEmpfehlungen.Text = _ailment.Remark;
                    _lbOPType.Items.Clear();

                    _OPTypeList = new List<PrideVo.EvmeVio.Vorerkrankungen.Data.Lists.ListObject>(
                    _ailmentStructure.GetOPTypes());

                    _OPTypeList.Sort(SortElements);

                    foreach (NamedListObject o in _OPTypeList)
                    {
                        IdLbObject opType = new IdLbObject();
                        opType.ID = o.Id;
                        opType.Name = o.GerName;
                        _lbOPType.Items.Add(opType);
                    }

                    if (_ailment.LocationId > -1)
                    {     //preselection of both list boxes oper type and oper location 
                   
                        _lbOPType.Items.Clear();
                        // Finds the position of the ailment's type in the sorted type list by
                        // matching Id.
                        _PreselectedOPTypeID = (_ailment as OPAilment).OPType;
                        _PreselectedOPTypeIndex = -1;
                        for (int i = 0; i < _OPTypeList.Count; i++)
                        {
                            if ((_OPTypeList[i] as NamedListObject).Id == (_ailment as OPAilment).OPType)
                            {
                                _PreselectedOPTypeIndex = i;
                                break;
                            }

                        }
                        // Type ID 2 is the type that shows the maximum pulse box;
                        // RefillLocationListBox uses the same test.
                        if (_PreselectedOPTypeID == 2)
                        {
                            _gbMaxpuls.Visible = true;
                        }

                        // Locations are fetched for the preselected type, not the selected item,
                        // and sorted so that the index found below matches _LocationList.
                        _LocationList = new List<ListObject>(_ailmentStructure.GetOPLocations(_PreselectedOPTypeID));
                        _LocationList.Sort(SortElements);
                        _PreselectedOPLocationID = _ailment.LocationId;
                        for (int i = 0; i < _LocationList.Count; i++)
                        {
                            if ((_LocationList[i] as NamedListObject).Id == _ailment.LocationId)
                            {
                                _PreselectedOPLocationIndex = i;
                                break;
                            }
                        }

                        // Each list box ends up with exactly one entry: the preselected location
                        // and the preselected type.
                        IdLbObject idLocation = new IdLbObject();
                        idLocation.ID = (_LocationList[_PreselectedOPLocationIndex] as NamedListObject).Id;
                        idLocation.Name = (_LocationList[_PreselectedOPLocationIndex] as NamedListObject).GerName;
                        _lbLokation.Items.Clear();
                        _lbLokation.Items.Add(idLocation);

                        IdLbObject idOPType = new IdLbObject();
                        idOPType.ID = (_OPTypeList[_PreselectedOPTypeIndex] as NamedListObject).Id;
                        idOPType.Name = (_OPTypeList[_PreselectedOPTypeIndex] as NamedListObject).GerName;
                        _lbOPType.Items.Add(idOPType);
                        // Selecting the type raises OpTypeChanged. Because
                        // _PreselectedOPLocationID is already set, RefillLocationListBox leaves
                        // the single location alone, so this order keeps the preselection.
                        _lbOPType.SelectedIndex = 0;
                        _lbLokation.SelectedIndex = 0;
                        RefillLocationListBox();
                        //Ausgewählt, wenn nur OP-Typ vorgegeben ist
                    }
                    else if (_ailment.LocationId <= -1 && (_ailment as OPAilment).OPType > -1)
                    {
                        _lbOPType.Items.Clear();
                        _PreselectedOPTypeID = (_ailment as OPAilment).OPType;
                        _PreselectedOPTypeIndex = -1;
                        for (int i = 0; i < _OPTypeList.Count; i++)
                        {
                            if ((_OPTypeList[i] as NamedListObject).Id == (_ailment as OPAilment).OPType)
                            {
                                _PreselectedOPTypeIndex = i;
                                break;
                            }

                        }
                        if (_PreselectedOPTypeID == 2)
                        {
                            _gbMaxpuls.Visible = true;
                        }

                     

                        IdLbObject idOPType = new IdLbObject();
                        idOPType.ID = (_OPTypeList[_PreselectedOPTypeIndex] as NamedListObject).Id;
                        idOPType.Name = (_OPTypeList[_PreselectedOPTypeIndex] as NamedListObject).GerName;
                        _lbOPType.Items.Add(idOPType);
                        // Selecting raises OpTypeChanged, which fills the locations for
                        // _PreselectedOPTypeID because no location is preselected.
                        _lbOPType.SelectedIndex = 0;
                        RefillLocationListBox();

                    }
                }
            }
        }
        /// <summary>
        /// Reloads and sorts the locations for the preselected type, replacing _LocationList.
        /// Returns an entry for the matching Id, or null when none matches.
        /// </summary>
        private IdLbObject GetLocationListObjectFromID(int location)
        {
            _LocationList = new List<ListObject>(_ailmentStructure.GetOPLocations(_PreselectedOPTypeID));
            _LocationList.Sort(SortElements);
            for (int i = 0; i < _LocationList.Count; i++)
            {
                NamedListObject l = _LocationList[i] as NamedListObject;
                if (l.Id == location)
                {
                    return new IdLbObject() { ID = l.Id, Name = l.GerName };
                }
            }
            return null;
        }

        /// <summary>
        /// Reloads and sorts all operation types into _OPTypeList. Returns a list box entry for the
        /// matching Id, or null when none matches.
        /// </summary>
        private IdLbObject GetOPTypeListObjectFromID(int opType)
        {
            _OPTypeList = new List<PrideVo.EvmeVio.Vorerkrankungen.Data.Lists.ListObject>(
        _ailmentStructure.GetOPTypes());
            _OPTypeList.Sort(SortElements);
            for (int i = 0; i < _OPTypeList.Count; i++)
            {
                NamedListObject l = _OPTypeList[i] as NamedListObject;
                if (l.Id == opType)
                {
                    return new IdLbObject() { ID = l.Id, Name = l.GerName };
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the location list for the chosen type, but only when no location is
        /// preselected. Without a preselected type, it uses the selected type entry, toggles the
        /// pulse box for type ID 2 and re-checks the pulse. With a preselected type, it loads that
        /// type's locations and leaves the pulse box as it was set elsewhere.
        /// </summary>
        private void RefillLocationListBox()
        {
            if (_PreselectedOPLocationID < 0)
            {
                if (_PreselectedOPTypeID < 0)
                {
                    // Maps the selected ID to a position in the ID-sorted type list by subtracting
                    // one, which holds when the IDs run 1, 2, 3 without gaps. For example, ID 2
                    // gives index 1.
                    int index = (_lbOPType.SelectedItem as IdLbObject).ID - 1;
                    if ((_OPTypeList[index] as NamedListObject).Id == 2)
                    {
                        _gbMaxpuls.Visible = true;
                        // Re-validates the current text so that _maxPulseOK reflects the
                        // now-visible box.
                        ParseMaxPuls(this, new EventArgs());
                    }
                    else
                    {
                        _gbMaxpuls.Visible = false;
                        // A hidden pulse box must not block completion, so the flag is set true.
                        _maxPulseOK = true;
                    }

                    _LocationList = new List<ListObject>(_ailmentStructure.GetOPLocations((_lbOPType.SelectedItem as IdLbObject).ID));
                    _LocationList.Sort(SortElements);

                    _lbLokation.Items.Clear();
                    foreach (NamedListObject no in _LocationList)
                    {
                        IdLbObject location = new IdLbObject();
                        location.ID = no.Id;
                        location.Name = no.GerName;
                        _lbLokation.Items.Add(location);
                    }
                }
                else
                {
                    _LocationList = new List<ListObject>(_ailmentStructure.GetOPLocations(_PreselectedOPTypeID));
                    _LocationList.Sort(SortElements);

                    _lbLokation.Items.Clear();
                    foreach (NamedListObject no in _LocationList)
                    {
                        IdLbObject location = new IdLbObject();

                        location.ID = no.Id;
                        location.Name = no.GerName;
                        _lbLokation.Items.Add(location);
                    }
                }
            }
        }

        /// <summary>
        /// Write-only. It must be set before Ailment or the ID setters, which all query it.
        /// </summary>
        public IDataStructure AilmentStructure
        {
            set
            {
                _ailmentStructure = value;
            }
        }

        #endregion

        #region EventHandler
        /// <summary>
        /// Handles pulse text changes and is also called directly. It accepts integers from 25 to
        /// 220 inclusive. For example, "130" passes and gets the default text color, while "24",
        /// "221" or "abc" get the error color and clear _maxPulseOK.
        /// </summary>
        private void ParseMaxPuls(object sender, EventArgs e)
        {
            if (int.TryParse(_tbMaxPuls.Text, out _maxPuls))
            {
                if (_maxPuls < 25 || _maxPuls > 220)
                {
                    _tbMaxPuls.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                    _maxPulseOK = false;
                }
                else
                {
                    _tbMaxPuls.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                    _maxPulseOK = true;
                }
            }
            else
            {
                _tbMaxPuls.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                _maxPulseOK = false;
            }
        }

        /// <summary>
        /// Handles list and radio button changes. The pulse text box is enabled only while the
        /// specialist option is checked. Complete means a specialist choice is made or the pulse
        /// box is hidden, the pulse is valid, and all three lists have a selection.
        /// </summary>
        private void SelectionChanged(object sender, EventArgs e)
        {
            _tbMaxPuls.Enabled = _rbFacharzt.Checked;
            _allSelected = (_rbFacharzt.Checked || _rbKeinFacharzt.Checked || !_gbMaxpuls.Visible) && _maxPulseOK && (_lbAlter.SelectedIndex != -1) && (_lbLokation.SelectedIndex != -1) && (_lbOPType.SelectedIndex != -1);
        }

        /// <summary>
        /// The refill runs first because clearing the locations removes their selection. The
        /// following check then reports incomplete until a location is picked again.
        /// </summary>
        private void OpTypeChanged(object sender, EventArgs e)
        {
            RefillLocationListBox();
            SelectionChanged(sender, e);
        }

        /// <summary>
        /// Submit callback from the host dialog. It re-validates the pulse, or treats it as valid
        /// when the box is hidden, recomputes completeness and cancels the submit if anything is
        /// missing. When the input is complete, AlwaysAcute or a visible pulse box marks the
        /// ailment acute and takes the pulse path. Otherwise an acute-status dialog decides.
        /// </summary>
        public void CheckDialogFinished(EvmeVioDialog sender, SubmitEventArgs args)
        {
            if (_gbMaxpuls.Visible)
            {
                ParseMaxPuls(sender, new EventArgs());
            }
            else
            {
                _maxPulseOK = true;
            }
            SelectionChanged(sender, new EventArgs());

            args.Cancel = !_allSelected;

            if (_allSelected)
            {
                if (_ailment.AlwaysAcute || _gbMaxpuls.Visible)
                {
                    _isAkut = true; //Immer akut wenn MaxPuls oder AlwaysAcute

                    // Without a specialist's value, only the warning is shown and the method
                    // returns. The pulse check dialog never runs, and _maxPuls is set to the
                    // safety value named in the warning.
                    if (_rbKeinFacharzt.Checked == true)
                    {
                        _maxPuls = 115;
                        EvmeVioUI.Instance.ShowConfirm("Ohne Facharztangabe wird ein Sicherheitswert von 115 als Maximalpuls eingesetzt. "
                            + "Der Kunde sollte baldmöglichst eine Information vom Facharzt einholen. Bis dahin trainiert der Kunde auf eigene Gefahr");
                        return;
                    }

                    // The check dialog starts from the entered pulse and may change it. Its value
                    // is copied back even when the dialog is cancelled.
                    MaximalpulsCheck check = new MaximalpulsCheck();
                    check.MaxPulse = _maxPuls;
                    if (EvmeVioUI.Instance.ShowDialog(check, check.CheckDialogFinished, Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "Maximalpuls"), check.Width + 155, check.Height + 122, true) ==
                        DialogResult.Cancel)
                    {
                        args.Cancel = true;
                    }
                    _maxPuls = check.MaxPulse;
                }
                else
                {
                    // Periods at index 0 and 1 preselect acute in the dialog. The user's answer
                    // then becomes IsAkut, also after a cancel.
                    Akut check = new Akut();
                    if (_lbAlter.SelectedIndex < 2)
                    {
                        check.IsAkut = true;
                    }
                    if (EvmeVioUI.Instance.ShowDialog(check, Globalization.GlobalizationManager.Instance.GetUIString(GetType(), "AkutStatus"), check.Width + 155, check.Height + 122, true, true)
                        == DialogResult.Cancel)
                    {
                        args.Cancel = true;
                    }
                    IsAkut = check.IsAkut;
                }
            }
        }

        /// <summary>
        /// Any edit marks the advice text as changed for AlternateAdviceText.
        /// </summary>
        private void _tbEmpfehlungen_TextChanged(object sender, EventArgs e)
        {
            _adviceTextChanged = true;
        }

        /// <summary>
        /// Opens an online search for the ailment name, escaped for the query string, with the
        /// current language code as a parameter. A null name is searched as an empty string. OnLoad
        /// hides this button.
        /// </summary>
        private void _buttonNetDoctor_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://search.netdoktor.com/results.html?qt=" + Uri.EscapeDataString(_ailment.Name ?? String.Empty) + "&col=depuball&la="+Globalization.GlobalizationManager.LanguageCode);
        }
        #endregion

        #region Code generated by the designer

        /// <summary>
        /// Disposes the designer components when disposing explicitly, then disposes the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The period entries added here are replaced in OnLoad, and the location
        /// entries are replaced once a type is chosen or preselected. The pulse box starts with
        /// "115" and stays disabled until the specialist option is checked.
        /// </summary>
        private void InitializeComponent()
        {
            this._lbOPType = new System.Windows.Forms.ListBox();
            this._lbLokation = new System.Windows.Forms.ListBox();
            this._lbAlter = new System.Windows.Forms.ListBox();
            this._lDynamicTitle = new System.Windows.Forms.Label();
            this._gbMaxpuls = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._lPuls = new System.Windows.Forms.Label();
            this._tbMaxPuls = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._rbKeinFacharzt = new System.Windows.Forms.RadioButton();
            this._rbFacharzt = new System.Windows.Forms.RadioButton();
            this._tbEmpfehlungen = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._lEmpfehlungen = new System.Windows.Forms.Label();
            this._buttonNetDoctor = new System.Windows.Forms.Button();
            this._gbMaxpuls.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbOPType
            // 
            this._lbOPType.FormattingEnabled = true;
            this._lbOPType.HorizontalScrollbar = true;
            this._lbOPType.Location = new System.Drawing.Point(6, 35);
            this._lbOPType.Name = "_lbOPType";
            this._lbOPType.Size = new System.Drawing.Size(209, 160);
            this._lbOPType.TabIndex = 13;
            this._lbOPType.SelectedIndexChanged += new System.EventHandler(this.OpTypeChanged);
            // 
            // _lbLokation
            // 
            this._lbLokation.FormattingEnabled = true;
            this._lbLokation.HorizontalScrollbar = true;
            this._lbLokation.Items.AddRange(new object[] {
            "rechts",
            "links",
            "beidseits",
            "nicht zutreffend",
            "- keine Angabe"});
            this._lbLokation.Location = new System.Drawing.Point(221, 35);
            this._lbLokation.Name = "_lbLokation";
            this._lbLokation.Size = new System.Drawing.Size(131, 160);
            this._lbLokation.TabIndex = 12;
            this._lbLokation.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lbAlter
            // 
            this._lbAlter.FormattingEnabled = true;
            this._lbAlter.HorizontalScrollbar = true;
            this._lbAlter.Items.AddRange(new object[] {
            "weniger als 3 Monate",
            "weniger als 6 Monate",
            "weniger als 1 Jahr",
            "weniger als 3 Jahre",
            "älter als 3 Jahre",
            "- keine Angabe"});
            this._lbAlter.Location = new System.Drawing.Point(358, 35);
            this._lbAlter.Name = "_lbAlter";
            this._lbAlter.Size = new System.Drawing.Size(115, 160);
            this._lbAlter.TabIndex = 11;
            this._lbAlter.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lDynamicTitle
            // 
            this._lDynamicTitle.AutoSize = true;
            this._lDynamicTitle.Location = new System.Drawing.Point(3, 0);
            this._lDynamicTitle.Name = "_lDynamicTitle";
            this._lDynamicTitle.Size = new System.Drawing.Size(53, 13);
            this._lDynamicTitle.TabIndex = 10;
            this._lDynamicTitle.Text = "Operation";
            // 
            // _gbMaxpuls
            // 
            this._gbMaxpuls.Clickable = true;
            this._gbMaxpuls.Controls.Add(this._lPuls);
            this._gbMaxpuls.Controls.Add(this._tbMaxPuls);
            this._gbMaxpuls.Controls.Add(this._rbKeinFacharzt);
            this._gbMaxpuls.Controls.Add(this._rbFacharzt);
            this._gbMaxpuls.DrawLine = true;
            this._gbMaxpuls.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._gbMaxpuls.Location = new System.Drawing.Point(479, 35);
            this._gbMaxpuls.Name = "_gbMaxpuls";
            this._gbMaxpuls.Size = new System.Drawing.Size(119, 160);
            this._gbMaxpuls.TabIndex = 21;
            this._gbMaxpuls.TabStop = false;
            this._gbMaxpuls.Text = "Belastungsgrenze";
            // 
            // _lPuls
            // 
            this._lPuls.Location = new System.Drawing.Point(6, 98);
            this._lPuls.Name = "_lPuls";
            this._lPuls.Size = new System.Drawing.Size(107, 17);
            this._lPuls.TabIndex = 21;
            this._lPuls.Text = "Maximalpuls";
            this._lPuls.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _tbMaxPuls
            // 
            this._tbMaxPuls.Enabled = false;
            this._tbMaxPuls.Location = new System.Drawing.Point(43, 117);
            this._tbMaxPuls.Name = "_tbMaxPuls";
            this._tbMaxPuls.Size = new System.Drawing.Size(31, 20);
            this._tbMaxPuls.TabIndex = 2;
            this._tbMaxPuls.Text = "115";
            this._tbMaxPuls.TextChanged += new System.EventHandler(this.ParseMaxPuls);
            // 
            // _rbKeinFacharzt
            // 
            this._rbKeinFacharzt.AutoSize = true;
            this._rbKeinFacharzt.Location = new System.Drawing.Point(6, 53);
            this._rbKeinFacharzt.Name = "_rbKeinFacharzt";
            this._rbKeinFacharzt.Size = new System.Drawing.Size(102, 30);
            this._rbKeinFacharzt.TabIndex = 1;
            this._rbKeinFacharzt.TabStop = true;
            this._rbKeinFacharzt.Text = "keine \r\nFacharztangabe";
            this._rbKeinFacharzt.UseVisualStyleBackColor = true;
            this._rbKeinFacharzt.CheckedChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _rbFacharzt
            // 
            this._rbFacharzt.AutoSize = true;
            this._rbFacharzt.Location = new System.Drawing.Point(6, 30);
            this._rbFacharzt.Name = "_rbFacharzt";
            this._rbFacharzt.Size = new System.Drawing.Size(102, 17);
            this._rbFacharzt.TabIndex = 0;
            this._rbFacharzt.TabStop = true;
            this._rbFacharzt.Text = "Facharztangabe";
            this._rbFacharzt.UseVisualStyleBackColor = true;
            this._rbFacharzt.CheckedChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _tbEmpfehlungen
            // 
            this._tbEmpfehlungen.Location = new System.Drawing.Point(6, 218);
            this._tbEmpfehlungen.Multiline = true;
            this._tbEmpfehlungen.Name = "_tbEmpfehlungen";
            this._tbEmpfehlungen.Size = new System.Drawing.Size(592, 38);
            this._tbEmpfehlungen.TabIndex = 22;
            this._tbEmpfehlungen.TextChanged += new System.EventHandler(this._tbEmpfehlungen_TextChanged);
            // 
            // _lEmpfehlungen
            // 
            this._lEmpfehlungen.AutoSize = true;
            this._lEmpfehlungen.Location = new System.Drawing.Point(3, 202);
            this._lEmpfehlungen.Name = "_lEmpfehlungen";
            this._lEmpfehlungen.Size = new System.Drawing.Size(75, 13);
            this._lEmpfehlungen.TabIndex = 23;
            this._lEmpfehlungen.Text = "Empfehlungen";
            // 
            // _buttonNetDoctor
            // 
            this._buttonNetDoctor.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonNetDoctor.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.world_link;
            this._buttonNetDoctor.Location = new System.Drawing.Point(494, 218);
            this._buttonNetDoctor.Name = "_buttonNetDoctor";
            this._buttonNetDoctor.Size = new System.Drawing.Size(104, 37);
            this._buttonNetDoctor.TabIndex = 24;
            this._buttonNetDoctor.Text = "Suche online...";
            this._buttonNetDoctor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonNetDoctor.UseVisualStyleBackColor = true;
            this._buttonNetDoctor.Visible = false;
            this._buttonNetDoctor.Click += new System.EventHandler(this._buttonNetDoctor_Click);
            // 
            // OP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonNetDoctor);
            this.Controls.Add(this._lEmpfehlungen);
            this.Controls.Add(this._tbEmpfehlungen);
            this.Controls.Add(this._gbMaxpuls);
            this.Controls.Add(this._lbOPType);
            this.Controls.Add(this._lbLokation);
            this.Controls.Add(this._lbAlter);
            this.Controls.Add(this._lDynamicTitle);
            this.Name = "OP";
            this.Size = new System.Drawing.Size(605, 262);
            this._gbMaxpuls.ResumeLayout(false);
            this._gbMaxpuls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
