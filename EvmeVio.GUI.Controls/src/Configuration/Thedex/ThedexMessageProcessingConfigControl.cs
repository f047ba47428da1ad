/*
 * Lets a user choose, for each kind of incoming customer message, which action to take, plus a
 * target customer category and location, and writes every choice straight into the
 * ThedexConfiguration passed to the constructor. Init fills the six action lists with localized
 * names of the ThedexCustomerActions values. When a configuration exists, Init then selects its
 * stored values and loads categories and locations from the CRM. Each selection handler casts the
 * chosen index back to the enum, or copies the chosen item's ID, into that same object, which
 * Result returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.Thedex;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Configuration.Thedex {
    public partial class ThedexMessageProcessingConfigControl : UserControl {
        /// <summary>
        /// Shared with the caller: the handlers change this instance in place, so edits are visible
        /// to any holder of the reference, not only through Result.
        /// </summary>
        private readonly ThedexConfiguration _config;
        /// <summary>
        /// Both arrays stay null until the Fill methods load them, and the category and location
        /// handlers do nothing while they are null.
        /// </summary>
        private CustomerCategory[] _categories;

        private CRMLocation[] _locations;

        public ThedexMessageProcessingConfigControl() {
            InitializeComponent();

            Init();
        }

        public ThedexMessageProcessingConfigControl(ThedexConfiguration config) {
            InitializeComponent();

            _config = config;

            Init();
        }

        private void Init() {

            // Enum.GetNames returns the names ordered by underlying value, so position i in every
            // action list stands for the i-th enum value; the (int) casts here and in the handlers
            // rely on that, e.g. a stored value 2 selects the third entry.
            var list = Enum.GetNames(typeof (ThedexConfiguration.ThedexCustomerActions))
                .Select(typeID => GlobalizationManager.Instance.GetString(
                    "controls", DictionaryType.UI,
                    "Configuration.Thedex.ThedexMessageProcessingConfigControl." + typeID)).ToList();

            _cbClientChange.Items.AddRange(list.ToArray());
            _cbClientInfo.Items.AddRange(list.ToArray());
            _cbClientNew.Items.AddRange(list.ToArray());
            _cbClientReport.Items.AddRange(list.ToArray());
            _cbClientDelete.Items.AddRange(list.ToArray());
            _cbClientCheckInOut.Items.AddRange(list.ToArray());

            _cgbNachrichtenverarbeitung.Text = GlobalizationManager.Instance.GetString(
                "controls", DictionaryType.UI,
                "Configuration.Thedex.ThedexMessageProcessingConfigControl.Subheadline");

            // Without a configuration the six lists keep no selection and the category and
            // location lists stay empty.
            if (_config == null) return;

            // Setting SelectedIndex raises SelectedIndexChanged, so each matching handler runs
            // once here and writes the same value back into _config.
            FillProcessignCheckBox(ref _cbClientChange, _config.ClientChangeAction);
            FillProcessignCheckBox(ref _cbClientDelete, _config.ClientDeleteAction);
            FillProcessignCheckBox(ref _cbClientNew, _config.ClientNewAction);
            FillProcessignCheckBox(ref _cbClientInfo, _config.ClientInfoAction);
            FillProcessignCheckBox(ref _cbClientReport, _config.ClientReportAction);
            FillProcessignCheckBox(ref _cbClientCheckInOut, _config.ClientCheckInOutAction);
            FillLocationCheckBox();
            FillCRMCategoryCheckBox();
        }

        /// <summary>
        /// Lists every CRM location followed by a final not-allocated entry, then preselects the
        /// location whose Id equals TargetLocationID.
        /// </summary>
        private void FillLocationCheckBox() {
            _locations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();

            for (int i = 0; i < _locations.Length; i++) {
                comboBoxLocation.Items.Add(_locations[i]);
            } 
            comboBoxLocation.Items.Add(EvmeVio.Localization.Common.NotAllocated);

            foreach (CRMLocation l in _locations) {
                if (l.Id == _config.TargetLocationID) {
                    comboBoxLocation.SelectedItem = l;
                    return;
                }   
            }

            // No location matched, so the not-allocated entry is selected; its handler finds no
            // CRMLocation there and stores an empty TargetLocationID, so an unknown stored ID is
            // replaced as soon as the control opens.
            comboBoxLocation.SelectedIndex = comboBoxLocation.Items.Count-1;
        }

        /// <summary>
        /// Unlike the location list there is no fallback entry: if no CategoryId matches
        /// TargetCategoryID, nothing is selected, no handler fires and TargetCategoryID keeps its
        /// value.
        /// </summary>
        private void FillCRMCategoryCheckBox() {
            _categories = EvmeVioApplication.Instance.CRM.GetAvailableCustomerCategories();

            for (int i = 0; i < _categories.Length; i++) {
                comboBoxCategory.Items.Add(_categories[i]);
            }

            foreach (CustomerCategory category in _categories) {
                if (category.CategoryId == _config.TargetCategoryID) {
                    comboBoxCategory.SelectedItem = category;
                    return;
                }
            }
        }

        /// <summary>
        /// Selects the entry whose position equals the action's underlying value; a value outside 0
        /// to Count-1 makes ComboBox throw ArgumentOutOfRangeException.
        /// </summary>
        private static void FillProcessignCheckBox(ref ComboBox comboBox,
                                                   ThedexConfiguration.ThedexCustomerActions thedexCustomerAction) {
            comboBox.SelectedIndex = (int) thedexCustomerAction;
        }

        /// <summary>
        /// The same instance passed in, already updated by the handlers; null when built with the
        /// parameterless constructor.
        /// </summary>
        public ThedexConfiguration Result {
            get { return _config; }
        }

        /// <summary>
        /// The six action handlers are the inverse of FillProcessignCheckBox, mapping the selected
        /// position straight back to the enum value.
        /// </summary>
        private void CbClientNewSelectedIndexChanged(object sender, EventArgs e) {
            _config.ClientNewAction = (ThedexConfiguration.ThedexCustomerActions) _cbClientNew.SelectedIndex;
        }

        private void CbClientChangeSelectedIndexChanged(object sender, EventArgs e) {
            _config.ClientChangeAction = (ThedexConfiguration.ThedexCustomerActions) _cbClientChange.SelectedIndex;
        }

        private void CbClientInfoSelectedIndexChanged(object sender, EventArgs e) {
            _config.ClientInfoAction = (ThedexConfiguration.ThedexCustomerActions) _cbClientInfo.SelectedIndex;
        }

        private void CbDeleteCustomerSelectedIndexChanged(object sender, EventArgs e) {
            _config.ClientDeleteAction = (ThedexConfiguration.ThedexCustomerActions) _cbClientDelete.SelectedIndex;
        }

        private void CbClientReportSelectedIndexChanged(object sender, EventArgs e) {
            _config.ClientReportAction = (ThedexConfiguration.ThedexCustomerActions) _cbClientReport.SelectedIndex;
        }

        private void CbClientCheckInOutSelectedIndexChanged(object sender, EventArgs e) {
            _config.ClientCheckInOutAction =
                (ThedexConfiguration.ThedexCustomerActions) _cbClientCheckInOut.SelectedIndex;
        }

        /// <summary>
        /// Runs only once categories are loaded and an entry is selected; an item that is not a
        /// CustomerCategory stores the ID "thedexImport" instead.
        /// </summary>
        private void ComboBoxCategorySelectedIndexChanged(object sender, EventArgs e) {
            if (comboBoxCategory.SelectedIndex > -1 && _categories != null) {
                var selectedCategory = comboBoxCategory.SelectedItem as CustomerCategory;
                if (selectedCategory != null) {
                    _config.TargetCategoryID = selectedCategory.CategoryId;
                }
                else {
                    _config.TargetCategoryID = "thedexImport";
                }
            }
        }

        /// <summary>
        /// The appended not-allocated entry is not a CRMLocation, so picking it stores an empty
        /// TargetLocationID.
        /// </summary>
        private void ComboBoxLocationSelectedIndexChanged(object sender, EventArgs e) {
            if (comboBoxLocation.SelectedIndex > -1 && _locations != null) {
                var selectedLocation = comboBoxLocation.SelectedItem as CRMLocation;
                if (selectedLocation != null) {
                    _config.TargetLocationID = selectedLocation.Id;
                }
                else {
                    _config.TargetLocationID = "";
                }
            }
        }
    }
}
