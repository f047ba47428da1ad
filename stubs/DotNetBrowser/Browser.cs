// Plain stand-in for the DotNetBrowser embedded browser (a vendor renderer, not served): it keeps
// what it is told to show and renders nothing.
using System;

namespace DotNetBrowser
{
    public class Browser
    {
        internal Browser(BrowserContext context)
        {
            Context = context;
        }

        public BrowserContext Context { get; }

        public BrowserPreferences Preferences { get; set; } = new BrowserPreferences();

        public PrintHandler PrintHandler { get; set; }

        public string CustomStylesheet { get; set; }

        public CacheStorage CacheStorage { get; } = new CacheStorage();

        /// <summary>
        /// The last URL or HTML given; nothing is loaded.
        /// </summary>
        public string URL { get; private set; }

        public string HTML { get; private set; }

        public event EventHandler<TitleEventArgs> TitleChangedEvent;

        public event EventHandler<ConsoleEventArgs> ConsoleMessageEvent;

        public void LoadURL(string url)
        {
            URL = url;
        }

        public void LoadHTML(string html)
        {
            HTML = html;
        }
    }

    public static class BrowserFactory
    {
        public static Browser Create(BrowserContext context)
        {
            return new Browser(context);
        }
    }

    public class BrowserPreferences
    {
        public bool DatabasesEnabled { get; set; }

        public bool LocalStorageEnabled { get; set; }
    }

    public class CacheStorage
    {
        /// <summary>
        /// There is no cache; the callback runs at once.
        /// </summary>
        public void ClearCache(Action callback)
        {
            callback?.Invoke();
        }
    }

    public class TitleEventArgs : EventArgs
    {
        public string Title { get; set; }
    }

    public class ConsoleEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
