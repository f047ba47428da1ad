/*
 * Resolves a reminder item, with or without an initiating control, then reports the result through
 * a callback.
 */
using System;
using System.Windows.Forms;

namespace EvmeVio.Application.Reminder
{
    public interface IResolvableReminderItem
    {
        void Resolve(Control initiator, Action<IReminderItem, bool> callback);
        void Resolve(Action<IReminderItem, bool> callback);
    }
}
