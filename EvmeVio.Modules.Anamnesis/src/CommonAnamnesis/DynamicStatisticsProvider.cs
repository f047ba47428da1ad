#region

using System.Collections.Generic;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;

#endregion

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{

    /// <summary>
    /// This is an abstraction for all dynamic created IStatisticsReportProvider elements.
    /// By Default one report provider is created per question that allows the
    /// "statistics useage". With the help of this class multiple instances can
    /// be merged for create a new report.
    /// </summary>
    public abstract class DynamicStatisticsProvider : IDynamicReportProvider, IStatisticsReportProvider
    {
        #region Private Fields
        private readonly List<Question> _questions;
        #endregion

        protected List<Question> Questions
        {
            get { return _questions; }
        }

        /// <summary>
        /// Every provider starts with exactly one question; the first question decides Id,
        /// DisplayName and Description.
        /// </summary>
        protected DynamicStatisticsProvider(Question question, Module anamnesisModule)
        {
            _questions = new List<Question> {question};
            AnamnesisModule = anamnesisModule;
        }

        protected Module AnamnesisModule
        {
            get;
            private set;
        }

        #region IDynamicReportProvider impl
        /// <summary>
        /// Merges multiple instances
        /// </summary>
        public void MergeQuestion(Question question)
        {
            _questions.Add(question);
        }

        public abstract IScale CreateScale();
        #endregion

        #region IStatisticsReportProvider impl
        public string Id
        {
            get { return _questions[0].StatisticsId; }
        }

        public string DisplayName
        {
            get { return _questions[0].Text; }
        }

        public string Description
        {
            get { return _questions[0].Description; }
        }

        /// <summary>
        /// This method loads all moduleData needed for this dynamic statistic object.
        /// The retrieved list of ModuleData is then merged because they can be
        /// stored in different versions.
        /// </summary>
        public IReportParameter[] GetReport(int sessionId, Customer customer, Check check)
        {   // get a module to report the data    
            // Without a module no data is loaded.
            IReportProviderModule module = AnamnesisModule;

            if (module != null)
            {
                // Loads the module data for this session, customer and check so that every
                // question's data can be matched by id.
                AbstractModuleData[] modData = module.StatisticsController.LoadData(sessionId, typeof(ModuleData), customer, check, module.ID);

                foreach (Question question in Questions)
                {   // create report to scale
                    // Each question gets a fresh display control, and that control counts the
                    // contents of every data item with the same question id.
                    BaseDisplayControl statistics = question.CreateDisplayControl();

                    foreach (ModuleData mData in modData)
                        if (mData.QuestionId == question.Id)
                            statistics.ModuleDataToReportCounter(mData.Content);
                }
            }

            // Always returns null; the counts happen only as a side effect in the display
            // controls.
            return null;
        }

        /// <summary>
        /// Each access calls CreateScale again.
        /// </summary>
        public IScale ReportScale
        {
            get { return CreateScale(); }
        }
        #endregion
    }
}
