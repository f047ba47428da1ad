// An evmevio 1.x installation folder made for the configuration import, and a run of the import
// form (ConfigurationImportForm) on it as a user runs it: folder typed in, start pressed, wait for
// the finish button. The import writes beside the program (the test output folder); what it
// writes there is removed again and the shipped configuration it merged into is put back.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Installation.DataImport;

namespace EvmeVio.Tests.Installation
{
    public sealed class ImportRun : IDisposable
    {
        public readonly string OldFolder = Path.Combine(Path.GetTempPath(), "evmevio-v1-" + Guid.NewGuid().ToString("N"));
        public readonly string ProgramFolder = ApplicationHelperTools.ApplicationPath;

        // The program's shipped configuration (files with their content, folders) before the import.
        private readonly Dictionary<string, byte[]> _shippedFiles;
        private readonly string[] _shippedFolders;

        public ImportRun()
        {
            Directory.CreateDirectory(OldFolder);
            Directory.CreateDirectory(New("configuration"));
            _shippedFiles = Directory.GetFiles(New("configuration"), "*", SearchOption.AllDirectories).ToDictionary(f => f, File.ReadAllBytes);
            _shippedFolders = Directory.GetDirectories(New("configuration"), "*", SearchOption.AllDirectories);
        }

        /// <summary>Writes a file of the old installation (path relative to its folder).</summary>
        public void Old(string relativePath, string content)
        {
            string file = Path.Combine(OldFolder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content, Encoding.UTF8);
        }

        public void OldBytes(string relativePath, byte[] content)
        {
            string file = Path.Combine(OldFolder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, content);
        }

        /// <summary>A file the import wrote beside the program.</summary>
        public string New(string relativePath)
        {
            return Path.Combine(ProgramFolder, relativePath);
        }

        /// <summary>
        /// Opens the import form, types the folder in and presses start; returns the import log
        /// once the finish button is enabled, or null when the form did not start the import.
        /// The check boxes named in <paramref name="clearBoxes"/> are cleared first.
        /// </summary>
        public static string RunForm(string folder, params string[] clearBoxes)
        {
            using (var form = new ConfigurationImportForm())
            {
                form.Show();
                form.Controls.Find("_tbPath", true)[0].Text = folder;
                foreach (string box in clearBoxes)
                    ((CheckBox)form.Controls.Find(box, true)[0]).Checked = false;
                ((Button)form.Controls.Find("_buttonStart", true)[0]).PerformClick();
                if (!form.Controls.Find("_runImportPanel", true)[0].Visible)
                    return null;
                Control finish = form.Controls.Find("_buttonFinish", true)[0];
                var watch = Stopwatch.StartNew();
                while (!finish.Enabled && watch.ElapsedMilliseconds < 30000)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                return finish.Enabled ? form.Controls.Find("_tbLog", true)[0].Text : "import did not finish";
            }
        }

        public void Dispose()
        {
            Directory.Delete(OldFolder, true);
            // What the import wrote goes, what it changed of the shipped configuration is put back.
            foreach (string dir in Directory.GetDirectories(New("configuration"), "*", SearchOption.AllDirectories).Except(_shippedFolders).OrderByDescending(d => d.Length))
                Directory.Delete(dir, true);
            foreach (string file in Directory.GetFiles(New("configuration"), "*", SearchOption.AllDirectories).Where(f => !_shippedFiles.ContainsKey(f)))
                File.Delete(file);
            foreach (var file in _shippedFiles)
                File.WriteAllBytes(file.Key, file.Value);
            foreach (string file in new[] { "license.lic", "Userlogo.bmp" })
                File.Delete(New(file));
        }
    }
}
