/*
 * Attribute that may be placed several times on one property, each instance naming a control and a
 * property of it, with optional ChangeEvent and Override values.
 */
using System;

namespace EvmeVio.Application.Reminder
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ControlNameAttribute : Attribute
    {
        public ControlNameAttribute(string controlName, string propertyName)
        {
            this.ControlName = controlName;
            this.PropertyName = propertyName;
        }

        public string ControlName { get; private set; }
        public string PropertyName { get; private set; }
        public string ChangeEvent { get; set; }
        public bool Override { get; set; }
    }
}
