/*
 * Resolves display text and help files for the culture held in
 * LocalizationProperties.CurrentCulture. Enum values become resource keys of the form
 * TypeNameEnum_ValueName, with some punctuation and spaces removed, and are looked up in
 * SystemStrings; the raw name is used when no entry exists. FillComboBox uses that lookup to fill
 * a WinForms ComboBox with ComboBoxItem wrappers that show the localized text and carry the enum
 * value, which GetObject casts back. File help paths are redirected into a per-language subfolder
 * when a localized copy exists.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EvmeVio.Localization
{
    public static class Tools
    {
        /// <summary>
        /// English and its subcultures get hour plus AM/PM designator, e.g. 14:30 becomes "2 PM";
        /// other cultures use ToShortTimeString, which formats with the thread's current culture
        /// rather than CurrentCulture.
        /// </summary>
        public static String GetStartTimeString(DateTime dateTime)
        {
            if (LocalizationProperties.CurrentCulture.Equals(new CultureInfo("en")) || LocalizationProperties.CurrentCulture.Parent.Equals(new CultureInfo("en")))
            {
                return dateTime.ToString("h tt", LocalizationProperties.CurrentCulture);
            }
            else
            {
                return dateTime.ToShortTimeString();
            }
        }

        public static String ConvertUnglobalizedURI(String helpUri)
        {
            try
            {
                Uri uri = new Uri(helpUri);
                if (uri.IsFile == false)
                {
                    return helpUri;
                }

                String pathToConvert = uri.LocalPath;

                String expectedDirectory = Path.Combine(Path.GetDirectoryName(pathToConvert), LocalizationProperties.CurrentCulture.TwoLetterISOLanguageName);
                expectedDirectory = Path.Combine(expectedDirectory, Path.GetFileName(pathToConvert));

                if (File.Exists(expectedDirectory))
                {
                    return expectedDirectory;
                }
            }
            catch
            {
                return helpUri;
            }

            return helpUri;
        }
        
        /// <summary>
        /// The pattern receives name as {0} and givenName as {1}.
        /// </summary>
        public static String GetFullName(String name, String givenName)
        {
            return String.Format(SystemStrings.CustomerFullNamePattern, name, givenName);
        }

        public static void FillComboBox<Enumeration>(ComboBox box)
        {
            box.Items.Clear();
            // Only the segment after the last dot is kept, so A.B.Color yields the prefix
            // ColorEnum_.
            String[] isolatin = typeof(Enumeration).ToString().Split('.');
            String areaDescriptor = isolatin[isolatin.Length - 1] + "Enum_";

            foreach (Enumeration bereich in Enum.GetValues(typeof(Enumeration)))
            {
                // Each item shows the localized name and carries the boxed enum value as
                // DataObject.
                box.Items.Add(new ComboBoxItem(GetLocalizedSystemString(bereich.ToString(), areaDescriptor), bereich));
            }

            // An enum with no values leaves the list empty, and selecting index 0 then throws.
            box.SelectedIndex = 0;
        }

        public static String GetLocalizedEnumValue<Enumeration>(Enumeration value)
        {
            String[] isolatin = typeof(Enumeration).ToString().Split('.');
            String areaDescriptor = isolatin[isolatin.Length - 1] + "Enum_";

            String result = GetLocalizedSystemString(value.ToString(), areaDescriptor);
            return result;
        }

        public static String GetLocalizedSystemString(String displayName, String areaDescriptor)
        {
            // "Very High" with prefix ColorEnum_ looks up the key ColorEnum_VeryHigh.
            String result = SystemStrings.ResourceManager.GetString(areaDescriptor + TrimAllSpecialCharacters(displayName), LocalizationProperties.CurrentCulture);

            // A missing or empty resource falls back to the unstripped displayName.
            if (String.IsNullOrEmpty(result))
            {
                return displayName;
            }

            return result;
        }

        /// <summary>
        /// Drops space, dot, comma, colon and both square brackets, keeping other characters in
        /// order; the output is never longer than the input, so its length presets the capacity.
        /// </summary>
        private static String TrimAllSpecialCharacters(String untrimmedString)
        {
            StringBuilder result = new StringBuilder(untrimmedString.Length);
            foreach (char toCheck in untrimmedString)
            {
                switch (toCheck)
                {
                    case ' ': continue;
                    case '.': continue;
                    case ',': continue;
                    case ':': continue;
                    case '[': continue;
                    case ']': continue;
                    default: result.Append(toCheck); break;
                }
            }

            return result.ToString();
        }

        public static String ConvertToGlobalizationKey(String key)
        {
            // "Menu.File.Open" becomes "Key__Menu_File_Open".
            return "Key__" + key.Replace('.', '_');
        }

        public class ComboBoxItem
        {
            public ComboBoxItem(String title, object dataObject)
            {
                Title = title;
                DataObject = dataObject;
            }

            /// <summary>
            /// DataObject stays null here, so GetObject returns default.
            /// </summary>
            public ComboBoxItem(String title)
            {
                Title = title;
            }

            /// <summary>
            /// The ComboBox displays items through ToString, so the Title is what the user sees.
            /// </summary>
            public override string ToString()
            {
                return Title;
            }

            public String Title
            {
                get;
                set;
            }

            public object DataObject
            {
                get;
                set;
            }

            /// <summary>
            /// Returns default instead of throwing when the payload is null or cannot be cast to
            /// ExpectedType.
            /// </summary>
            public ExpectedType GetObject<ExpectedType>()
            {
                if (this == null)
                    return default(ExpectedType);

                if (DataObject == null)
                    return default(ExpectedType);

                try
                {
                    return (ExpectedType)DataObject;
                }
                catch
                {
                    return default(ExpectedType);
                }
            }

            public static ExpectedType GetObject<ExpectedType>(object comboBoxItem)
            {
                if (comboBoxItem == null)
                    return default(ExpectedType);

                // Exact type comparison, so instances of a subclass of ComboBoxItem also yield
                // default.
                if (comboBoxItem.GetType() != typeof(ComboBoxItem))
                    return default(ExpectedType);

                if (((ComboBoxItem)comboBoxItem).DataObject == null)
                    return default(ExpectedType);

                try
                {
                    return (ExpectedType)((ComboBoxItem)comboBoxItem).DataObject;
                }
                catch
                {
                    return default(ExpectedType);
                }
            }
        }
    }
}
