/*
 * Loads a named XAML resource dictionary from the style assembly and merges it into an
 * application's or a control's resources, replacing any dictionaries already merged there. A theme
 * can be applied directly through the ApplyTheme extensions or declaratively through the Theme
 * attached property. That property's change handler sends non-empty values set on content controls
 * down the same loading path.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.IO;

namespace EvmeVio.GUI.Style 
{
    public static class ThemeManager
    {
        /// <summary>
        /// The default is an empty string, which the change handler ignores, so only an explicitly
        /// set name loads a theme.
        /// </summary>
        public static readonly DependencyProperty ThemeProperty =  DependencyProperty.RegisterAttached("Theme", typeof(string), typeof(ThemeManager), new FrameworkPropertyMetadata(string.Empty, OnThemeChanged));

        public static ResourceDictionary GetThemeResourceDictionary(string theme)
        {
            try
            {
                // With no application instance or a null theme, nothing is loaded and null is
                // returned, which both ApplyTheme overloads treat as leaving the resources
                // unchanged.
                if (EvmeVio.Application.EvmeVioApplication.Instance != null && theme != null)
                {
                    // This loads the style DLL from the application folder into the process before
                    // the relative component URI is resolved; GC.KeepAlive only keeps the returned
                    // assembly reference alive up to this call.
                    GC.KeepAlive(Assembly.LoadFrom(Path.Combine(Path.GetFullPath(EvmeVio.Application.ApplicationHelperTools.ProcessPath("$APPLICATION_PATH")), "EvmeVio.GUI.Style.dll")));
                    
                    // Load the resource
                    return System.Windows.Application.LoadComponent(new Uri(@"/EvmeVio.GUI.Style;component/WPFStyles/" + theme + ".xaml", UriKind.Relative)) as ResourceDictionary;
                }
            }
            catch (Exception exception)
            {
                // Any loading failure is shown to the user in a message box and then rethrown to
                // the caller.
                MessageBox.Show("Theme manager could not be initialized! \n" + exception, "Theme manager initialization error");
                throw exception;
            }

            return null;
        }

        public static string[] GetThemes()
        {
            return new[] { "EvmeVio" };
        }

        public static void ApplyTheme(this System.Windows.Application app, string theme)
        {
            ResourceDictionary rd = GetThemeResourceDictionary(theme);
            if (rd != null)
            {
                // Clearing first makes the theme replace every previously merged dictionary rather
                // than stacking on top of them.
                app.Resources.MergedDictionaries.Clear();
                app.Resources.MergedDictionaries.Add(rd);
            }
        }

        public static void ApplyTheme(this ContentControl control, string theme)
        {
            ResourceDictionary rd = GetThemeResourceDictionary(theme);
            if (rd != null)
            {
                control.Resources.MergedDictionaries.Clear();
                control.Resources.MergedDictionaries.Add(rd);
            }
        }

        public static string GetTheme(DependencyObject d)
        {
            return (string)d.GetValue(ThemeProperty);
        }

        public static void SetTheme(DependencyObject d, string value)
        {
            d.SetValue(ThemeProperty, value);
        }

        private static void OnThemeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            string theme = e.NewValue as string;

            if (theme == String.Empty) return;

            // Objects that are not content controls still store the value but get no theme.
            ContentControl control = d as ContentControl;
            if (control != null)
            {
                control.ApplyTheme(theme);
            }
        }
    }
}
