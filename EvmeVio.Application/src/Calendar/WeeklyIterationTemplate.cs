/*
 * Weekly template wrapper that keeps the daily wrapper's settings and adds nothing.
 */
namespace EvmeVio.Application.Calendar
{
    public class WeeklyIterationTemplate : DailyIterationTemplate
    {
        public WeeklyIterationTemplate(CustomIterationTemplate iterationTemplate) : base(iterationTemplate) {}
    }
}
