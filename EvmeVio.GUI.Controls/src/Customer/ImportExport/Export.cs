/*
 * Exports entities to a file chosen in a save dialog, picking the writer by matching the file name
 * against a static table of ending patterns. The static constructor fills the table with CSV and
 * TXT handlers for customers. FindExportHandler keeps only entries registered for the class's own
 * entity type and creates a new handler instance for the first match. DoExport runs these steps in
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Customer.ImportExport
{
    public class Export<TEntity>
    {
        public string Filter { get; set; } = "CSV Dateien (*.csv)|*.csv|TXT Dateien (*.txt)|*.txt";

        /// <summary>
        /// Maps a file-name pattern to the entity type and handler type registered for it; as a
        /// static field of a generic class, each closed Export type has its own table.
        /// </summary>
        private static readonly Dictionary<string, KeyValuePair<System.Type, System.Type>> _handler =
            new Dictionary<string, KeyValuePair<System.Type, System.Type>>();

        internal static void Register<T0, TExportHandler>(string descriptorPattern)
            where TExportHandler : IExportHandler<T0>
        {
            // Dictionary.Add throws when a pattern is registered twice, so each pattern maps to
            // exactly one handler.
            _handler.Add(descriptorPattern, new KeyValuePair<System.Type, System.Type>(typeof(T0), typeof(TExportHandler)));
        }

        static Export()
        {
            Register<Application.DataObjects.Customer, CsvExportHandler>("*.csv");
            Register<Application.DataObjects.Customer, TxtExportHandler>("*.txt");
        }

        /// <summary>
        /// Supports a leading and/or trailing asterisk only; "*.csv" matches by suffix,
        /// ignoring case, so "A.CSV" finds the CSV handler.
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

        private IExportHandler<TEntity> FindExportHandler(string descriptor)
        {
            // Activator.CreateInstance needs a public parameterless constructor on the handler
            // type.
            return _handler
                .Where(keyValuePair => keyValuePair.Value.Key == typeof(TEntity) && IsMatch(descriptor, keyValuePair.Key)).
                Select(keyValuePair => (IExportHandler<TEntity>)System.Activator.CreateInstance(keyValuePair.Value.Value)).
                FirstOrDefault();
        }

        private string GetFilename(string filter)
        {
            var sfd = new SaveFileDialog { Filter = filter };
            // A cancelled dialog yields an empty name, which matches none of the ending patterns,
            // so DoExport then writes nothing.
            return sfd.ShowDialog() == DialogResult.OK ? sfd.FileName : string.Empty;
        }

        public virtual void DoExport(IEnumerable<TEntity> entities)
        {
            string filename = GetFilename(this.Filter);
            FindExportHandler(filename)?.Export(filename, entities);
        }
    }
}
