/*
 * Defines a read-only multiple-choice question whose six options are text-box answers that share
 * the group string beeintraechtigungen and carry the numbers 6 down to 1. ProcessItemsStateChange
 * scans the checked items for the lowest number, or takes -1 if none is checked. It passes that
 * result, together with the current customer's internal id and the first item's category, to the
 * shared risk-factor watcher. Labels and question text come from GlobalizationManager, keyed by
 * this control's runtime type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using img = System.Drawing;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

namespace EvmeVio.Modules.Anamnesis.WAIAnamnesis.Questions
{
    /// <summary>
    /// Represents a MultiSelectionList.
    /// </summary>
    public partial class Beeintraechtigung : MultipleSelectionTextQuestion
    {
        /// <summary>
        /// Creates the designer's components container, which Dispose releases.
        /// </summary>
        public Beeintraechtigung()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false on every read.
        /// </summary>
        protected override bool Editable
        {
            get
            {
                return false;
            }
        }

        public override System.Type QuestionType
        {
            get
            {
                return typeof(Beeintraechtigung);
            }
        }

        public override string DisplayName
        {
            get
            {
                return
                    GlobalizationManager.Instance.GetUIString(this.GetType(), "display");
            }
        }
        public override img.Image DisplayImage
        {
            get { return Properties.Resources.multiselection;  }
        }

        /// <summary>
        /// Example: if the options numbered 5 and 2 are checked, lowestChecked ends at 2 and 2 is
        /// reported; with nothing checked the result is -1.
        /// </summary>
        protected override void ProcessItemsStateChange()
        {
            // Int64.MaxValue acts as a "nothing found yet" marker, so the first checked value
            // always replaces it.
            long lowestChecked = Int64.MaxValue;
            // With no items there is no category to read from Items[0], so the method returns
            // before contacting the watcher.
            if (this.Items.Length == 0)
            {
                lowestChecked = -1;
                return;
            }

            foreach (MultipleSelectionTextItem item in this.Items)
            {
                if (item.Checked)
                {
                    lowestChecked = Math.Min(lowestChecked, item.Answer.Value);
                }
            }

            // The marker is still untouched only when no item was checked, and that case is
            // reported as -1.
            if (lowestChecked == Int64.MaxValue)
            {
                lowestChecked = -1;
            }

            // Reports nothing while the dongle is being unplugged or when the first item has no
            // category. The category of Items[0] stands for the whole list, which holds because
            // every answer created below shares one.
            if (!string.IsNullOrEmpty(this.Items[0].Answer.Category) && !Application.EvmeVioApplication.Instance.UserManager.DongleUnplugInProgress)
            {
                // The cast to int cannot lose data here, since the value is either -1 or one of
                // the answer numbers from 1 to 6.
                CommonAnamnesis.Module.Watcher.SetRiscFactorData(Application.Broker.ModuleBroker.Instance.CurrentCustomer.Internal.InternalId, this.Items[0].Answer.Category, (int)lowestChecked);
            }
        }

        protected override void BeforeSetQuestion(Question q)
        {
            q.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "question");
        }

        /// <summary>
        /// Example: the first option, beeintraechtigungen1, carries 6 and the last carries 1, so
        /// checking the last option always makes 1 the reported minimum.
        /// </summary>
        protected override void CreateAnswers()
        {
            this.AnswerDefinitions = new ListDefinitions
            {
                Answers = new TextBoxAnswer[]
                {
					new TextBoxAnswer("beeintraechtigungen1",
					           "beeintraechtigungen",
					           6,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "beeintraechtigungen01")),
					new TextBoxAnswer("beeintraechtigungen2",
					           "beeintraechtigungen",
					           5,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "beeintraechtigungen02")),
					new TextBoxAnswer("beeintraechtigungen3",
					           "beeintraechtigungen",
					           4,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "beeintraechtigungen03")),
					new TextBoxAnswer("beeintraechtigungen4",
					           "beeintraechtigungen",
					           3,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "beeintraechtigungen04")),
					new TextBoxAnswer("beeintraechtigungen5",
					           "beeintraechtigungen",
					           2,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "beeintraechtigungen05")),
					new TextBoxAnswer("beeintraechtigungen6",
					           "beeintraechtigungen",
					           1,
					           GlobalizationManager.Instance.GetUIString(
					           	this.GetType(), "beeintraechtigungen06")),
                }
            };
        }
    }
}
