/*
 * Checks that the styled controls draw the product colour where the product marks selection, by
 * reading pixels back from an image. The first test builds a form from the navigation, toolbar,
 * tab and list controls, shows it and sets a user. It asserts the navigation state and then
 * captures the screen. It checks the selected toolbar button and the first tab for the product
 * colour and the second tab for its absence. The second test draws a progress toolbar alone into a
 * bitmap.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style.Controls.Navigation.LeftNavigation;
using EvmeVio.GUI.Style.Controls.Navigation.MainNavigation;
using EvmeVio.GUI.Style.Controls.Tabbing;
using EvmeVio.GUI.Style.Controls.Toolbar;
using Xunit;

namespace EvmeVio.Tests.GuiStyle
{
    /// <summary>
    /// A form in the desktop look (run under Xvfb): main menu, left navigation with the
    /// subnavigation of the chosen main menu entry, toolbar buttons, tabs and a list box.
    /// </summary>
    public class StyledFormTests
    {
        /// <summary>
        /// Whether a pixel of the area has the colour, each channel summed off by at most the
        /// tolerance (anti-aliased lines blend with the background).
        /// </summary>
        internal static bool HasColor(Bitmap bitmap, Rectangle area, Color color, int tolerance = 0)
        {
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    // The channel differences are summed rather than checked one by one: with
                    // tolerance 30, pixel (250,10,10) matches colour (255,0,0) because 5+10+10=25,
                    // while (240,10,10) gives 35 and does not.
                    if (System.Math.Abs(pixel.R - color.R) + System.Math.Abs(pixel.G - color.G) + System.Math.Abs(pixel.B - color.B) <= tolerance)
                        return true;
                }
            return false;
        }

        /// <summary>
        /// What the form shows on the (virtual) screen; Mono's DrawToBitmap leaves child controls
        /// out. Events are processed for a while first so every control has painted.
        /// </summary>
        internal static Bitmap Capture(Form form)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // The wait is fixed at one second, not until some paint event, so a slow display can
            // still yield an unpainted capture.
            while (watch.ElapsedMilliseconds < 1000)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The capture starts at form.Location, so its pixel (0,0) is the form's outer top-left
            // corner, which OnForm relies on.
            var bitmap = new Bitmap(form.Width, form.Height);
            using (var g = Graphics.FromImage(bitmap))
                g.CopyFromScreen(form.Location, Point.Empty, form.Size);
            return bitmap;
        }

        private static Rectangle OnForm(Form form, Control control, Rectangle area)
        {
            Rectangle screen = control.RectangleToScreen(area);
            // RectangleToScreen gives screen coordinates; subtracting the form's position turns
            // them into coordinates within the bitmap from Capture.
            return new Rectangle(screen.X - form.Left, screen.Y - form.Top, screen.Width, screen.Height);
        }

        [Fact]
        public void StyledFormOpensAndDraws()
        {
            var user = new User("1", "Admin", "AD", false, "admin@example.org");
            Color product = EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull);
            using (var form = new Form { Size = new Size(900, 600), StartPosition = FormStartPosition.Manual, Location = Point.Empty })
            {
                var mainMenu = new NavigationBar { Dock = DockStyle.Top, Height = 60 };
                var subMenu = new LeftNavigationControl { Dock = DockStyle.Left, Width = 120 };
                var toolbar = new EvmeVioToolBar { Dock = DockStyle.Top, Height = 50 };
                var selected = new EvmeVioToolbarButton { Text = "Neu", Location = new Point(10, 8), Size = new Size(110, 34), IsSelected = true };
                toolbar.Controls.Add(selected);
                toolbar.Controls.Add(new EvmeVioToolbarButton { Text = "Speichern", ButtonStyle = EvmeVioButtonStyle.OkButton, Location = new Point(130, 8), Size = new Size(140, 34) });
                var tabs = new EvmeVioTabControl { Location = new Point(130, 120), Size = new Size(420, 200), ItemSize = new Size(100, 40), SizeMode = TabSizeMode.Fixed };
                tabs.TabPages.Add(new TabPage("Daten"));
                tabs.TabPages.Add(new TabPage("Termine"));
                var list = new EvmeVioListBox { Location = new Point(570, 120), Size = new Size(300, 300) };
                list.Items.Add(new TextListItem("Anna Muster", "Kundin"));
                list.Items.Add(new SimpleTextListItem("Bernd Beispiel"));
                // The docked controls are laid out starting from the last one added, so the main
                // menu takes the top strip first, the toolbar sits below it and the left
                // navigation fills the left side under both.
                form.Controls.AddRange(new Control[] { tabs, list, subMenu, toolbar, mainMenu });

                // The left navigation takes the main menu's current id, which the assertion below
                // expects to be "home", so it shows that entry's subnavigation.
                subMenu.SubNavigationId = mainMenu.SubNavigationId;
                form.Show();
                mainMenu.SetUser(user);
                subMenu.SetUser(user);

                Assert.Equal("home", mainMenu.SubNavigationId);
                Assert.Equal(3, mainMenu.Controls.Count);
                Assert.Equal(3, subMenu.Controls[0].Controls.Count);
                Assert.Equal("ShowNewsView", subMenu.CurrentAction);
                using (Bitmap screen = Capture(form))
                {
                    // Tolerance 0: somewhere in the selected button the product colour must appear
                    // exactly.
                    Assert.True(HasColor(screen, OnForm(form, selected, selected.ClientRectangle), product));
                    Assert.True(HasColor(screen, OnForm(form, tabs, tabs.GetTabRect(0)), product));
                    Rectangle unselected = tabs.GetTabRect(1);
                    // Shrinking by 5 pixels per side, a 100x40 tab becomes 90x30, which keeps edge
                    // pixels next to the selected tab out of the check.
                    unselected.Inflate(-5, -5);
                    Assert.False(HasColor(screen, OnForm(form, tabs, unselected), product));
                }
            }
        }

        [Fact]
        public void ProgressToolbarDrawsItsStripOverTheToolbar()
        {
            // At 100 % the strip along the top runs out in the product colour, up to its top row.
            using (var toolbar = new EvmeVioProgressToolBar { Size = new Size(200, 40), DrawProgress = true, Percent = 100 })
            using (var bitmap = new Bitmap(200, 40))
            {
                // The toolbar has no child controls here, so DrawToBitmap is enough without a
                // screen capture.
                toolbar.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 40));
                // Only the rightmost 10 pixels of the top row are checked, which the strip reaches
                // only when it runs the full width.
                Assert.True(HasColor(bitmap, new Rectangle(190, 0, 10, 1), EvmeVioStyle.GetProductColor(ColorGraduations.ColorFull), 30));
            }
        }
    }
}
