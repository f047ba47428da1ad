using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.Properties;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    /// <summary>
    /// Mehrfachauswahl von Aussagen als "Trifft zu"/"Trifft nicht zu".
    /// </summary>
    public partial class YesNoListQuestion : BaseListQuestion
    {
        /// <summary>
        /// Creates a new YesNoList question.
        /// </summary>
        public YesNoListQuestion()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets an image for this question.
        /// </summary>
        public override Image DisplayImage
        {
            get { return EvmeVio.Modules.Anamnesis.Properties.Resources.multiselection; }
        }

        /// <summary>
        /// Gets the display name of this question.
        /// </summary>
        public override string DisplayName
        {
            get { return GlobalizationManager.Instance.GetUIString(this.GetType(), "answerYesNoList"); }
        }

        /// <summary>
        /// Wird aufgerufen wenn ein Element hinzugefügt wurde
        /// </summary>
        /// <returns>AnswerListBaseItem</returns>
        protected override AnswerListBaseItem CreateAnswerItem()
        {
            // The designer's default button texts are replaced by localized ones for every new
            // item.
            YesNoListItem item = new YesNoListItem();
            item.InitLabels(
                GlobalizationManager.Instance.GetUIString(typeof(YesNoListQuestion), "answerYes"),
                GlobalizationManager.Instance.GetUIString(typeof(YesNoListQuestion), "answerNo"));

            item.SelectionStateChanged += new System.EventHandler(this.question_SelectionStateChanged);
            return item;
        }

        /// <summary>
        /// Wird aufgerufen wenn ein Element geklickt wurde
        /// </summary>
        /// <param name="sender">Auslöser des Events</param>
        /// <param name="e">EvebtArgs</param>
        private void question_SelectionStateChanged(object sender, System.EventArgs e)
        {
            // All items are passed, not only the one that changed.
            this.ProcessItems(this.Items.Cast<YesNoListItem>().ToArray());
        }

        /// <summary>
        /// Erstellt den Inhalt der Frage. (serialisierungs)
        /// </summary>
        /// <returns>Inhalt der Frage.</returns>
        public override string CreateContent()
        {
            // Each item is written as "Id§State;" with State 0 (yes), 1 (no) or -1 (none), e.g.
            // "a1§0;a2§-1;". The trailing ';' leaves an empty last segment when split.
            return this.Items.Cast<YesNoListItem>().Aggregate(string.Empty, (current, item) => current + (item.Answer.Id + "§" + item.SelectionState + ";"));
        }

        /// <summary>
        /// Setzt den Inhalt der Frage. (deserialisierung)
        /// </summary>
        /// <param name="content">Inhalt der Frage</param>
        /// <param name="points">Punkte</param>
        public override void SetContent(string content, int points)
        {
            // content must not be null here; it is split without a check.
            foreach (string check in content.Split(";".ToCharArray()))
            {
                string[] parts = check.Split("§".ToCharArray());
                if (parts.Length == 0)
                {
                    continue;
                }

                // Segments without '§', like the empty trailing one, have a single part and are
                // filtered out by parts.Length > 1.
                foreach (YesNoListItem cw in this.Items.Cast<YesNoListItem>().Where(item => parts[0] == item.Answer.Id).Where(item => parts.Length > 1))
                {
                    // A non-numeric state makes int.Parse throw a FormatException. Changing a
                    // button while restoring raises SelectionStateChanged, so ProcessItems also
                    // runs during SetContent.
                    cw.SelectionState = int.Parse(parts[1]);
                }
            }

            base.SetContent(content, points);
        }

        /// <summary>
        /// Gibt den Content der Frage als xml Element zurück
        /// </summary>
        /// <param name="doc">Dokument für die XML Generierung</param>
        /// <param name="images">Bilder für Fragen mit Bildern</param>
        /// <returns>XML Element</returns>
        public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
        {
            XmlElement content = doc.CreateElement("content");
            content.SetAttribute("type", "YesNoListQuestion");
            // This list never has column headers, so "columns" is always "false".
            content.SetAttribute("columns", "false");

            foreach (YesNoListItem temp in this.Items)
            {
                XmlElement element = doc.CreateElement("answer");
                // selectionState uses the same numbers as CreateContent. The yes/no labels are
                // exported so the report can print them.
                element.SetAttribute("selectionState", temp.SelectionState.ToString());
                element.SetAttribute("yes", temp.TextYes);
                element.SetAttribute("no", temp.TextNo);
                element.AppendChild(doc.CreateTextNode(temp.Answer.Text));
                content.AppendChild(element);
            }

            return content;
        }

        /// <summary>
        /// Performs postprocessing after an item was selected.
        /// </summary>
        /// <param name="items">Items that were selected.</param>
        protected virtual void ProcessItems(YesNoListItem[] items)
        {
        }

        /// <summary>
        /// Gets a value indicating whether this type of question can be used for creating statistics.
        /// </summary>
        /// <value><c>true</c> if this type of question can be used for creating statistics; otherwise, <c>false</c>.</value>
        public override bool CanBeUsedForStatistics
        {
            // Yes/no lists are excluded from statistics.
            get { return false; }
        }
    }
}
