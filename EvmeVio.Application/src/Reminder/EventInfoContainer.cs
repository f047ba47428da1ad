/*
 * Reflection and conversion helpers. EventInfoContainer pairs an event with the control it belongs
 * to, so that a handler can later be detached from exactly that control. Extensions offers
 * tolerant type conversions that fall back to defaults instead of throwing, a recursive control
 * walk and first-letter capitalization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EvmeVio.Application.Reminder
{
    class EventInfoContainer
    {
        public EventInfo EventInfo { get; set; }
        public Control Control { get; set; }


        public void RemoveEventHandler(Delegate handler)
        {
            EventInfo.RemoveEventHandler(this.Control, handler);
        }
    }

    public static class Extensions
    {
        /// <summary>
        /// Post-order walk: all descendants come first and the control itself last, e.g. a form
        /// holding a panel with a button gives [button, panel, form]; null gives an empty list.
        /// </summary>
        public static List<Control> GetChildControls(this Control control)
        {
            if (control == null || control.Controls == null)
                return new List<Control>();

            var result = control.Controls.Cast<Control>().SelectMany(c => GetChildControls(c)).ToList();
            result.Add(control);
            return result;
        }


        public static object ChangeType(this int value, Type toType)
        {   
            if (toType == typeof(bool))
            {
                // Any positive value means true, so zero and negatives both give false.
                return value > 0;
            }
            try
            {
                return Convert.ChangeType(value, toType);
            }
            catch (Exception)
            {
                // A failed conversion yields the target's default: a zero-filled value for value
                // types, null otherwise.
                return toType.Default();
            }

        }

        public static object Default(this Type type)
        {
            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }

            return null;
        }

        public static object ChangeType(this object val, Type toType)
        {
            try
            {
                return Convert.ChangeType(val, toType);
            }
            catch (Exception)
            {
                return toType.Default();
            }

        }

        public static int ToInt(this object obj)
        {
           
            if (obj is bool)
            {
                return (bool)obj ? 1 : 0;                
            }
            try
            {
                return (int)Convert.ChangeType(obj, typeof(int));
            }
            catch (Exception)
            {
                // int.MinValue marks a failed conversion, so callers must test for it rather than
                // use it as a number.
                return int.MinValue;
            }
        }

        /// <summary>
        /// Null and empty strings come back unchanged, and only the first character is touched,
        /// e.g. 'title case' becomes 'Title case'.
        /// </summary>
        public static string UpperCaseFirst(this string val)
        {

            // Bekomme den String und überprüfe den Fall auf null & -leer.
            if (string.IsNullOrEmpty(val))
            {
                return val;
            }

            // speichert CharArray
            char[] charArray = val.ToCharArray();

            // falls bereits Großbuchstabe, Rückgabe des Strings.
            if (char.IsUpper(charArray[0]))
            {
                return val;
            }

            // falls kein Großbuchstabe, dann Umwandlung in Großbuchstabe.
            charArray[0] = char.ToUpper(charArray[0]);

            // Rückgabe des konvertierten Strings.
            return new string(charArray);
        }

        public static System.Xml.Linq.XName UpperCaseFirst(this System.Xml.Linq.XName val)
        {
            // The result is built from the local name alone, so the returned XName carries no
            // namespace.
            return UpperCaseFirst(val.LocalName);
        }
    }
}
