/*
 * Exposes the wrapped template's work-day selection. Reads fall back to Monday when no template is
 * wrapped, and writes are then ignored.
 */
namespace EvmeVio.Application.Calendar
{
    public class DailyIterationTemplate : IterationTemplateWrapper
    {
        public DailyIterationTemplate(CustomIterationTemplate iterationTemplate) : base(iterationTemplate) { }
        public WorkDay WorkDays
        {
            get { return IterationTemplate?.WorkDays ?? WorkDay.Monday; }
            set
            {
                if (IterationTemplate == null) return;
                IterationTemplate.WorkDays = value;
            }
        }
    }

}
