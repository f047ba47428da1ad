/*
 * Base wrapper that forwards iteration settings to one CustomIterationTemplate, fixed at
 * construction. When the wrapped template is null, each getter returns a default
 * (IterationType.None or zero) and each setter does nothing, so a wrapper over null never throws.
 * UpdateDb passes the caller's session key on to the template for persistence.
 */
using EvmeVio.Application.CalendarSync;

namespace EvmeVio.Application.Calendar
{
    public abstract class IterationTemplateWrapper
    {
        protected IterationTemplateWrapper(CustomIterationTemplate iterationTemplate)
        {
            IterationTemplate = iterationTemplate;
        }

        public CustomIterationTemplate IterationTemplate { get; private set; }

        public IterationType IterationType
        {
            get { return IterationTemplate?.IterationType ?? IterationType.None; }
            set
            {
                if (IterationTemplate == null) return;
                IterationTemplate.IterationType = value;
            }
        }

        public int Interruption
        {
            get { return IterationTemplate?.Interruption ?? 0; }
            set
            {
                if (IterationTemplate == null) return;
                IterationTemplate.Interruption = value;
            }
        }

        internal void UpdateDb(int sessionKey)
        {
            IterationTemplate?.UpdateDb(sessionKey);
        }
    }
}
