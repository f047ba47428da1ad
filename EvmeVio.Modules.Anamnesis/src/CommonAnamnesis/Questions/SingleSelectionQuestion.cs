/*
 * An answer-list question in which one item at a time is checked. Each new item reports check
 * changes to item_Selected, which unchecks the others and hands every item to ProcessItemSelected.
 * For a checked item with a category, that method records a risk-factor value for the current
 * customer. The answer travels as the checked item's Id, the points as the sum of the checked
 * items' values.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Application;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public partial class SingleSelectionQuestion : BaseListQuestion
    {
        #region Delegates
        protected delegate void ProcessItemSelectedDelegate(SingleSelectionItem item);
        public delegate void SetContentDelegate(string content, int points);
        #endregion

        public SingleSelectionQuestion()
        {
            InitializeComponent();
        }
		
        public override Image DisplayImage
        {
            get { return Properties.Resources.singleselection; }
        }


        public override string DisplayName
        {
            get
            {
                return GlobalizationManager.Instance.GetUIString(GetType(), "answerlist");
            }
        }

        protected override AnswerListBaseItem CreateAnswerItem()
        {
            SingleSelectionItem ai = new SingleSelectionItem();
            ai.SelectedChanged += item_Selected;
            // Starting unchecked means no risk factor is recorded when the item is created.
            ai.Checked = false;
            return ai;
        }

        private void item_Selected(object sender, System.EventArgs e)
        {
            // Acts only when the sender becomes checked. The other items being unchecked here call
            // back in, but they fail this test and return at once.
            if (((SingleSelectionItem)sender).Checked)
            {
                foreach (SingleSelectionItem it in Items)
                {
                    if (it != sender)
                    {
                        it.Checked = false;
                    }

                    // Called for every item, the sender included; only the checked one passes the
                    // test in ProcessItemSelected.
                    ProcessItemSelected(it);
                }
            }
        }

        protected virtual void ProcessItemSelected(SingleSelectionItem item)
        {
            // Moves the call to the UI thread when it comes from another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new ProcessItemSelectedDelegate(ProcessItemSelected), item);
                return;
            }

            // The category must be non-empty, and nothing is recorded while a dongle unplug is in
            // progress.
            if (item.Checked 
                && item.Answer.Category != null && item.Answer.Category != string.Empty 
                && !EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress)
            {
                Module.Watcher.SetRiscFactorData(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, item.Answer.Category, (int)item.Answer.Value);
            }
        }

        public override string CreateContent()
        {
            string result = "";
            foreach (SingleSelectionItem it in Items)
            {
                // If more than one item were checked, the last one's Id would win; with none
                // checked the result is "".
                if (it.Checked)
                    result = it.Answer.Id;
            }
            return result;
        }

        public override int GetPoints()
        {
            int points = 0;
            foreach (SingleSelectionItem it in Items)
            {
                if (it.Checked)
                    points += (int)it.Answer.Value;
            }
            return points;
        }

        internal override string ConvertImportData(string content)
        {
            // Entries are split on "§" and each entry on "|". For "a|False§b|True" the result is
            // "b"; with no "True" entry the result is null.
            string[] answers = content.Split("§".ToCharArray());
            foreach (string s in answers)
            {
                string[] options = s.Split("|".ToCharArray());
                if (options.Length == 2)
                {
                    if ( options[1] == "True")
                        return options[0];
                }
            }
            return null;
        }
        
        public override void SetContent(string content, int points)
        {
            if (InvokeRequired)
            {
                Invoke(new SetContentDelegate(SetContent), content, points);
                return;
            }

            foreach (SingleSelectionItem it in Items)
            {
                // Checks the item whose Id equals content and unchecks all others; each change
                // goes through item_Selected.
                it.Checked = content == it.Answer.Id;
            }
            
            base.SetContent(content, points);
        }

        public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
        {
            XmlElement node = doc.CreateElement("content");
            node.SetAttribute("type", "SingleSelection");

            foreach (SingleSelectionItem it in Items)
            {
                XmlElement el = doc.CreateElement("answer");
                el.AppendChild(doc.CreateTextNode(it.Answer.Text));
                // Every item is written, with checked set to "True" or "False".
                el.SetAttribute("checked", it.Checked.ToString());
                node.AppendChild(el);

            }

            return node;
        }
    }
}
