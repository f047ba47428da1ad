/*
 * Supplies a base for statistics report providers and a builder for CSV export. BaseReportProvider
 * keeps fixed metadata and gives every report method a neutral default, either an empty array or
 * null, so a subclass overrides only what it supports and must implement CreateAverage.
 * CSVStructure fills a table column by column: AddValue appends cells, CompleteRow closes a row
 * and pads short columns, and ToCSV writes the header and then every non-empty row. A row's values
 * go in before CompleteRow is called for that row, and ToCSV comes last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.Application.Statistics
{
    public abstract class BaseReportProvider : IReportProvider, IStatisticsReportProvider
    {
        protected BaseReportProvider(string id, string name, string description, IReportParameterStyle style,
            string unit, IScale reportScale)
        {
            Id = id;
            ReportScale = reportScale;
            DisplayName = name;
            Description = description;
            Style = style;
            ReportParameterUnit = unit;
        }

        public string Id { get; }

        public virtual string ModuleId { get { return ""; } }

        /// <summary>
        ///     Get the report parameters as an array of objects.
        /// </summary>
        public virtual IReportParameter[] GetReport(int sessionId, Customer customer)
        {
            // An empty array, not null, so callers can iterate over the result of a provider that
            // does not override this.
            return new IReportParameter[0];
        }

        public virtual IReportParameter GetReport(int sessionId, string reportProviderId, Customer customer, Check check)
        {
            // Null by default, as in both check-parameter methods below, so callers must test for
            // null.
            return null;
        }

        /// <summary>
        ///     Gets the report parameters created from the sorted checks. The returned parameters are linked to the given
        ///     sortedChecks.
        /// </summary>
        public virtual IReportParameter[] GetReport(int sessionId, Customer customer, Check[] sortedChecks)
        {
            return new IReportParameter[0];
        }

        /// <summary>
        ///     Gets the last check parameter if provider supports showing it.
        /// </summary>
        public virtual IReportParameter GetLastCheckParameter(int sessionId, Customer customer, Check[] sortedChecks)
        {
            return null;
        }

        public virtual IReportParameter GetFirstCheckParameter(int sessionId, Customer customer, Check[] sortedChecks)
        {
            return null;
        }

        /// <summary>
        /// The result is typed object, so callers must know what a given subclass returns.
        /// </summary>
        public abstract object CreateAverage(IReportParameter[] parameter);

        public virtual void InitializeAxisData(IEnumerable<Axis> axes)
        {
            // Axes stays null until this is called.
            Axes = axes;
        }

        public string DisplayName { get; }
        public string Description { get; }
        public bool ShowDetails { get; set; }

        /// <summary>
        /// Zum Anzeigen der Fortschrittsgrafik benötigt.
        /// </summary>
        public bool IsProgressProvider { get; set; }

        public IEnumerable<Axis> Axes { get; private set; }

        public IReportParameterStyle Style { get; }
        public string ReportParameterUnit { get; }
        public IScale ReportScale { get; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class CSVStructure
    {
        public List<CSVColumn> Columns = new List<CSVColumn>();
        /// <summary>
        /// Index of the last finished row, set by CompleteRow and starting at 0; CreateRows writes
        /// rows 0 through this index.
        /// </summary>
        private int NumberOfCompletedRows;

        public void AddColumn(string columnID)
        {
            if (Columns.Any(column => column.ColumnID == columnID)) return;

            var column = new CSVColumn(columnID);
            Columns.Add(column);
            // Pads to NumberOfCompletedRows + 1 empty cells so the next value lands after the last
            // completed row; with the counter at 0, a new column gets one empty cell and its first
            // value goes to index 1.
            while (column.Rows.Count <= NumberOfCompletedRows)
            {
                column.Rows.Add("");
            }
        }

        public void AddColumn(string columnID, string value)
        {
            // An existing id keeps its column and this value is dropped; AddValue only calls this
            // overload after finding no matching column.
            if (Columns.Any(column => column.ColumnID == columnID)) return;

            var column = new CSVColumn(columnID);

            // Ensure new column has as many rows as previous columns
            while (column.Rows.Count <= NumberOfCompletedRows)
            {
                column.Rows.Add("");
            }

            column.Rows.Add(value);
            Columns.Add(column);
        }

        internal void AddValue(string moduleID, string columnID, string value)
        {
            // A null or empty id discards the value; otherwise the value goes to the first column
            // with that id, or starts a new column.
            if (String.IsNullOrEmpty(columnID))
                return;

            // Sonderfall für Blutdruck
            if (moduleID == "Blutdruck")
            {
                // The split adds separate systole and diastole cells, and the whole value is still
                // stored under columnID below; value must not be null here because it is split
                // without a check.
                SplitBloodPressure(value);
            }

            foreach (CSVColumn column in Columns)
            {
                if (column.ColumnID == columnID)
                {
                    column.Rows.Add(value);
                    return;
                }
            }

            /* Fall: Gerade eine neue Spalte erzeugt... noch kein Wert vorhanden
            Die Werte werden der Reihenfolge der Checks nach hinzugefügt. 
            Wenn die Spalte einen Wert gefunden hat, wird die nächste Spalte geholt.
            Spalten sind dynamisch vorhanden. Werden sie einmal vom ersten Check mit einem Wert gefüllt, 
            findet die nächste Spalte immer einen Wert, ansonsten z.B. "".*/
            AddColumn(columnID, value);
        }

        private void SplitBloodPressure(string value)
        {
            // Sonderfall: In CSV (default) Systole und Diastole als separate Spalten im CSV
            string[] values = value.Split('/');
            // Only a value with exactly one slash is split, e.g. "120/80" gives "120" and "80",
            // while "120" adds no extra cells. The nested calls pass the localized name as module
            // id, so they reach this split again only if that name is "Blutdruck".
            if (values.Length == 2)
            {
                AddValue(Localization.SystemStrings.Parameter_Systole, Localization.SystemStrings.Parameter_Systole,
                    values[0]);
                AddValue(Localization.SystemStrings.Parameter_Diastole, Localization.SystemStrings.Parameter_Diastole,
                    values[1]);
            }
        }

        internal void CompleteRow(int rowNumber)
        {
            // Afterwards every column has at least rowNumber + 1 cells; e.g. rowNumber 3 gives a
            // 2-cell column two empty cells, so columns that got no value for this row stay
            // aligned.
            NumberOfCompletedRows = rowNumber;
            // Fuelle fehlenden Zeilen auf, sofern Spalten vorhanden sind, fuer die keine Parameter gespeichert wurden.
            foreach (CSVColumn column in Columns)
            {
                while (column.Rows.Count <= rowNumber)
                {
                    column.Rows.Add("");
                }
            }
        }

        internal string ToCSV()
        {
            return CreateHeader() + CreateRows();
        }

        private string CreateRows()
        {
            var columnIds = new List<string>();
            var maxRowCount = 0;
            foreach (var column in Columns)
            {
                if (column.Rows.Count > maxRowCount)
                {
                    maxRowCount = column.Rows.Count;
                }
                if (!columnIds.Contains(column.ColumnID))
                {
                    columnIds.Add(column.ColumnID);
                }
            }
            var rows = string.Empty;
            // Cells added after the last CompleteRow call are not written, and each column must
            // reach this index or Rows[row] throws.
            for (var row = 0; row <= NumberOfCompletedRows; row++)
            {
                var rowHasValue = false;
                foreach (var column in Columns)
                {
                    if (!string.IsNullOrEmpty(column.Rows[row]))
                    {
                        rowHasValue = true;
                    }
                }
                // Rows whose cells are all null or empty are skipped, which drops the padding row
                // at index 0 when no column holds a value there.
                if (rowHasValue)
                {
                    string text = null;
                    foreach (var column in Columns)
                    {
                        if (text == null)
                        {
                            text = column.Rows[row];
                        }
                        else
                        {
                            text = text + ";" + column.Rows[row];
                        }
                    }
                    rows = rows + text + "\r\n";
                }
            }
            return rows;
        }

        private string CreateHeader()
        {
            string text = "";
            for (int i = 0; i < Columns.Count; i++)
            {
                if (i != Columns.Count - 1)
                {
                    // Header ids are joined with "; " and the last one ends with CRLF; with no
                    // columns, both the header and the rows are empty.
                    text = text + Columns[i].ColumnID + "; ";
                }
                else
                {
                    text = text + Columns[i].ColumnID + "\r\n";
                }
            }
            return text;
        }
    }

    /// <summary>
    /// ColumnID is the header text; Rows holds the cells, and the list index is the row number.
    /// </summary>
    public class CSVColumn
    {
        public string ColumnID;
        public List<string> Rows;

        public CSVColumn(string columnID)
        {
            ColumnID = columnID;
            Rows = new List<string>();
        }
    }

    public class CSVValue
    {
        public string ColumnID;
        public string Value;

        public CSVValue(string columnID, string value)
        {
            ColumnID = columnID;
            Value = value;
        }
    }
}
