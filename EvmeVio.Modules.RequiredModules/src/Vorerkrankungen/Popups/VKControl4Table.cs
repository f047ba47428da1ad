/*
 * Lets the user qualify an ailment in a four-column table: an entry from the module's ailment
 * structure (joint, bone, muscle or fracture, chosen by Type), a location, a time range and a
 * treatment type, plus an editable advice text. The constructor fills the lists with globalized
 * entries, then applies the ailment and the type; an ailment with a LocationId of zero or more
 * pins the first list, and for zero also the location list, to a single preselected entry. Picking
 * a spine-related entry opens a spine dialog whose result pins both lists the same way. The host
 * dialog calls CheckDialogFinished on submit, which keeps the dialog open until every list has a
 * selection and then decides acute versus chronic. The _dontparse flag mutes the first list's
 * handler while lists are rebuilt in code.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups
{
	/// <summary>
	/// Summary description for VKControl4Table.
	/// </summary>
	public class VKControl4Table : UserControl
	{
		#region private fields

		private Ailment _ailment;

		private PrideVo.EvmeVio.Vorerkrankungen.Data.IDataStructure _ailmentstructure;
		/// <summary>
		/// Entries from the ailment structure for the current Type, sorted with the ListObject
		/// comparer before they are copied into the first list.
		/// </summary>
		private ArrayList _listObjects;
		/// <summary>
		/// True only when all four lists have a selection; recomputed by SelectionChanged and read
		/// by CheckDialogFinished to allow or cancel the submit.
		/// </summary>
		private bool _allSelected = false;
		private bool _isAkut = false;

		private string _enteredSynonyme = string.Empty;
		/// <summary>
		/// While true, Table1IndexChange does nothing, so clearing and refilling the first list in
		/// code does not update the ID fields or open the spine dialog.
		/// </summary>
		private bool _dontparse = false;
		/// <summary>
		/// The six ID fields use -1 for "not set"; Table1IndexChange sets the one matching the
		/// current Type and resets the other kinds to -1.
		/// </summary>
		private int _jointID = -1;
		private int _muscleID = -1;
		private int _boneID = -1;
		private int _fractureID = -1;
		private int _intravertebralgelenk = -1;
		private int _wirbelID = -1;
		private bool _differentAdviceText = true;
        /// <summary>
        /// Shown as the name of a preselected entry whose LocationId is 500; keeps the German
        /// default when no application instance exists.
        /// </summary>
        private string _globalizedSpineName = "not globalized";
        /// <summary>
        /// When not -1, overrides the location list's selected index in LokationID and blocks the
        /// LokationID setter.
        /// </summary>
        private int _preselectedLokationID = -1;
        /// <summary>
        /// Once non-null, the Type setter no longer rebuilds the first list, so a preselected entry
        /// survives later Type assignments.
        /// </summary>
        private IdLbObject _preselectedJointBoneMuscleFracture = null;

		private int _Type;
		private Module _module;

		private IContainer components;
		private ListBox _lbJoint;
		private ListBox _lbLokation;
		private ListBox _lbAlter;
		private ListBox _lbBehandlungsart;
		private Label _lDynamicTitle;
		private Label _lEmpfehlungen;
		private OskTextBox _tbEmpfehlungen;
		private Button _buttonNetDoctor;
		#endregion

		/// <summary>
		/// Initialize the tabs with default inquiries 
		/// based only on the type of complaint
		/// </summary>
		public VKControl4Table(Ailment ailment, int type, Module module)
        {
            // Must run first: every later step writes to the controls this creates.
            InitializeComponent();

            _module = module;
            // Fallback name used when the application instance is absent and the globalized lookup
            // below is skipped.
            _globalizedSpineName = "Wirbelsäule";
            _ailmentstructure = module._ailmentStructure;

            // Without an application instance the lists keep their designer strings and neither
            // the ailment nor the type is applied.
            if (EvmeVio.Application.EvmeVioApplication.Instance != null)
            {
                _globalizedSpineName = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Wirbelsaeule");

                _lDynamicTitle.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Titel");
                _buttonNetDoctor.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "OnlineSuche");
                _buttonNetDoctor.Visible = false;
                _lEmpfehlungen.Text = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Text.Empfehlungen");

                // Muted so the Clear and Add calls below cannot run Table1IndexChange on a
                // half-built list.
                _dontparse = true;
                _lbJoint.Items.Clear();
                // The first two fixed entries carry IDs -1 and 0; real entries follow with their
                // structure IDs.
                IdLbObject lbo = new IdLbObject();
                lbo.Name = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Gelenk0");
                lbo.ID = -1;
                _lbJoint.Items.Add(lbo);

                lbo = new IdLbObject();
                lbo.Name = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Gelenk1");
                lbo.ID = 0;
                _lbJoint.Items.Add(lbo);

                _listObjects = new ArrayList(_ailmentstructure.GetJoints());
                _listObjects.Sort(new ListObject());
                foreach (NamedListObject n in _listObjects)
                {
                    lbo = new IdLbObject();
                    lbo.Name = n.GerName;
                    lbo.ID = n.Id;
                    _lbJoint.Items.Add(lbo);
                }
                _dontparse = false;

                // Ten globalized time ranges replace the designer items; each gets its position as
                // ID, so IDs 0 to 9 equal the list index that AilmentAge returns.
                string[] Zeitraum = new string[]{
                                                    EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum1"),
                                                    EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum2"),
                                                    EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum3"),
                                                    EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum4"),
                                                    EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum5"),
                                                    EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum6"),                                       
                                                    EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum7"),
                                                    EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum8"),
                                                    EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum9"),
                                                    EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum10")
                                                };
                _lbAlter.Items.Clear();
                int i = 0;
                foreach (string zeit in Zeitraum)
                {
                    lbo = new IdLbObject();
                    lbo.ID = i;
                    lbo.Name = zeit;
                    _lbAlter.Items.Add(lbo);
                    i++;
                }


                // Three treatment types with IDs 0 to 2, matching the index returned by
                // TreatmentType.
                string[] Inden = new string[]{
                                                 EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Behandlung0"),
                                                 EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Behandlung1"),
                                                 EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Behandlung2")
                                             };
                _lbBehandlungsart.Items.Clear();
                i = 0;
                foreach (string inde in Inden)
                {
                    lbo = new IdLbObject();
                    lbo.ID = i;
                    lbo.Name = inde;
                    _lbBehandlungsart.Items.Add(lbo);
                    i++;
                }

                // Five location entries with IDs 0 to 4; the preselection code later reuses
                // positions 3 and 4 as fixed location IDs.
                string[] Seite = new string[]{
                                                 EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Lokation0"),
                                                 EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Lokation1"),
                                                 EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Lokation2"),
                                                 EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Lokation3"),
                                                 EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Lokation4")
                                             };
                _lbLokation.Items.Clear();
                i = 0;
                foreach (string seite in Seite)
                {
                    lbo = new IdLbObject();
                    lbo.ID = i;
                    lbo.Name = seite;
                    _lbLokation.Items.Add(lbo);
                    i++;
                }


                // The backing field is set before Ailment because the Ailment setter switches on
                // Type to choose the lookup mode for a preselected entry.
                _Type = type;
                Ailment = ailment;
                // Runs the Type setter, which rebuilds the first list for this type and resets the
                // title unless Ailment has just preselected an entry.
                Type = type;
            }
        }

        #region Public Fields
        /// <summary>
        /// If organ1 is a joint this property stores its id
        /// </summary>
        public int JointID
        {
            get { return _jointID; }
            set { _jointID = value; }
        }

        /// <summary>
        /// If organ1 is a bone this property stores its id
        /// </summary>
        public int BoneID
        {
            get { return _boneID; }
            set { _boneID = value; }
        }

        /// <summary>
        /// If organ1 is a muscle this property stores its id
        /// </summary>
        public int MuscleID
        {
            get { return _muscleID; }
            set { _muscleID = value; }
        }

        /// <summary>
        /// If organ1 is a fracture this property stores its id
        /// </summary>
        public int FractureID
        {
            get { return _fractureID; }
            set { _fractureID = value; }
        }

        /// <summary>
        /// Stores the id of a selected intravertebral joint
        /// </summary>
        public int IntravertebralID
        {
            get { return _intravertebralgelenk; }
            set { _intravertebralgelenk = value; }
        }

        /// <summary>
        /// Stores the id of a selected vertebra
        /// </summary>
        public int WirbelID
        {
            get { return _wirbelID; }
            set { _wirbelID = value; }
        }

        /// <summary>
        /// Get or set current pain location
        /// </summary>
        public int LokationID
        {
            // A preselected location wins over the list; for example, after the spine dialog this
            // returns 4 although the list's only item sits at index 0.
            get
            {
                if (_preselectedLokationID != -1)
                {
                    return _preselectedLokationID;
                }
                else
                {
                    return _lbLokation.SelectedIndex;
                }
            }

            set
            {
                // The setter only acts when no location is preselected. When one is preselected,
                // assignments are ignored.
                if (_preselectedLokationID == -1)
                {
                    this._lbLokation.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// Is the complaint acute or chronic?
        /// </summary>
        public bool IsAkut
        {
            get { return _isAkut; }
        }

        /// <summary>
        /// Get the currently selected advice text
        /// </summary>
        public string AlternateAdviceText
        {
            get
            {
                // The flag starts true and AdviceChanged sets it true again on every text change,
                // including the one caused by the Ailment setter writing the remark.
                if (_differentAdviceText)
                {
                    return this._tbEmpfehlungen.Text;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Get the selected Id for selected age category
        /// </summary>
        public int AilmentAge
        {
            get
            {
                // Equals the selected entry's ID, since the constructor numbers the time ranges 0
                // upwards in list order; -1 when nothing is selected.
                return this._lbAlter.SelectedIndex;
            }
        }

        /// <summary>
        /// Get the selected Id for selected treatment type
        /// </summary>
        public int TreatmentType
        {
            get
            {
                // Like AilmentAge, the index equals the treatment ID; -1 when nothing is selected.
                return this._lbBehandlungsart.SelectedIndex;
            }
        }

        /// <summary>
        /// Get the current selection as string for remark
        /// </summary>
        public string AdditionalDescription
        {
            get
            {
                // Expects each of the four lists to have a selected IdLbObject; the text has the
                // form "entry location, time range, treatment".
                return ((IdLbObject)_lbJoint.SelectedItem).Name + " " + ((IdLbObject)_lbLokation.SelectedItem).Name + ", " + ((IdLbObject)_lbAlter.SelectedItem).Name + ", " + ((IdLbObject)_lbBehandlungsart.SelectedItem).Name;
            }
        }
        #endregion

       

        #region Public Properties
        /// <summary>
        /// Set the type of selection
        /// </summary>
        public int Type
		{
			get{return _Type;}
			// Rebuilds the first list from the structure for the new type, but only while no entry
			// is preselected: 0 joints, 1 bones, 2 muscles, 3 fractures, any other value joints.
			set
            {
				_Type = value;
                if (_preselectedJointBoneMuscleFracture == null)
                {
                    // Mutes Table1IndexChange for the rebuild and restores it at the end, so the
                    // two fixed entries and the sorted items are added without side effects.
                    _dontparse = true; _lbJoint.Items.Clear(); IdLbObject lbo = new IdLbObject();
                    lbo.Name = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Gelenk0"); lbo.ID = -1; this._lbJoint.Items.Add(lbo);
                    lbo = new IdLbObject(); lbo.Name = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Gelenk1"); lbo.ID = 0; this._lbJoint.Items.Add(lbo);

                    // Overwrites any title text set earlier, including what the Ailment setter
                    // appended; requires _ailment to be set already.
                    _lDynamicTitle.Text = _ailment.Name;
                    if (_enteredSynonyme != string.Empty)
                        _lDynamicTitle.Text += " (" + _enteredSynonyme + ")";

                    switch (Type)
                    {
                        case 0:
                            _listObjects = new ArrayList(_ailmentstructure.GetJoints()); break;
                        case 1:
                            _listObjects = new ArrayList(_ailmentstructure.GetBones()); break;
                        case 2:
                            _listObjects = new ArrayList(_ailmentstructure.GetMuscles()); break;
                        case 3:
                            _listObjects = new ArrayList(_ailmentstructure.GetFractures()); break;
                        default:
                            _listObjects = new ArrayList(_ailmentstructure.GetJoints()); break;
                    }
                    _listObjects.Sort(new ListObject());
                    foreach (NamedListObject n in _listObjects)
                    {
                        lbo = new IdLbObject();
                        lbo.Name = n.GerName;
                        lbo.ID = n.Id;
                        _lbJoint.Items.Add(lbo);
                    }
                    _dontparse = false;
                }
            }
		}

        /// <summary>
        /// Get or set current ailment of the control
        /// </summary>
        public Ailment Ailment
		{
			get
			{
				return _ailment;
			}

			set
			{
				// A null value clears the ailment and the control's Text but leaves the lists and
				// any preselection as they are.
				if (value != null)
				{
					_ailment = value;
					// Appends to the current title; the later Type setter replaces it again unless
					// an entry gets preselected here.
					_lDynamicTitle.Text += " " + _ailment.Name;
					this.Text = _ailment.Name;
					if (_enteredSynonyme != string.Empty)
						this.Text += " (" + _enteredSynonyme + ")";
					// Writing the remark raises TextChanged, which runs AdviceChanged.
					this._tbEmpfehlungen.Text = _ailment.Remark;
                    // A LocationId of -1 or below leaves the lists free; 0 and positive values pin
                    // the first list to one entry.
                    if (_ailment.LocationId > -1)
                    {
                       
                        if (_ailment.LocationId > 0)
                        {
                            _preselectedJointBoneMuscleFracture = new IdLbObject();                            
                            _preselectedJointBoneMuscleFracture.ID = _ailment.LocationId;
                            // Type 2 and any value outside 0 to 3 look up with the enum's default
                            // mode, since the switch assigns no specific mode for them.
                            PrideVo.EvmeVio.Vorerkrankungen.Data.Lists.ListEditMode elEditMode = default(PrideVo.EvmeVio.Vorerkrankungen.Data.Lists.ListEditMode);
                            switch (Type)
                            {
                                case 0: elEditMode = PrideVo.EvmeVio.Vorerkrankungen.Data.Lists.ListEditMode.Joint; break;
                                case 1: elEditMode = PrideVo.EvmeVio.Vorerkrankungen.Data.Lists.ListEditMode.Bone; break;
                                case 2: elEditMode = default(PrideVo.EvmeVio.Vorerkrankungen.Data.Lists.ListEditMode); break;
                                case 3: elEditMode = PrideVo.EvmeVio.Vorerkrankungen.Data.Lists.ListEditMode.Fracture; break;
                            }

                            // 500 stands for the whole spine and takes the globalized spine name
                            // instead of a structure lookup.
                            if (_ailment.LocationId == 500)
                            {
                                _preselectedJointBoneMuscleFracture.Name = _globalizedSpineName;
                            }
                            else
                            {
                                _preselectedJointBoneMuscleFracture.Name = _ailmentstructure.LookupListObject(_preselectedJointBoneMuscleFracture.ID, elEditMode).GerName;
                            }
                            
                        }
                        else if (_ailment.LocationId == 0)
                        {
                            // LocationId 0 reuses the second fixed entry's name and ID and fixes
                            // the location to 3, while the location list shows a single item named
                            // after that entry.
                            _preselectedJointBoneMuscleFracture = new IdLbObject();
                            _preselectedJointBoneMuscleFracture.ID = 0;
                            _preselectedJointBoneMuscleFracture.Name = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Gelenk1");
                            _preselectedLokationID = 3;
                            _lbLokation.Items.Clear();
                            IdLbObject miscellaneous = new IdLbObject();
                            miscellaneous.Name = EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Gelenk1");
                            miscellaneous.ID = 0;
                            _lbLokation.Items.Add(miscellaneous);
                            // This raises SelectionChanged, so the location counts as selected for
                            // the submit check.
                            _lbLokation.SelectedIndex = 0;
                        }
                        // Both preselection branches end here: the first list holds only the
                        // preselected entry and selects it. Because _dontparse is false, selecting
                        // raises Table1IndexChange, which sets the matching ID field and, for a
                        // spine-related ID, opens the spine dialog.
                        _lbJoint.Items.Clear();                        
                        _lbJoint.Items.Add(_preselectedJointBoneMuscleFracture);
                        _lbJoint.SelectedIndex = 0;
                    }
				}
				else
				{
					_ailment = null;
					this.Text="";
				}
			}
		}

        /// <summary>
        /// Get the control also by one of the ailments synonyms entered in SearchSemiAutoControl
        /// </summary>
		public string EnteredSynonyme
		{
			set
			{
				// Only the control's Text is refreshed; the title label picks up the synonym only
				// on the next Type assignment.
				_enteredSynonyme = value;
				if (_ailment != null)
				{
					this.Text = _ailment.Name;
					if (_enteredSynonyme != string.Empty)
						this.Text += " (" + _enteredSynonyme + ")";
				}
			}
		}
        #endregion 

        #region Event's
        #region private methods
		/// <summary>
		/// Turns the selection in the first list into the ID field for the current type and clears
		/// the ID fields of the other kinds, so at most one kind carries an ID after each change.
		/// </summary>
		private void Table1IndexChange(object sender, EventArgs e)
		{
            if (!_dontparse)
            {
                switch (_Type)
                {
                    case 0: //Joint Joint.Id=500
                        _jointID = _lbJoint.SelectedItem is IdLbObject ? ((IdLbObject)_lbJoint.SelectedItem).ID : -1;

                        // Gives -2 to a selection at index 1 whose item carries ID -1, keeping it
                        // apart from -1, which means no usable selection.
                        if (this._jointID == -1 && this._lbJoint.SelectedIndex == 1)
                        {
                            this._jointID = -2;       
                        }

                        // Joint IDs 500, 7, 8 and 9 are spine-related and open the spine dialog in
                        // the matching mode, for example ID 8 uses BWSJoint.
                        if (_jointID == 500 || _jointID == 7 || _jointID == 8 || _jointID == 9)
                        {
                            Wirbelsaeule wirbelsaeule = new Wirbelsaeule();
                            switch (_jointID)
                            {
                                case 7: wirbelsaeule.ControlMode = Module.WSControlMode.HWSJoint; break;
                                case 8: wirbelsaeule.ControlMode = Module.WSControlMode.BWSJoint; break;
                                case 9: wirbelsaeule.ControlMode = Module.WSControlMode.LWSJoint; break;
                                case 500: wirbelsaeule.ControlMode = Module.WSControlMode.GeneralisedJoint; break;                                
                            }
                            if (EvmeVioUI.Instance.ShowDialog(wirbelsaeule, new EvmeVioDialogSubmitEventHandler(wirbelsaeule.CheckDialogFinished), "Wirbelgelenke", wirbelsaeule.Width + 55, wirbelsaeule.Height + 122, true) == DialogResult.OK)
                            {
                                // On OK the dialog's joint replaces the chosen one and its
                                // intravertebral selection is kept.
                                _jointID = wirbelsaeule.JointID;
                                this._intravertebralgelenk = wirbelsaeule.IntravertebralID;
                                this._lbJoint.Items.Clear();
                                _preselectedJointBoneMuscleFracture = new IdLbObject();
                                _preselectedJointBoneMuscleFracture.ID = _jointID;
                                _preselectedJointBoneMuscleFracture.Name = this._ailmentstructure.LookupListObject(this._jointID, PrideVo.EvmeVio.Vorerkrankungen.Data.Lists.ListEditMode.Joint).GerName;
                                // Muted because adding and selecting would otherwise re-enter this
                                // handler and could open the dialog again for the new ID.
                                _dontparse = true;
                                _lbJoint.Items.Add(_preselectedJointBoneMuscleFracture);                                                              
                                _lbJoint.SelectedIndex = 0;
                                _dontparse = false;

                                // The location list is pinned to one item describing the chosen
                                // intravertebral joint, and location ID 4 is reported from now on
                                // through _preselectedLokationID.
                                IdLbObject locationItem = new IdLbObject();
                                locationItem.Name = Tools.IntravertebralIDToString(this._intravertebralgelenk, false);
                                locationItem.ID = 4;
                                _lbLokation.Items.Clear();
                                _lbLokation.Items.Add(locationItem);                                
                                _lbLokation.SelectedIndex = 0;
                                _preselectedLokationID = 4;
                            }
                        }
                        _boneID = -1;
                        _muscleID = -1;
                        _fractureID = -1;
                        break;
                    case 1: //Bones	Bone.Id=500
                        _boneID = _lbJoint.SelectedItem is IdLbObject ? ((IdLbObject)_lbJoint.SelectedItem).ID : -1;
                        if (this._boneID == -1 && this._lbJoint.SelectedIndex == 1)
                        {
                            this._boneID = -2;
                        }

                        // Bone IDs 500, 2, 17 and 3 open the spine dialog; the mapping differs
                        // from joints, for example 17 selects BWSBone.
                        if (_boneID == 500 || _boneID == 2 || _boneID == 17 || _boneID == 3)
                        {
                            Wirbelsaeule wirbelsaeule = new Wirbelsaeule();
                            switch (_boneID)
                            {
                                case 2: wirbelsaeule.ControlMode = Module.WSControlMode.HWSBone; break;
                                case 17: wirbelsaeule.ControlMode = Module.WSControlMode.BWSBone; break;
                                case 3: wirbelsaeule.ControlMode = Module.WSControlMode.LWSBone; break;
                                case 500: wirbelsaeule.ControlMode = Module.WSControlMode.GeneralisedBone; break;
                            }
                            if (EvmeVioUI.Instance.ShowDialog(wirbelsaeule, new EvmeVioDialogSubmitEventHandler(wirbelsaeule.CheckDialogFinished), EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "Wirbelkoerperauswahl"), wirbelsaeule.Width + 55, wirbelsaeule.Height + 122, true) == DialogResult.OK)
                            {
                                // On OK the dialog's bone and vertebra replace the selection, with
                                // the same muted re-select and location pinning as for joints.
                                _boneID = wirbelsaeule.BoneID;                                
                                this._wirbelID = wirbelsaeule.WirbelID;
                                this._lbJoint.Items.Clear();
                                _preselectedJointBoneMuscleFracture = new IdLbObject();
                                _preselectedJointBoneMuscleFracture.ID = this._boneID;
                                _preselectedJointBoneMuscleFracture.Name = this._ailmentstructure.LookupListObject(this._boneID, PrideVo.EvmeVio.Vorerkrankungen.Data.Lists.ListEditMode.Bone).GerName;
                                _dontparse = true;
                                _lbJoint.Items.Add(_preselectedJointBoneMuscleFracture);
                                _lbJoint.SelectedIndex = 0;
                                _dontparse = false;


                                IdLbObject locationItem = new IdLbObject();
                                locationItem.Name = Tools.WirbelIDToString(this._wirbelID, false);
                                locationItem.ID = 4;
                                _lbLokation.Items.Clear();
                                _lbLokation.Items.Add(locationItem);                                
                                _lbLokation.SelectedIndex = 0;
                                _preselectedLokationID = 4;
                            }
                        }
                        _jointID = -1;
                        _muscleID = -1;
                        _fractureID = -1;
                        break;
                    case 2: //Muscles Muscle.Id=500
                        _muscleID = _lbJoint.SelectedItem is IdLbObject ? ((IdLbObject)_lbJoint.SelectedItem).ID : -1;
                        // Same -2 rule as for joints; muscles open no spine dialog.
                        if (this._muscleID == -1 && this._lbJoint.SelectedIndex == 1)
                        {
                            this._muscleID = -2;
                        }
                        _jointID = -1;
                        _boneID = -1;
                        _fractureID = -1;
                        break;
                    case 3: //Fracture
                        // Fractures take the selected ID as is, without the -2 rule or a spine
                        // dialog.
                        _fractureID = _lbJoint.SelectedItem is IdLbObject ? ((IdLbObject)_lbJoint.SelectedItem).ID : -1;
                        _jointID = -1;
                        _boneID = -1;
                        _muscleID = -1;
                        break;
                }
            }
           
		}

        /// <summary>
        /// Callback of search semiautomatic user control dialog
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="args">event args</param>
        public void CheckDialogFinished(EvmeVioDialog sender, SubmitEventArgs args)
        {
            // Recomputes _allSelected first so the check below reflects the current selection.
            SelectionChanged(sender, new System.EventArgs());
            // The submit is cancelled while any of the four lists lacks a selection.
            args.Cancel = !_allSelected;
            if (_allSelected)
            {

                // An ailment marked as always acute skips the question.
                if (_ailment.AlwaysAcute)
                {
                    this._isAkut = true;
                }
                else
                {
                    Akut popup = new Akut();
                    // The popup starts as acute when one of the first two time ranges (IDs 0 or 1)
                    // is chosen; for example index 1 presets acute, index 2 does not.
                    if (_lbAlter.SelectedIndex < 2)
                    {
                        popup.IsAkut = true;
                    }
                    if (EvmeVioUI.Instance.ShowDialog(popup, EvmeVio.Application.Globalization.GlobalizationManager.Instance.GetUIString(this.GetType(), "AkutStatus"), popup.Width + 155, popup.Height + 122, true, true) == DialogResult.Cancel)
                    {
                        // Cancelling the acute popup cancels the whole submit, although the
                        // popup's value is still stored below.
                        args.Cancel = true;
                    }
                    this._isAkut = popup.IsAkut;
                }
            }
        }

		private void SelectionChanged(object sender, EventArgs e)
		{
            // All four lists need a selected index; the pinned single-item lists count once their
            // item is selected.
            if (this._lbAlter.SelectedIndex != -1 && this._lbBehandlungsart.SelectedIndex != -1 && this._lbJoint.SelectedIndex != -1
                && this._lbLokation.SelectedIndex != -1)
            {
                this._allSelected = true;
            }
            else
            {
                this._allSelected = false;
            }
		}

        private void AdviceChanged(object sender, EventArgs e)
        {
            _differentAdviceText = true;
        }
        #endregion

        /// <summary>
        /// Opens an online search in the default handler, passing the escaped ailment name (empty
        /// for null) and the current language code; the button is hidden by the designer and the
        /// constructor.
        /// </summary>
        private void _buttonNetDoctor_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://search.netdoktor.com/results.html?qt=" + Uri.EscapeDataString(_ailment.Name ?? string.Empty) + "&col=depuball&la=" + EvmeVio.Application.Globalization.GlobalizationManager.LanguageCode);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container when called from Dispose(), then lets the base class
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events: the first list to
        /// Table1IndexChange, the other three lists to SelectionChanged, the advice box to
        /// AdviceChanged and the button to its click handler. The designer items are replaced by
        /// the constructor when an application instance exists.
        /// </summary>
        private void InitializeComponent()
        {
            this._lbJoint = new ListBox();
            this._lbLokation = new ListBox();
            this._lbAlter = new ListBox();
            this._lbBehandlungsart = new ListBox();
            this._lDynamicTitle = new Label();
            this._lEmpfehlungen = new Label();
            this._tbEmpfehlungen = new OskTextBox();
            this._buttonNetDoctor = new Button();
            this.SuspendLayout();
            // 
            // _lbJoint
            // 
            this._lbJoint.FormattingEnabled = true;
            this._lbJoint.HorizontalScrollbar = true;
            this._lbJoint.Location = new Point(6, 35);
            this._lbJoint.Name = "_lbJoint";
            this._lbJoint.Size = new Size(244, 160);
            this._lbJoint.TabIndex = 9;
            this._lbJoint.SelectedIndexChanged += new EventHandler(this.Table1IndexChange);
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
            this._lbLokation.Location = new Point(256, 35);
            this._lbLokation.Name = "_lbLokation";
            this._lbLokation.Size = new Size(96, 160);
            this._lbLokation.TabIndex = 8;
            this._lbLokation.SelectedIndexChanged += new EventHandler(this.SelectionChanged);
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
            this._lbAlter.Location = new Point(358, 35);
            this._lbAlter.Name = "_lbAlter";
            this._lbAlter.Size = new Size(127, 160);
            this._lbAlter.TabIndex = 7;
            this._lbAlter.SelectedIndexChanged += new EventHandler(this.SelectionChanged);
            // 
            // _lbBehandlungsart
            // 
            this._lbBehandlungsart.FormattingEnabled = true;
            this._lbBehandlungsart.HorizontalScrollbar = true;
            this._lbBehandlungsart.Items.AddRange(new object[] {
                "operativ",
                "konventionell",
                "- keine Angabe"});
            this._lbBehandlungsart.Location = new Point(491, 35);
            this._lbBehandlungsart.Name = "_lbBehandlungsart";
            this._lbBehandlungsart.Size = new Size(103, 160);
            this._lbBehandlungsart.TabIndex = 6;
            this._lbBehandlungsart.SelectedIndexChanged += new EventHandler(this.SelectionChanged);
            // 
            // _lDynamicTitle
            // 
            this._lDynamicTitle.AutoSize = true;
            this._lDynamicTitle.Location = new Point(3, 0);
            this._lDynamicTitle.Name = "_lDynamicTitle";
            this._lDynamicTitle.Size = new Size(68, 13);
            this._lDynamicTitle.TabIndex = 5;
            this._lDynamicTitle.Text = "Gelenkläsion";
            // 
            // _lEmpfehlungen
            // 
            this._lEmpfehlungen.AutoSize = true;
            this._lEmpfehlungen.Location = new Point(3, 202);
            this._lEmpfehlungen.Name = "_lEmpfehlungen";
            this._lEmpfehlungen.Size = new Size(75, 13);
            this._lEmpfehlungen.TabIndex = 25;
            this._lEmpfehlungen.Text = "Empfehlungen";
            // 
            // _tbEmpfehlungen
            // 
            this._tbEmpfehlungen.Location = new Point(6, 218);
            this._tbEmpfehlungen.Multiline = true;
            this._tbEmpfehlungen.Name = "_tbEmpfehlungen";
            this._tbEmpfehlungen.Size = new Size(588, 38);
            this._tbEmpfehlungen.TabIndex = 24;
            this._tbEmpfehlungen.TextChanged += new EventHandler(this.AdviceChanged);
            // 
            // _buttonNetDoctor
            // 
            this._buttonNetDoctor.Cursor = Cursors.Hand;
            this._buttonNetDoctor.Image = EvmeVio.Modules.RequiredModules.Properties.Resources.world_link;
            this._buttonNetDoctor.Location = new Point(490, 218);
            this._buttonNetDoctor.Name = "_buttonNetDoctor";
            this._buttonNetDoctor.Size = new Size(104, 37);
            this._buttonNetDoctor.TabIndex = 26;
            this._buttonNetDoctor.Text = "Suche online...";
            this._buttonNetDoctor.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._buttonNetDoctor.UseVisualStyleBackColor = true;
            this._buttonNetDoctor.Visible = false;
            this._buttonNetDoctor.Click += new EventHandler(this._buttonNetDoctor_Click);
            // 
            // VKControl4Table
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._buttonNetDoctor);
            this.Controls.Add(this._lEmpfehlungen);
            this.Controls.Add(this._tbEmpfehlungen);
            this.Controls.Add(this._lbJoint);
            this.Controls.Add(this._lbLokation);
            this.Controls.Add(this._lbAlter);
            this.Controls.Add(this._lbBehandlungsart);
            this.Controls.Add(this._lDynamicTitle);
            this.Name = "VKControl4Table";
            this.Size = new Size(601, 262);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
