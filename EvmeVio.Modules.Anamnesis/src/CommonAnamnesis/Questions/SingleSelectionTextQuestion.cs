using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using EvmeVio.Application.Globalization;
using EvmeVio.Modules.Anamnesis.Properties;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    /// <summary>
    /// Einfachauswahlelement mit Text.
    /// </summary>
    public partial class SingleSelectionTextQuestion : BaseListQuestion
    {
        /// <summary>
        /// Konstruktor von Text
        /// </summary>
        public SingleSelectionTextQuestion()
        {
            // Designer setup only creates the component container and disables auto scaling.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gibt das Bild der Frage zurück
        /// </summary>
        public override Image DisplayImage
        {
            get { return EvmeVio.Modules.Anamnesis.Properties.Resources.singleselectiontext; }
        }

        /// <summary>
        /// Gibt den Namen der Frage im GUI zurück
        /// </summary>
        public override string DisplayName
        {
            get { return GlobalizationManager.Instance.GetUIString(this.GetType(), "answerlist"); }
        }

        /// <summary>
        /// Erstellt einen editor zum Anwortliste bearbeiten.
        /// </summary>
        /// <returns>Editor.</returns>
        protected override AnswerListConfigurationControl CreateAnswerEditor()
        {
            // The report scale colour column is offered only when statistics are enabled on the
            // question.
            return new TextBoxAnswerListConfigurationControl() { ShowReportScaleColor = this.Question.StatisticsEnabled };
        }

        /// <summary>
        /// Wird bei von ItemTextChanged aufgerufen.
        /// </summary>
        /// <param name="item">The item that changed its text.</param>
        protected virtual void OnItemTextChanged(SingleSelectionTextItem item)
        {
        }

        /// <summary>
        /// Erstellt ein neues Element.
        /// </summary>
        /// <returns>Element</returns>
        protected override AnswerListBaseItem CreateAnswerItem()
        {
            SingleSelectionTextItem item = new SingleSelectionTextItem();
            item.Selected += new EventHandler(item_Selected);
            item.ItemTextChanged += new EventHandler(item_ItemTextChanged);
            return item;
        }

        private void item_ItemTextChanged(object sender, EventArgs e)
        {
            // Events from any other sender type are ignored.
            if (sender is SingleSelectionTextItem)
            {
                this.OnItemTextChanged(sender as SingleSelectionTextItem);
            }
        }

        /// <summary>
        /// Wird aufgerufen wenn eine AntwortMöglichkeit ausgewählt wurde.
        /// </summary>
        /// <param name="sender">AnwortMöglichkeit</param>
        /// <param name="e">EventArgs</param>
        private void item_Selected(object sender, EventArgs e)
        {
            // This enforces a single choice: every item except the sender is unchecked, and
            // ProcessItemSelected runs for each item once that item's state is final.
            foreach (SingleSelectionTextItem temp in this.Items)
            {
                if (temp != sender)
                {
                    temp.Checked = false;
                }

                this.ProcessItemSelected(temp);
            }
        }

        /// <summary>
        /// Setzt die ausgewählte Antwort.
        /// </summary>
        /// <param name="item">The item to set the selection to.</param>
        protected virtual void ProcessItemSelected(SingleSelectionTextItem item)
        {
        }

        /// <summary>
        /// Erzeugt den Inhalt der Frage. (serialisierungs)
        /// </summary>
        /// <returns>Inhalt der Frage.</returns>
        public override string CreateContent()
        {
            string result = "";

            foreach (SingleSelectionTextItem temp in this.Items)
            {
                if (temp.Checked)
                {
                    // Format is "Id§FreeText", e.g. "a3§left knee". If several items were checked,
                    // the last one in list order wins. If none is checked, the result stays an
                    // empty string.
                    result = temp.Answer.Id + "§" + temp.Text;
                }
            }

            return result;
        }

        /// <summary>
        /// Setzt den Inhalt der Frage. (deserialisierung)
        /// </summary>
        /// <param name="content">Inhalt der Frage</param>
        /// <param name="points">Punkte</param>
        public override void SetContent(string content, int points)
        {
            // A null content leaves all items untouched, but base.SetContent is still called.
            if (content != null)
            {
                // contents[0] is the answer Id and contents[1] the free text, e.g. "a3§left knee"
                // gives "a3" and "left knee".
                string[] contents = content.Split("§".ToCharArray());

                foreach (SingleSelectionTextItem temp in this.Items)
                {
                    // Every item is reassigned, so restoring also unchecks items not named in the
                    // content.
                    temp.Checked = contents[0] == temp.Answer.Id;

                    // Only the matching item gets its free text back. All other items keep
                    // whatever text they already had.
                    if (temp.Checked && contents.Length > 1)
                    {
                        temp.Text = contents[1];
                    }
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
            content.SetAttribute("type", "SingleSelectionText");

            foreach (SingleSelectionTextItem temp in this.Items)
            {
                XmlElement element = doc.CreateElement("answer");
                // The answer text and free text are joined with one space. The "checked" attribute
                // is "True" or "False" from bool.ToString.
                element.AppendChild(doc.CreateTextNode(temp.Answer.Text + " " + temp.Text));
                element.SetAttribute("checked", temp.Checked.ToString());
                content.AppendChild(element);
            }

            return content;
        }

        /// <summary>
        /// Konvertiert Altdaten in Neue
        /// </summary>
        /// <param name="content">Alte Serialisierung</param>
        /// <returns>Neu Serialisierung</returns>
        internal override string ConvertImportData(string content)
        {
            // The old format holds '§'-separated parts "Id|Checked[|Text]". For example,
            // "a1|False§a2|True|knee" becomes "a2§knee". The first part marked "True" wins. Parts
            // with fewer than two fields are skipped.
            string[] resultParts = content.Split("§".ToCharArray());

            foreach (string part in resultParts)
            {
                string[] tempPart = part.Split("|".ToCharArray());

                if (tempPart.Length >= 2)
                {
                    if (tempPart[1] == "True")
                    {
                        string newPart = tempPart[0] + "§";

                        // Free text is carried over only when there are exactly three fields. A
                        // checked part without text yields "Id§", which SetContent reads back as
                        // empty text.
                        if (tempPart.Length == 3)
                        {
                            newPart += tempPart[2];
                        }

                        return newPart;
                    }
                }
            }
            // Null means no part was marked as checked.
            return null;
        }
    }
}
