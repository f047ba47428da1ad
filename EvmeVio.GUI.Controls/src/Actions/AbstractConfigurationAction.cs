/*
 * Base for actions that open a configuration screen for one settings category. OnExecute asks the
 * application configuration for the user-configurable elements of the subclass's Category. If it
 * gets a list, it builds a ConfigurationActionControl with the upper-cased HeadlineText, fills it
 * and hands it to the UI, and the action finishes when that control raises ActionFinished. If the
 * lookup returns null, the action finishes at once.
 */
using System;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Configuration;

namespace EvmeVio.GUI.Controls.Actions
{
    public abstract class AbstractConfigurationAction : BaseAction
    {
        protected override void OnAbort()
        {

        }

        protected override object OnExecute(params object[] parameter)
        {
            IUserConfigurable[] sublist = EvmeVioApplication.Instance.Configuration.GetUserConfigurableElements(Category);
            // Only null skips the control; an empty but non-null array still opens it.
            if (sublist != null)
            {
                _control = new ConfigurationActionControl();
                
                _control.ActionFinished +=
                    new ActionFinishedEventHandler(ControlActionFinished);
                _control.Headline = HeadlineText.ToUpper();
                _control.Initialize(sublist);
                EvmeVioUI.Instance.SetActionControl(_control);
            }
            else
            {
                OnActionFinished(new ActionEventArgs());
            }
            return null;
        }

        private void ControlActionFinished(
            ActionForm form,
            ActionFormResultEventArgs args)
        {

            OnActionFinished(new ActionEventArgs());
        }

        protected abstract string Category { get; }
        protected abstract string HeadlineText { get; }

        private ConfigurationActionControl _control;
    }
}
