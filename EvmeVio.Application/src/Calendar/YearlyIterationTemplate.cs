/*
 * Extends the monthly wrapper with a month number, which reads as zero and is not stored when no
 * template is wrapped.
 */
namespace EvmeVio.Application.Calendar
{
    public class YearlyIterationTemplate : MonthlyIterationTemplate
    {
        public YearlyIterationTemplate(CustomIterationTemplate iterationTemplate) : base(iterationTemplate) { }
        public int Month
        {
            get { return IterationTemplate?.Month ?? 0; }
            set
            {
                if (IterationTemplate == null) return;
                IterationTemplate.Month = value;
            }
        }
    }
}
