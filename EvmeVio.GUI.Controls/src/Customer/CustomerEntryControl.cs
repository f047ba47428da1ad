/*
 * Edits one customer history entry, either new or existing: the user picks or types a headline and
 * writes a multiline description. The headline choices come from the globalization dictionary when
 * the control loads. When therapy history is enabled, a therapy item is placed first, and
 * IsTherapyContent depends on that first position. The create button applies the short-entry rule,
 * then sets CreateEntry and raises CreateEntryValueChanged, so the host can read EntryHeadline and
 * EntryText. EditMode swaps the title and button texts.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Modules;

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class CustomerEntryControl : UserControl
    {
        private bool _editMode;

        public event EventHandler CreateEntryValueChanged;

        public CustomerEntryControl()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            _linkSyntaxHelp.Text = Localization.Common.Markdown_HelpWindowTitle;
            _labelText.Text = Localization.Application.CustomerEntryControl_Description;
            _labelTitle.Text = Localization.Application.CustomerEntryControl_Title;
            _labelEntry.Text = Localization.Application.CustomerEntryControl_NewEntry;
            _buttonCreateEntry.Text = Localization.Application.CustomerEntryControl_CreateEntry;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without an application instance, the headline list stays empty and base.OnLoad is
            // skipped, so Load handlers do not run.
            if(EvmeVioApplication.Instance == null) return;
            // The therapy item must be added before the other types, because the preselection
            // below and IsTherapyContent both read index 0.
            if(ContentConfiguration.TherapieHistoryAvailable)
            {
                _cbHeadline.Items.Add(GlobalizationManager.Instance.GetString("forms",DictionaryType.UI,"customer.manualEntries.therapie"));
            }
            _cbHeadline.Items.Add(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.manualEntries.type1"));
            _cbHeadline.Items.Add(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.manualEntries.type2"));
            _cbHeadline.Items.Add(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.manualEntries.type3"));
            _cbHeadline.Items.Add(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "customer.manualEntries.type4"));

            // For a new entry with therapy history enabled, the therapy headline is preselected
            // and focus moves to the description. Setting EditMode before load suppresses this.
            if (!EditMode && ContentConfiguration.TherapieHistoryAvailable)
            {
                _cbHeadline.Text = _cbHeadline.Items[0].ToString();
                _textOther.Focus();
            }

            base.OnLoad(e);
        }

        public string EntryText
        {
            get
            {
                return _textOther.Text; 
            }
            set
            {
                _textOther.Text = value;
            }

        }

        public string EntryHeadline
        {
            get
            {
                return _cbHeadline.Text;
            }
            set
            {
                _cbHeadline.Text = value;
            }
        }

        public bool IsTherapyContent
        {
            get
            {
                // The check compares text, so a typed headline equal to the therapy item also
                // counts. When therapy history is enabled, the list must already be filled, or
                // Items[0] throws.
                return ContentConfiguration.TherapieHistoryAvailable &&_cbHeadline.Text == _cbHeadline.Items[0].ToString();
            }
        }

        private void LinkSyntaxHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var helpPanel = new HelpPanel();
            EvmeVioUI.Instance.ShowForm(this, helpPanel, Localization.Common.Markdown_HelpWindowTitle, 800, 600);
            // The help topic is loaded after the panel is shown in an 800×600 window.
            helpPanel.ShowHelp("markdown_formatierung");
        }

        private static void LabelCheckDateClick(object sender, EventArgs e)
        {
        }

        private void ButtonCreateEntryClick(object sender, EventArgs e)
        {
            // An empty description is refused only when the configuration disallows short entries.
            // The headline is never checked.
            if (!CustomerHistoryConfiguration.GetConfiguration().AllowShortHistoryEntries && string.IsNullOrEmpty(_textOther.Text))
            {
                EvmeVioUI.Instance.ShowConfirm(Localization.Application.CustomerHistory_NoShortEntriesMessage);
                return;
            }

            // Nothing in this class resets CreateEntry, so it stays true after the first
            // successful click.
            CreateEntry = true;
            if (CreateEntryValueChanged != null)
            {
                CreateEntryValueChanged(this, EventArgs.Empty);
            }
        }

        public bool CreateEntry { get; set; }

        /// <summary>
        /// The setter replaces the texts set by Init. Setting it to false uses the NewEntryButton
        /// and CreateEntryButton strings, which are different from Init's NewEntry and CreateEntry
        /// strings.
        /// </summary>
        public bool EditMode
        {
            get { return _editMode; }
            set
            {
                _editMode = value;
                if (_editMode)
                {
                    _buttonCreateEntry.Text = Localization.Application.CustomerEntryControl_Apply;
                    _labelEntry.Text = Localization.Application.CustomerEntryControl_Edit;

                }
                else
                {
                    _labelEntry.Text = Localization.Application.CustomerEntryControl_NewEntryButton;
                    _buttonCreateEntry.Text = Localization.Application.CustomerEntryControl_CreateEntryButton;

                }
            }
        }
    }
}
