/*
 * ListItem pairs display text with a ToString override, so list controls show that text.
 * ListItem<T> adds a typed value. FillListWithEnum appends one item for each value of T.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls
{
    internal class ListItem
    {
        public ListItem(string displayText)
        {
            DisplayText = displayText;
        }


        public string DisplayText { get; set; }
        public override string ToString()
        {
            return DisplayText;
        }

        public static void FillListWithEnum<T>(List<ListItem<T>> itemList, string localizationKey)
        {
            foreach (var value in Enum.GetValues(typeof(T)))
            {
                // The resource key is localizationKey plus the member name, so "Status_" and
                // Active give "Status_Active". If no resource exists, the display text falls back
                // to "Active".
                var key = localizationKey + Enum.GetName(typeof(T), value); var item = new ListItem<T>(Localization.Application.ResourceManager.GetString(key) ?? Enum.GetName(typeof(T), value), (T)value);
                itemList.Add(item);
            }
        }
    }

    internal class ListItem<T> : ListItem
    {
        public T Value { get; set; }

        public ListItem(string displayText, T value):base(displayText)
        {

            Value = value;
        }
    }
}
