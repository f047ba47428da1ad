/*
 * Writes lines of text to a UTF-8 file, replacing any existing file; Dispose flushes before
 * closing so that buffered lines reach the disk.
 */
using System;
using System.IO;
using System.Text;

namespace EvmeVio.Application.Database.MySqlConnection
{
    internal class MySqlDumper : IDisposable
    {
        private readonly StreamWriter _writer;

        public MySqlDumper(string filename)
        {
            _writer = new StreamWriter(filename, false, Encoding.UTF8);
        }

        public void Dispose()
        {
            _writer.Flush();
            _writer.Dispose();
        }

        internal void Write(string data)
        {
            _writer.WriteLine(data);
        }
    }
}
