using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.Anamnesis.Properties;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    /// <summary>
    /// Mehrfachauswahl von Aussagen als "JA"/"Nein"/"Vielleicht".
    /// </summary>
    public partial class YesNoMaybeListQuestion : BaseListQuestion
    {
        /// <summary>
        /// Creates a new YesNoList question.
        /// </summary>
        public YesNoMaybeListQuestion()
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
            get { return GlobalizationManager.Instance.GetUIString(this.GetType(), "answerYesNoMaybeList"); }
        }

        /// <summary>
        /// Wird aufgerufen wenn ein Element hinzugefügt wurde
        /// </summary>
        /// <returns>AnswerListBaseItem</returns>
        protected override AnswerListBaseItem CreateAnswerItem()
        {
            // New items get the light text colour for their description line.
            YesNoMaybeListItem item = new YesNoMaybeListItem() { DescriptionColor = GUITools.GetColor(EvmeVioColors.LightText) };

            // Without headlines, button texts come from ColumnDescriptors only when exactly three
            // are given. Otherwise the designer texts "Ja", "Nein" and "Vielleicht" remain. With
            // headlines, the buttons show no text at all.
            if (!this.UseColumnHeadlines)
            {
                if (this.ColumnDescriptors != null && this.ColumnDescriptors.Length == 3)
                {
                    item.SetSelectionText(this.ColumnDescriptors[0], this.ColumnDescriptors[1], this.ColumnDescriptors[2]);
                }
            }
            else
            {
                item.SetSelectionText(string.Empty, string.Empty, string.Empty);
            }

            item.SelectionStateChanged += new System.EventHandler(this.QuestionSelectionStateChanged);
            return item;
        }

        /// <summary>
        /// Gets a value indicating whether column headlines should be used.
        /// </summary>
        protected virtual bool UseColumnHeadlines
        {
            // This is a hook for derived questions; the base list never uses headlines.
            get { return false; }
        }

        /// <summary>
        /// Gets the column descriptors.
        /// </summary>
        protected virtual string[] ColumnDescriptors
        {
            // When this is null or does not hold exactly three entries, the button texts are not
            // changed and the XML export writes "columns" as "false".
            get { return null; }
        }

        /// <summary>
        /// Wird aufgerufen wenn ein Element geklickt wurde
        /// </summary>
        /// <param name="sender">Auslöser des Events</param>
        /// <param name="e">EvebtArgs</param>
        private void QuestionSelectionStateChanged(object sender, System.EventArgs e)
        {
            // All items are passed, not only the one that changed.
            this.ProcessItems(this.Items.Cast<YesNoMaybeListItem>().ToArray());
        }

        /// <summary>
        /// Erstellt den Inhalt der Frage. (serialisierungs)
        /// </summary>
        /// <returns>Inhalt der Frage.</returns>
        public override string CreateContent()
        {
            // Each item is written as "Id§State;" with State 0 (yes), 1 (no), 2 (maybe) or -1
            // (none), e.g. "a1§2;a2§-1;".
            return this.Items.Cast<YesNoMaybeListItem>().Aggregate(string.Empty, (current, item) => current + (item.Answer.Id + "§" + item.SelectionState + ";"));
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

                // Segments without '§', such as the empty one after the final ';', have a single
                // part and match no item.
                foreach (YesNoMaybeListItem cw in this.Items.Cast<YesNoMaybeListItem>().Where(item => parts[0] == item.Answer.Id).Where(item => parts.Length > 1))
                {
                    // A non-numeric state makes int.Parse throw a FormatException. Values outside
                    // 0 to 2 clear all three buttons.
                    cw.SelectionState = int.Parse(parts[1]);
                }
            }

            base.SetContent(content, points);
        }

        /// <summary>
        /// Performs postprocessing after an item was selected.
        /// </summary>
        /// <param name="items">Items that were selected.</param>
        protected virtual void ProcessItems(YesNoMaybeListItem[] items)
        {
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
            content.SetAttribute("type", "YesNoMaybeListQuestion");
            
            // The column texts are exported whenever three descriptors exist, regardless of
            // UseColumnHeadlines.
            if (this.ColumnDescriptors != null && this.ColumnDescriptors.Length == 3)
            {
                content.SetAttribute("columns", "true");
                content.SetAttribute("column1", this.ColumnDescriptors[0]);
                content.SetAttribute("column2", this.ColumnDescriptors[1]);
                content.SetAttribute("column3", this.ColumnDescriptors[2]);
            }
            else
            {
                content.SetAttribute("columns", "false");
            }

            foreach (YesNoMaybeListItem temp in this.Items)
            {
                XmlElement element = doc.CreateElement("answer");
                element.SetAttribute("yes", temp.TextYes);
                element.SetAttribute("no", temp.TextNo);
                element.SetAttribute("maybe", temp.TextMaybe);
                // selectionState uses the same numbers as CreateContent.
                element.SetAttribute("selectionState", temp.SelectionState.ToString());
                element.SetAttribute("description", temp.Answer.Description);
                element.AppendChild(doc.CreateTextNode(temp.Answer.Text));
                content.AppendChild(element);
            }

            return content;
        }

        /// <summary>
        /// Gets a value indicating whether this type of question can be used for creating statistics.
        /// </summary>
        /// <value><c>true</c> if this type of question can be used for creating statistics; otherwise, <c>false</c>.</value>
        public override bool CanBeUsedForStatistics
        {
            get { return false; }
        }
    }
}
