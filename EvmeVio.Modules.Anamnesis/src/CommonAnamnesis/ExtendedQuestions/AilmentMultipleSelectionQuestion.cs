/*
 * Makes a multiple-selection anamnesis question whose answers are ailments, and keeps the
 * patient's ailment list in step with the ticked items. Each answer item created through
 * CreateAnswerItem is wired to item_SelectedChanged. Ticking an item adds that ailment through the
 * broker's add service, and unticking it deletes the ailment and shows a confirmation. SetContent
 * turns this off while stored content is applied, so restoring a saved answer does not change the
 * ailment list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.Modules.Anamnesis.Properties;
using EvmeVio.Modules.RequiredModules;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions
{
    public partial class AilmentMultipleSelectionQuestion : MultipleSelectionQuestion
    {
        /// <summary>
        /// Cleared only during SetContent so that selection changes made by the base while
        /// restoring content are ignored.
        /// </summary>
        private bool _processData = true;

        public AilmentMultipleSelectionQuestion()
        {
            InitializeComponent();
        }

        public override Image DisplayImage
        {
            get { return Resources.multiselection; }
        }

        public override string DisplayName
        {
            get
            {
                return GlobalizationManager.Instance.GetUIString(GetType(), "displayName");
            }
        }

        protected override AnswerListConfigurationControl CreateAnswerEditor()
        {
            return new AilmentMultipleSelection.AilmentMultipleSelectionListConfigurationControl();
        }

        protected override AnswerListBaseItem CreateAnswerItem()
        {
            MultipleSelectionItem item = new MultipleSelectionItem();
            // Each new item is subscribed here, so items made in any other way would not update
            // the ailment list.
            item.SelectedChanged += this.item_SelectedChanged;
            return item;
        }

        public override void SetContent(string content, int points)
        {
            // The flag is set back to true right after the base call, so later changes by the user
            // are handled again.
            _processData = false;
            base.SetContent(content, points);
            _processData = true;
        }

        void item_SelectedChanged(object sender, EventArgs e)
        {
            // Returns at once during content restore. Items whose answer has a null or empty
            // ailment name are also skipped further down.
            if (!_processData)
                return;

            var item = sender as MultipleSelectionItem;
            if (item != null)
            {
                if (item.Answer != null)
                {
                    var answer = item.Answer as AilmentMultipleSelection.AilmentAnswer;
                    if (answer.AilmentName != null && answer.AilmentName != string.Empty)
                    {
                        
                        // The Checked state after the change decides the action: ticked adds the
                        // ailment and unticked deletes it.
                        if (item.Checked)
                        {
                            if (ModuleBroker.Instance.ServiceAvailable("Vorerkrankungen.AddAilment"))
                            {
                                var addDelegate = ModuleBroker.Instance.GetModuleService("Vorerkrankungen.AddAilment") as AddAilmentDelegate;
                                if (addDelegate != null)
                                {
                                    addDelegate(answer.AilmentName);
                                }
                            }
                        }
                        else
                        {
                            if(ModuleBroker.Instance.ServiceAvailable("Vorerkrankungen.DeleteAilment"))
                            {
                                var deleteDelegate = ModuleBroker.Instance.GetModuleService("Vorerkrankungen.DeleteAilment") as AddAilmentDelegate;
                                if(deleteDelegate != null && answer.AilmentName != null)
                                {
                                    // The delete service is looked up as an AddAilmentDelegate,
                                    // like the add service. A non-null result means an ailment was
                                    // removed.
                                    var ailment = deleteDelegate(answer.AilmentName);
                                    
                                    if (ailment != null)
                                    {
                                        // The confirmation text is taken from the strings of
                                        // AilmentLinkedYesNoQuestion, so both question types show
                                        // the same message.
                                        EvmeVioUI.Instance.ShowConfirm(GlobalizationManager.Instance.GetUIString(typeof(AilmentLinkedYesNoQuestion), "ailmentDeleted", ailment.AilmentName));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
