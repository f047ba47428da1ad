/*
 * Builds a color scale for statistics over list questions. At construction every held question is
 * asked for its display control. For each BaseListQuestion, each answer is keyed by its trimmed,
 * lowercased text, and each new key is added with the color parsed from the answer's HTML color
 * string. CreateScale returns this one prebuilt instance, so questions merged in later do not
 * extend it.
 */
#region

using System.Drawing;
using System.Drawing.Drawing2D;
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

#endregion

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
    public class AnswerListStatisticsProvider : DynamicStatisticsProvider
    {
        #region Private Fields
        private DynamicReportScale _scale;
        #endregion

        #region Constructors
        public AnswerListStatisticsProvider(Question question, Module anamnesisModule) :
            base(question, anamnesisModule)
        {
            CreateDynamicScale();
        }
        #endregion

        private void CreateDynamicScale()
        {
            //Sammle alle mögliche Einträge von den Fragen, die für den Bericht zuständig sind.
            _scale = new DynamicReportScale();

            foreach (Question statQuestion in Questions)
            {
                BaseListQuestion atq = statQuestion.CreateDisplayControl() as BaseListQuestion;
        
                if (atq != null)
                {
                    // The control is bound to its question before its answer definitions are read.
                    atq.Question = statQuestion;
           
                    foreach (EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions.Answer answer in atq.AnswerDefinitions.Answers)
                    {
                        // Normalizing merges spellings: " Yes " and "yes" both become "yes", so
                        // only the first one seen sets the color.
                        string rawText = answer.Text.Trim().ToLower();

                        //Prüfe, ob schon vorhanden.
                        if (_scale.GetIndexOf(rawText) == -1)
                        {
                            Color color = ColorTranslator.FromHtml(answer.ReportScaleColor);
                            _scale.AddColorValue(rawText, color);
                        }
                    }
                }
            }
        }

        #region IDynamicReportProvider impl
        public override IScale CreateScale()
        {
            return _scale;
        }
        #endregion
    }
}
