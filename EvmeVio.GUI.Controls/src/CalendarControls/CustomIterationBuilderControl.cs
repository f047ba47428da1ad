/*
 * Base classes for the recurrence panels: the non-generic one lets the host call every panel
 * alike, and the generic one keeps a typed wrapper that GetIterationTemplate refreshes from the
 * controls before returning its template.
 */
using System.Windows.Forms;
using EvmeVio.Application.Calendar;

namespace EvmeVio.GUI.Controls.CalendarControls
{
    public class CustomIterationBuilderControl : UserControl
    {
        public virtual void SetIterationTemplate(CustomIterationTemplate iterationTemplate)
        {
        }

        public virtual CustomIterationTemplate GetIterationTemplate()
        {
            return null;
        }

        protected virtual void UpdateIterationTemplate(){}
    }

    public class CustomIterationBuilderControl<T> : CustomIterationBuilderControl where T : IterationTemplateWrapper
    {
        protected T IterationTemplateWrapper { get; set; }

        public override CustomIterationTemplate GetIterationTemplate()
        {
            // Without a wrapper an empty template is returned and UpdateIterationTemplate is
            // skipped.
            if (IterationTemplateWrapper == null)
            {
                return new CustomIterationTemplate();
            }
            UpdateIterationTemplate();
            return IterationTemplateWrapper.IterationTemplate;
        }

        public virtual void SetControls(IterationTemplateWrapper iterationTemplate) { }
    }
}
