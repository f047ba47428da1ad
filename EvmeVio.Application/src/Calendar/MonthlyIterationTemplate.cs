/*
 * Adds month-pattern settings on top of the daily wrapper: whether a sequence is used, which
 * sequence, and the chosen days. Each is read from and written to the wrapped template, with a
 * default when none is wrapped.
 */
using System.Collections.ObjectModel;
using EvmeVio.Application.CalendarSync;

namespace EvmeVio.Application.Calendar
{
    public class MonthlyIterationTemplate : DailyIterationTemplate
    {
        public MonthlyIterationTemplate(CustomIterationTemplate iterationTemplate) : base(iterationTemplate) { }
        public bool UseSequence
        {
            get { return IterationTemplate?.UseSequence ?? false; }
            set
            {
                if (IterationTemplate == null) return;
                IterationTemplate.UseSequence = value;
            }
        }

        public IterationSequence IterationSequence
        {
            // The template stores the sequence as a plain int; the getter casts it to the enum and
            // the setter casts it back, with Every when no template is wrapped.
            get { return IterationTemplate != null ? (IterationSequence)IterationTemplate.IterationSequenceValue : IterationSequence.Every; }
            set
            {
                if (IterationTemplate == null) return;
                IterationTemplate.IterationSequenceValue = (int)value;
            }
        }

        /// <summary>
        /// Without a template a new empty collection is returned on each read, so items added to it
        /// are not kept anywhere.
        /// </summary>
        public ObservableCollection<int> Days => IterationTemplate?.Days ?? new ObservableCollection<int>();
    }
}
