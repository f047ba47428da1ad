/*
 * Imports entities from one or more files picked in an open dialog, choosing a reader for each
 * file by matching its name against a static table of ending patterns. The static constructor
 * registers the customer readers: the CSV handler for both .csv and .txt, and a vCard handler for
 * .vcf. DoImport walks the selected files in order and creates a fresh handler for each one
 * through FindExportHandler.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Customer.ImportExport.ImportHandler;

namespace EvmeVio.GUI.Controls.Customer.ImportExport
{
    public class Import<TEntity>
    {
        private string _filter = "CSV Dateien (*.csv)|*.csv|TXT Dateien (*.txt)|*.txt|vCard Dateien (*.vcf)|*.vcf";

        public string Filter
        {
            get { return this._filter; }
            set { this._filter = value; }
        }

        /// <summary>
        /// Maps a pattern to its entity type and reader type; each closed generic type has its own
        /// table, filled once by the static constructor.
        /// </summary>
        private static Dictionary<string, KeyValuePair<System.Type, System.Type>> _handler =
            new Dictionary<string, KeyValuePair<System.Type, System.Type>>();

        internal static void Register<T0, TExportHandler>(string descriptorPattern)
            where TExportHandler : IImportHandler<T0>
        {
            _handler.Add(descriptorPattern, new KeyValuePair<System.Type, System.Type>(typeof(T0), typeof(TExportHandler)));
        }

        static Import()
        {
            Register<Application.DataObjects.Customer, CsvImportHandler>("*.csv");
            // The same CSV reader serves .txt files, so both endings go through one handler type.
            Register<Application.DataObjects.Customer, CsvImportHandler>("*.txt");
            Register<Application.DataObjects.Customer, VCardImportHandler>("*.vcf");
        }

        /// <summary>
        /// Same matching as in Export, with asterisks only at the ends; a leading asterisk matches the
        /// ending regardless of case, otherwise matching is case-sensitive.
        /// </summary>
        private bool IsMatch(string descriptor, string pattern)
        {
            if (pattern.StartsWith("*") && pattern.EndsWith("*"))
            {
                return descriptor.Contains(pattern.Substring(1, pattern.Length - 2));
            }

            if (pattern.StartsWith("*"))
            {
                return descriptor.EndsWith(pattern.Substring(1), System.StringComparison.OrdinalIgnoreCase);
            }

            if (pattern.EndsWith("*"))
            {
                return descriptor.StartsWith(pattern.Substring(0, pattern.Length - 1));
            }

            return pattern.Equals(descriptor);
        }

        private IImportHandler<TEntity> FindExportHandler(string descriptor)
        {
            // Only entries whose entity type equals TEntity are considered; the reader is created
            // through Activator, so it needs a public parameterless constructor.
            return _handler
                .Where(keyValuePair => keyValuePair.Value.Key == typeof(TEntity) && IsMatch(descriptor, keyValuePair.Key)).
                Select(keyValuePair => (IImportHandler<TEntity>)System.Activator.CreateInstance(keyValuePair.Value.Value)).
                FirstOrDefault();
        }

        private string[] GetFilenames(string filter)
        {
            var ofd = new OpenFileDialog { Filter = filter };
            ofd.Multiselect = true;
            // Cancel returns an empty array, so the loop in DoImport does nothing.
            return ofd.ShowDialog() == DialogResult.OK ? ofd.FileNames : new string[0];
        }

        public virtual void DoImport()
        {
            foreach (string filename in GetFilenames(this.Filter))
            {
                IImportHandler<TEntity> importHandler = FindExportHandler(filename);
                // A file whose ending matches no pattern, such as "list.xlsx", gets no reader and
                // is skipped without notice; the remaining files are still imported.
                importHandler?.Import(filename);
            }
        }
    }
}
