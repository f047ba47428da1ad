/*
 * Makes a yes/no anamnesis question that is tied to one configured ailment and keeps the patient's
 * ailment list in step with the answer through broker services. Configure reads the linked ailment
 * name into _properties and _currentAilment. SwitchMode fills the ailment combo box only in edit
 * mode, and FillQuestionData writes the combo text back into the question config. When an answer
 * changes, ProcessDataChanged adds the ailment on yes and deletes it on no, and shows the result
 * in a read-only text box. The answer is stored as the base content plus "§" plus that text box's
 * text, and SetContent reads it back the same way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.Modules.Anamnesis.Properties;
using EvmeVio.Modules.RequiredModules;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen.Dataobjects;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions
{
    public class AilmentLinkedYesNoQuestion : SimpleYesNoQuestion
    {
        private ComboBox _comboAilments;
        private Label _labelAilment;
        /// <summary>
        /// Name of the linked ailment, taken from the configuration in Configure.
        /// ProcessDataChanged adds or deletes this name, and SwitchMode shows it in the combo box.
        /// </summary>
        private string _currentAilment = "";
        private AilmentLinkedYesNoProperties _properties = new AilmentLinkedYesNoProperties();
        /// <summary>
        /// Cleared by SetContent while stored content is being restored, so any ProcessDataChanged
        /// call made in that window leaves the ailment list alone.
        /// </summary>
        private bool action = true;
        private OskTextBox _textAnswer;

        public AilmentLinkedYesNoQuestion()
        {
            this.InitializeComponent();
        }
        public override Image DisplayImage
        {
            get { return Resources.yesno; }
        }

        public override string DisplayName
        {
            get
            {
                return GlobalizationManager.Instance.GetUIString(GetType(), "abfrage");
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // The label is only localized when an application instance exists; otherwise it keeps
            // the German text set in InitializeComponent.
            if (EvmeVioApplication.Instance!=null)
            {
                _labelAilment.Text = GlobalizationManager.Instance.GetUIString(GetType(), "linkwith");
            }
            base.OnLoad(e);
        }

        private void InitializeComponent()
        {
            this._comboAilments = new System.Windows.Forms.ComboBox();
            this._labelAilment = new System.Windows.Forms.Label();
            this._textAnswer = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // _comboAilments
            // 
            this._comboAilments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._comboAilments.FormattingEnabled = true;
            this._comboAilments.Location = new System.Drawing.Point(263, 34);
            this._comboAilments.Name = "_comboAilments";
            this._comboAilments.Size = new System.Drawing.Size(298, 21);
            this._comboAilments.TabIndex = 11;
            // 
            // _labelAilment
            // 
            this._labelAilment.AutoSize = true;
            this._labelAilment.Location = new System.Drawing.Point(176, 37);
            this._labelAilment.Name = "_labelAilment";
            this._labelAilment.Size = new System.Drawing.Size(81, 13);
            this._labelAilment.TabIndex = 12;
            this._labelAilment.Text = "Verknüpfen mit:";
            // 
            // _textAnswer
            // 
            this._textAnswer.AcceptsReturn = true;
            this._textAnswer.AcceptsTab = true;
            this._textAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._textAnswer.Location = new System.Drawing.Point(30, 100);
            this._textAnswer.Multiline = true;
            this._textAnswer.Name = "_textAnswer";
            this._textAnswer.ReadOnly = true;
            this._textAnswer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textAnswer.Size = new System.Drawing.Size(588, 40);
            this._textAnswer.TabIndex = 13;
            // 
            // AilmentLinkedYesNoQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._textAnswer);
            this.Controls.Add(this._labelAilment);
            this.Controls.Add(this._comboAilments);
            this.Name = "AilmentLinkedYesNoQuestion";
            this.Size = new System.Drawing.Size(624, 146);
            this.Controls.SetChildIndex(this._comboAilments, 0);
            this.Controls.SetChildIndex(this._labelAilment, 0);
            this.Controls.SetChildIndex(this._textAnswer, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The text box is cleared before the base reset runs, so a reset answer has no leftover
        /// ailment text.
        /// </summary>
        public override void Reset()
        {
            _textAnswer.Text = "";
            base.Reset();
        }

        protected override void Configure(List<KeyValuePair<string, string>> configs)
        {
            // The properties object is rebuilt from the config pairs, and its ailment name becomes
            // the current one before the base class applies its own settings.
            this._properties = new AilmentLinkedYesNoProperties(configs);
            _currentAilment = _properties.Ailment;
            base.Configure(configs);
        }

        protected override int DoAnswerLayout(int y)
        {
            y = base.DoAnswerLayout(y);

            // The label and combo box sit 20 pixels above the position returned by the base
            // layout, and the text box sits 20 pixels below it.
            _labelAilment.Top = _comboAilments.Top = y - 20;
            y += 20;
            _textAnswer.Top = y;

            // The return value is a fixed 55 plus the text box height, not the running y. With the
            // designer height of 40 it returns 95.
            return 55 + _textAnswer.Height;
        }

        public override string CreateContent()
        {
            // For example, a base content of "yes" and the text "Diabetes" give "yes§Diabetes",
            // which SetContent splits apart again.
            return base.CreateContent() + "§" + _textAnswer.Text;
        }

        public override void SetContent(string content, int points)
        {
            // The order of steps matters: action is cleared before the base content is applied and
            // set again afterwards, so restoring a stored yes or no is not treated as a new click.
            action = false;
            var items = content.Split("§".ToCharArray());
            // Content with no "§", such as "yes", gives a single item and resets the question
            // instead of being partly applied.
            if (items.Length < 2)
            {
                Reset();
            }
            else
            {
                _textAnswer.Text = items[1];
                base.SetContent(items[0], points);
            }
            action = true;
        }

        public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
        {
            var res = (XmlElement)base.GetContentAsXml(doc, images);
            // Each part of the text between "\n" characters becomes its own "line" element. An
            // empty text still yields one empty "line" element.
            var textItems = _textAnswer.Text.Split("\n".ToCharArray());
            foreach (string item in textItems)
            {
                var itemElem = doc.CreateElement("line");
                itemElem.AppendChild(doc.CreateTextNode(item));
                res.AppendChild(itemElem);
            }
            return res;
        }

        protected override void SwitchMode(bool editmode)
        {
            base.SwitchMode(editmode);
            // The linked-ailment controls are only visible while the question is being edited.
            _labelAilment.Visible = _comboAilments.Visible = editmode;

            if (editmode)
            {
                // The combo box is cleared and refilled on each switch into edit mode. If the
                // ailment-list service is missing or has the wrong delegate type, the combo box
                // stays empty.
                _comboAilments.Items.Clear();

                if (ModuleBroker.Instance.ServiceAvailable("Vorerkrankungen.CompleteAilmentList"))
                {
                    var getDelegate = ModuleBroker.Instance.GetModuleService("Vorerkrankungen.CompleteAilmentList") as GetCompleteAilmentNameListHandler;
                    if (getDelegate != null)
                    {
                        var ailmentList = getDelegate();
                        _comboAilments.Items.AddRange(ailmentList);
                    }
                }
            }
            // This runs in both modes, so the combo box always shows the configured ailment even
            // when no list was loaded.
            _comboAilments.Text = _currentAilment;
        }

        protected override IPropertiesObject CreatePropertiesObject()
        {
            return _properties;
        }

        protected override void FillQuestionData(Question question)
        {
            base.FillQuestionData(question);
            var list = _properties.ToKeyValueList();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Key == "ailment")
                    {
                        // Only the copy in the config list takes the combo box text; _properties
                        // and _currentAilment keep the old name until Configure runs again.
                        list[i] = new KeyValuePair<string, string>("ailment", _comboAilments.Text);
                    }
                }
            }
            question.Config = KeyValueListToConfigString(list);
        }

        protected override void ProcessDataChanged(bool isYesClicked)
        {
            // Nothing happens while SetContent is restoring stored content.
            if (action)
            {
                if (isYesClicked)
                {
                    if (ModuleBroker.Instance.ServiceAvailable("Vorerkrankungen.AddAilment"))
                    {
                        var addDelegate = ModuleBroker.Instance.GetModuleService("Vorerkrankungen.AddAilment") as AddAilmentDelegate;
                        if (addDelegate != null)
                        {
                            // The add service is called with the configured name, and the ailment
                            // it returns is shown as text in the read-only answer box.
                            var ailment = addDelegate(_currentAilment);
                            if (ailment != null)
                            {
                                _textAnswer.Text = ailment.ToString();
                            }
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(_currentAilment) && ModuleBroker.Instance.ServiceAvailable("Vorerkrankungen.DeleteAilment"))
                    {
                        var deleteDelegate = ModuleBroker.Instance.GetModuleService("Vorerkrankungen.DeleteAilment") as AddAilmentDelegate;
                        if (deleteDelegate != null && !string.IsNullOrEmpty(_currentAilment))
                        {
                            var ailment = deleteDelegate(_currentAilment);
                            // The answer text is cleared whenever the delete service is called,
                            // even when it returns null.
                            this._textAnswer.Text = string.Empty;

                            if (ailment != null)
                            {
                                // A confirmation naming the deleted ailment is shown only when the
                                // delete service returns an ailment.
                                EvmeVioUI.Instance.ShowConfirm(GlobalizationManager.Instance.GetUIString(typeof(AilmentLinkedYesNoQuestion), "ailmentDeleted", ailment.AilmentName));
                            }
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Holds the configuration of the linked question. Its only setting is stored under the key
        /// "ailment".
        /// </summary>
        public class AilmentLinkedYesNoProperties: IPropertiesObject
        {
            private string _ailment = "";

            public AilmentLinkedYesNoProperties()
            {
            }

            public AilmentLinkedYesNoProperties(List<KeyValuePair<string, string>> configs)
            {
                foreach (KeyValuePair<string, string> pair in configs)
                {
                    // Keys are matched regardless of case. If "ailment" appears more than once,
                    // the last value wins.
                    if (pair.Key.ToLower() == "ailment")
                    {
                        this._ailment = pair.Value;
                    }
                }
            }

            public string Ailment
            {
                get
                {
                    return _ailment;
                }
                set
                {
                    _ailment = value;
                }
            }

            public List<KeyValuePair<string, string>> ToKeyValueList()
            {
                // The key is written in lowercase, which is the form FillQuestionData looks for
                // when it replaces the value.
                return new List<KeyValuePair<string, string>>()
                         {
                             new KeyValuePair<string, string>("ailment", this._ailment)
                         };
            }
        }
    }
}
