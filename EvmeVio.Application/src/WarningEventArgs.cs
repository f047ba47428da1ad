/*
 * Event data holding warning text and an AllowErrorEmail flag, which stays true unless the
 * two-argument constructor passes false.
 */
using System;

namespace EvmeVio.Application
{
    public class WarningEventArgs : EventArgs
    {
        public string Text { get;}
        public bool AllowErrorEmail = true;

        public WarningEventArgs(string text)
        {
            Text = text;
        }

        public WarningEventArgs(string text,
            bool allowErrorEmail)
        {
            Text = text;
            this.AllowErrorEmail = allowErrorEmail;
        }
    }
}
