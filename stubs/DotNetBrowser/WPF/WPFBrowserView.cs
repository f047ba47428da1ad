// Plain stand-in for the DotNetBrowser embedded browser (not served): the WPF element that would
// show a browser; here an empty border.
using System.Windows;
using System.Windows.Controls;

namespace DotNetBrowser.WPF
{
    public interface BrowserView
    {
        Browser Browser { get; }

        UIElement GetComponent();
    }

    public class WPFBrowserView : BrowserView
    {
        private UIElement _component;

        public WPFBrowserView(Browser browser)
        {
            Browser = browser;
        }

        public Browser Browser { get; }

        public UIElement GetComponent()
        {
            return _component ?? (_component = new Border());
        }
    }
}
