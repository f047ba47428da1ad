#region

using System.Collections.Generic;
using System.Linq;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;

#endregion

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
    /// <summary>
    /// Creates one statistics provider per StatisticsId across all templates of the configured
    /// module.
    /// </summary>
    public class DynamicStatisticsProviderCreator : IDynamicProviderCreator
    {
        #region Private Fields
        private string _moduleId;
        #endregion

        #region IDynamicProviderCreator impl
        /// <summary>
        /// Returns an empty array when the configured module is not active.
        /// </summary>
        public IDynamicReportProvider[] CreateDynamicStatisticsProvider()
        {
            //Zunächst einmal den Module abfragen
            Module module = ((IModuleAccess)EvmeVioApplication.Instance.Modules).GetActiveModule(_moduleId) as Module;

            if (module == null)
                return new IDynamicReportProvider[0];

            Dictionary<string, DynamicStatisticsProvider> statitics = new Dictionary<string, DynamicStatisticsProvider>();

            //Die Methode erfragt die IDynamicReportProvider vom Module. Zunächst müssen wir einmal alle möglichen
            //Templates-Dokumente heraussuchen. Daraus eine Flat-List von allen enthaltenen Fragen zusammenbauen.
            //Nun für jede Frage den StatisticsProvider erfragen und alle die abzüglich "null" sind in die Result-Liste
            //reinwerfen.
            IEnumerable<Question> questionList =
                from template in module.Templates.Templates
                from question in template.Questions
                where question.StatisticsEnabled
                select question;

            // The first question that has a StatisticsId creates its provider, and later ones are
            // merged into it.
            foreach (Question question in questionList)
            {
                //Methode erzeugt neue DynamicStatisticsProvider-Klasse für die übergebene Question.
                DynamicStatisticsProvider provider = question.CreateStatisticsProvider(module);
                if (provider != null)
                {
                    //Prüfe auf vorhandenen Eintrag.
                    if (statitics.ContainsKey(question.StatisticsId))
                    {
                        //Typen müssen gleich sein
                        if (statitics[question.StatisticsId].GetType() == provider.GetType())
                            statitics[question.StatisticsId].MergeQuestion(question);
                    }
                    else
                        statitics.Add(question.StatisticsId, provider);
                }
            }

            return statitics.Values.ToArray();
        }

        /// <summary>
        /// The module id is the whole inner text of the config node.
        /// </summary>
        public void Configure(XmlNode config)
        {
            _moduleId = config.InnerText;
        }
        #endregion
    }
}
