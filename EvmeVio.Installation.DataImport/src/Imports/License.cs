/*
 * Copies the license file and the user logo from the old installation root into the application
 * path. A missing file of either kind is only logged, so the step still completes.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using EvmeVio.Application;

namespace EvmeVio.Installation.DataImport.Imports
{
    /// <summary>
    /// Imports license and userlogo
    /// </summary>
    internal static class License
    {
        public static void ImportLicense(IImportCallback callback, ImportConfiguration config)
        {
            string licenseFilename = Path.Combine(config.EvmeVioPath, "license.lic");
            string targetPath = ApplicationHelperTools.ProcessPath("$APPLICATION_PATH");

            if (File.Exists(licenseFilename))
            {
                callback.AddLogText("Importiere Lizenzdatei...");
                // File.Copy without overwrite throws when a license file already exists at the
                // target, and the caller then ends the step with false.
                File.Copy(licenseFilename, Path.Combine(targetPath, new FileInfo(licenseFilename).Name));
                callback.AddLogText("Lizenzdatei wurde erfolgreich übernommen");
            }
            else
            {
                callback.AddLogText("FEHLER: Lizenzdatei nicht gefunden");
            }

            string logoFilename = Path.Combine(config.EvmeVioPath, "ressources" + Path.DirectorySeparatorChar + "Userlogo.bmp");
            if (File.Exists(logoFilename))
            {
                callback.AddLogText("Importiere Logodatei...");
                CreateLogo(Image.FromFile(logoFilename)).Save(Path.Combine(targetPath, "Userlogo.bmp"), ImageFormat.Bmp);
            }
            else
            {
                callback.AddLogText("FEHLER: Userlogo nicht gefunden");
            }
        }

        /// <summary>
        /// Centres the logo at its own size on a white 2147 by 945 pixel canvas: a 400 by 145 logo
        /// is drawn at (873, 400). A logo larger than the canvas gets negative offsets and loses
        /// its edges.
        /// </summary>
        private static Image CreateLogo(Image img)
        {
            Bitmap imageCanvas = new Bitmap(img, 2147, 945);
            Graphics g = Graphics.FromImage(imageCanvas);
            // Clear wipes the stretched copy the Bitmap constructor drew, so only the centred
            // original remains.
            g.Clear(Color.White);

            int xPos = (imageCanvas.Width - img.Width) / 2;
            int yPos = (imageCanvas.Height - img.Height) / 2;
            g.DrawImage(img, new Rectangle(xPos, yPos, img.Width, img.Height), new Rectangle(0, 0, img.Width, img.Height), System.Drawing.GraphicsUnit.Pixel);

            g.Dispose();
            return imageCanvas;
        }
    }
}
