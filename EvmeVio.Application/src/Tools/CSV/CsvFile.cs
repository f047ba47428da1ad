using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EvmeVio.Application.Tools.CSV {
    /// <summary>
    /// Represents the CSV file
    /// </summary>
    public class CsvFileReader : StreamReader {
        /// <summary>
        /// Static, so it holds the last line read by any reader instance on any thread.
        /// </summary>
        private static string _lastLine;
        public static string LastLine => _lastLine;

        /// <summary>
        /// Creates CSV reader for the specified stream
        /// </summary>
        public CsvFileReader(Stream stream) : this(stream, Encoding.UTF8) {
        }

        /// <summary>
        /// Creates CSV reader for the file with 'UTF8' encoding
        /// </summary>
        public CsvFileReader(string filename) : this(filename, Encoding.UTF8) {
        }

        /// <summary>
        /// Creates CSV reader for the file with specified encoding
        /// </summary>
        public CsvFileReader(string filename, Encoding encoding) : this(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), encoding) {
        }

        /// <summary>
        /// Creates CSV reader for the specified stream and sepcifeid encoding
        /// </summary>
        public CsvFileReader(Stream stream, Encoding encoding) : base(stream, encoding) {
            Seperator = ',';
        }

        /// <summary>
        /// Gets or sets the column seperator
        /// </summary>
        public char Seperator { get; set; }

        /// <summary>
        /// Reads the rows from CSV file
        /// </summary>
        public List<CsvRow> ReadRows() {
            var rows = new List<CsvRow>();
            bool status;
            do {
                var row = new CsvRow();
                status = ReadRow(row);
                if(status) {
                    rows.Add(row);
                }
            } while(status);
            return rows;
        }

        /// <summary>
        /// Reads the CSV file row
        /// </summary>
        public bool ReadRow(CsvRow row) {
            // Reading stops at the first empty or missing line, so a blank line in the middle of a
            // file ends ReadRows early.
            _lastLine = row.LineText = ReadLine();
            if(String.IsNullOrEmpty(row.LineText)) {
                return false;
            }

            var pos = 0;
            var rows = 0;

            while(pos < row.LineText.Length) {
                string value;

                if(row.LineText[pos] == '"') {
                    pos++;

                    var start = pos;
                    while(pos < row.LineText.Length) {
                        if(row.LineText[pos] == '"') {
                            pos++;

                            // A doubled quote is an escaped quote and scanning goes on; a single
                            // quote ends the field. pos is moved back onto the closing quote. For
                            // example, "a""b" gives a"b.
                            if(pos >= row.LineText.Length || row.LineText[pos] != '"') {
                                pos--;
                                break;
                            }
                        }
                        pos++;
                    }
                    value = row.LineText.Substring(start, pos - start);
                    value = value.Replace("\"\"", "\"");
                } else {
                    var start = pos;
                    while(pos < row.LineText.Length && row.LineText[pos] != Seperator) {
                        pos++;
                    }
                    value = row.LineText.Substring(start, pos - start);
                }

                if(rows < row.Count) {
                    row[rows] = value;
                } else {
                    row.Add(value);
                }
                rows++;

                // Skips any text after the closing quote up to the next separator. A line ending
                // in a separator yields an empty final field.
                while(pos < row.LineText.Length && row.LineText[pos] != Seperator) {
                    pos++;
                }
                if(pos < row.LineText.Length) {
                    pos++;
                    if(pos == row.LineText.Length) {
                        if(rows < row.Count) {
                            row[rows] = string.Empty;
                        } else {
                            row.Add(string.Empty);
                        }
                        rows++;
                    }
                }
            }
            // Removes values left over from an earlier, longer line when a CsvRow object is
            // reused.
            while(row.Count > rows) {
                row.RemoveAt(rows);
            }

            // Trimming also removes spaces that were inside quotes.
            for(var i = 0; i < row.Count; i++) {
                row[i] = row[i].Trim();
            }
            return row.Count > 0;
        }

    }

    /// <summary>
    /// Represents the CSV file writer.
    /// </summary>
    public class CsvFileWriter : StreamWriter {
        /// <summary>
        /// Creates CSV writer for the specified stream
        /// </summary>
        public CsvFileWriter(Stream stream) : base(stream) {
            Separator = ',';
        }

        /// <summary>
        /// Creates CSV writer for the file with UTF-8 encoding
        /// </summary>
        public CsvFileWriter(string filename) : base(filename) {
            Separator = ',';
        }

        /// <summary>
        /// Creates CSV writer for the file with specified encoding
        /// </summary>
        public CsvFileWriter(string filename, bool append, Encoding encoding) : base(filename, append, encoding) {
            Separator = ',';
        }

        /// <summary>
        /// Creates CSV writer for the specified stream with specified encoding
        /// </summary>
        public CsvFileWriter(Stream stream, Encoding encoding) : base(stream, encoding) {
            Separator = ',';
        }

        /// <summary>
        /// Gets or sets the column separator
        /// </summary>
        public char Separator { get; set; }

        /// <summary>
        /// Writes a row to CSV file
        /// </summary>
        public void WriteRow(CsvRow row) {
            var builder = new StringBuilder();

            var first = true;
            foreach(var value in row) {
                if(!first) {
                    builder.Append(Separator);
                }
                // Only quotes and the separator trigger quoting, so values containing line breaks
                // are written as they are and split the row when read back.
                if(value != null && value.IndexOfAny(new[] { '"', Separator }) != -1) {
                    builder.AppendFormat("\"{0}\"", value.Replace("\"", "\"\""));
                } else {
                    builder.Append(value);
                }

                first = false;
            }
            row.LineText = builder.ToString();
            WriteLine(row.LineText);
        }
    }

    /// <summary>Represents the CSV file row.</summary>
    public class CsvRow : List<string> {
        public string LineText { get; set; }
    }
}
