/*
 * A yes/no questionnaire question that carries an exercise filter as its configuration. In edit
 * mode the radios are disabled and a button opens WorkoutFilterEditor to change the filtered
 * exercises. In answer mode only the radios are usable. The filter is loaded as key-value pairs
 * through Configure and stored through FillQuestionData. IsFilterActive tells whether an answer
 * turns the filter on, and AddExercisesToFilter copies the filtered ids into a caller's list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions.WorkoutFilter;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.Modules.Anamnesis.Properties;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions
{
    public partial class WorkoutFilterQuestion : BaseDisplayControl
    {
        #region filter properties helper class
        /// <summary>
        /// Wraps the list of filtered exercise id and name pairs. A null list becomes empty; any
        /// other list is kept as the same instance, and ToKeyValueList returns it without copying.
        /// </summary>
        public class WorkoutFilterProperties : IPropertiesObject
        {
            private readonly List<KeyValuePair<string, string>> filteredExercises;

            public WorkoutFilterProperties(List<KeyValuePair<string, string>> configs)
            {
                if (configs == null)
                {
                    filteredExercises = new List<KeyValuePair<string, string>>();
                }
                else
                {
                    filteredExercises = configs;
                }
            }

            public List<KeyValuePair<string, string>> ToKeyValueList()
            {
                return filteredExercises;
            }
        }
        #endregion

        private bool action = true;
        private WorkoutFilterProperties properties;

        public WorkoutFilterQuestion()
        {
            InitializeComponent();
        }

        public override Image DisplayImage
        {
            get { return Resources.yesno; }
        }

        public override string DisplayName
        {
            get
            {
                return GlobalizationManager.Instance.GetUIString(GetType(), "displayName");
            }
        }

        #region reset
        public override void Reset()
        {
            _radioYes.Checked = false;
            _radioNo.Checked = false;
            base.Reset();
        }
        #endregion

        #region mode switch
        protected override void SwitchMode(bool editmode)
        {
            base.SwitchMode(editmode);

            // Edit mode disables both radios and shows the filter button with its description, and
            // answer mode does the reverse.
            _radioNo.Enabled = _radioYes.Enabled = !editmode;
            _labelDescriptionText.Visible = _buttonFilter.Visible = editmode;
        }
        #endregion

        #region init
        protected override void OnLoad(System.EventArgs e)
        {
            // show some text
            if (EvmeVioApplication.Instance != null)
            {
                // Labels are localized only when an application instance exists; otherwise the
                // designer texts stay.
                _radioYes.Text = GlobalizationManager.Instance.GetUIString(GetType(), "answerYes");
                _radioNo.Text = GlobalizationManager.Instance.GetUIString(GetType(), "answerNo");
                _buttonFilter.Text = GlobalizationManager.Instance.GetUIString(GetType(), "buttonFilter");
                _labelDescriptionText.Text = GlobalizationManager.Instance.GetUIString(GetType(), "description");
            }

            base.OnLoad(e);
        }
        #endregion

        #region configure
        protected override void Configure(List<KeyValuePair<string, string>> configs)
        {
            // Rebuilds properties from the stored configuration pairs, replacing any filter set
            // earlier.
            properties = new WorkoutFilterProperties(configs);
            base.Configure(configs);
        }
        #endregion

        #region navigation in questionnaire
        public override string CreateContent()
        {
            // Maps the radios to "no" or "yes", or to an empty string when neither is checked.
            // SetContent accepts the same two values.
            if (_radioNo.Checked)
            {
                return "no";
            }
            if (_radioYes.Checked)
            {
                return "yes";
            }
            return "";
        }

        public override void SetContent(string content, int points)
        {
            action = false;
            // Any other content, including empty, leaves both radios as they are; Reset is what
            // clears them.
            if (content == "yes")
            {
                _radioYes.Checked = true;
            }
            else if (content == "no")
            {
                _radioNo.Checked = true;
            }
            action = true;
        }

        protected override int DoAnswerLayout(int y)
        {
            // Places the radios and the button 5 pixels below y and reports a fixed answer height
            // of 80, whatever y is.
            y = y + 5;
            _radioYes.Top = _radioNo.Top =
                _buttonFilter.Top = y;

            return 80;
        }
        #endregion

        #region database
        protected override void FillQuestionData(Question question)
        {
            base.FillQuestionData(question);
            // Expects properties to be set by Configure or by the filter dialog, and writes its
            // pairs into the question's Config string.
            question.Config = KeyValueListToConfigString(properties.ToKeyValueList());
        }
        #endregion

        #region pdf export
        public override XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, Image> images)
        {
            // create body answer 
            var contentNode = doc.CreateElement("content");
            contentNode.SetAttribute("type", "YesNo");
            // Checks No before Yes and writes the localized text of the checked one, or an empty
            // answer when neither is checked.
            contentNode.SetAttribute("answer", _radioNo.Checked
                    ? GlobalizationManager.Instance.GetUIString(GetType(), "answerNo")
                    : _radioYes.Checked ? GlobalizationManager.Instance.GetUIString(GetType(), "answerYes") : "");

            return contentNode;
        }
        #endregion

        #region filter logic
        private void _buttonFilter_Click(object sender, System.EventArgs e)
        {
            var workoutFilter = new WorkoutFilterEditor(properties);
            // The editor works on its own copy of the filter, so properties is replaced only when
            // the dialog ends with OK, and Cancel keeps the previous filter.
            var result = EvmeVioUI.Instance.ShowDialog(workoutFilter, "Übungsfilter setzen", 640, 640);

            if (result == DialogResult.OK)
            {
                properties = workoutFilter.CreateNewProperties();
            }
        }
        #endregion

        protected override IPropertiesObject CreatePropertiesObject()
        {
            return properties;
        }

        /// <summary>
        /// Only the answer "no" turns the filter on, matching the values CreateContent produces.
        /// </summary>
        internal bool IsFilterActive(string content)
        {
            return content == "no";
        }

        internal void AddExercisesToFilter(List<string> filteredExercises)
        {
            // Appends each filtered id the list does not already hold, so several questions can
            // add to one list without duplicates.
            foreach (var exercise in properties.ToKeyValueList())
            {
                if (!filteredExercises.Contains(exercise.Key))
                {
                    filteredExercises.Add(exercise.Key);
                }
            }
        }
    }
}
