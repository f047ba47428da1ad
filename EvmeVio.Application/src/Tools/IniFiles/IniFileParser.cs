/*
 * Reads INI text into a flat list of rows, each a three-element array of section, key and value,
 * and writes such lists back out. Lookups scan this list in order. The file constructor and
 * ReReadIniFile read from disk, passing the filename through string.Format with the current
 * directory as {0}, so "{0}\app.ini" resolves beside the working directory. The stream constructor
 * reads once and keeps no filename.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using log4net;

namespace EvmeVio.Application.Tools.IniFiles
{
    public class IniFileParser
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(IniFileParser));

        private readonly string _filename;
        private readonly bool _isIniFileLoaded;
        private List<string[]> _iniList;

        /// <summary>
        /// Produces an empty parser whose lookups return "" and whose reread and write-back methods
        /// return false.
        /// </summary>
        public IniFileParser()
        {
            this._isIniFileLoaded = false;
            this._iniList = new List<string[]>();
        }

        /// <summary>
        /// With throwExeptionForError false, a missing file gives an empty list while the parser
        /// still counts as loaded.
        /// </summary>
        public IniFileParser(string filename, bool throwExeptionForError, Encoding encodingType = null)
        {
            this._filename = filename;
            this._isIniFileLoaded = true;
            if (! DoesFileExist())
            {
                if (throwExeptionForError)
                    throw new Exception("File '" + filename + "' does not exist!");
            }

            this._iniList = ReadFileToArray(encodingType);
        }

        public IniFileParser(Stream stream, Encoding encodingType = null)
        {
            this._isIniFileLoaded = true;
            this._iniList = ReadFileToArray(stream, encodingType);
        }

        /// <summary>
        /// Returns the value of the first row matching both section and key exactly
        /// (case-sensitive), or "" when nothing matches.
        /// </summary>
        public string GetSectionProperty(string section, string propertyname)
        {
            var retVal = "";
            if (this._isIniFileLoaded)
            {
                for (var count = 0; count < this._iniList.Count; count++)
                {
                    if (this._iniList[count][0].Equals(section) && this._iniList[count][1].Equals(propertyname))
                    {
                        retVal = this._iniList[count][2];
                        // Forces the loop to end so that the first match is kept.
                        count = _iniList.Count;
                    }
                }
            }

            return retVal;
        }

        public bool GetSectionPropertyAsBool(string section, string propertyname)
        {
            // Only the exact text "1" counts as true; "true" or "yes" gives false.
            return GetSectionProperty(section, propertyname).Equals("1");
        }
        public bool ReReadIniFile(Encoding encodingType = null)
        {
            if (this._isIniFileLoaded)
            {
                if (!DoesFileExist())
                    return false;

                this._iniList = ReadFileToArray(encodingType);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the live list, so changes made through it affect later lookups and can be passed
        /// to WriteChangedIniFile.
        /// </summary>
        public List<string[]> GetList()
        {
            return this._iniList;
        }

        public List<string[]> GetEmptyList()
        {
            return new List<string[]>();
        }

        /// <summary>
        /// Rows with a non-empty first element are written as that text alone (for example a
        /// "[Section]" line); rows with an empty first element become key=value. The default
        /// encoding is UTF-16, whose byte-order mark lets the UTF-8 default reader still decode the
        /// file.
        /// </summary>
        public bool WriteNewIniFile(IEnumerable<string[]> list, string filename, Encoding encodingType = null)
        {
            if (encodingType == null)
                encodingType = Encoding.Unicode;

            var file = new FileStream(filename, FileMode.Create, FileAccess.Write);
            var sw = new StreamWriter(file, encodingType);

            foreach (var line in list)
            {
                if (!line[0].Equals(""))
                {
                    sw.WriteLine(line[0]);
                }
                else
                {
                    sw.WriteLine(line[1] + "=" + line[2]);
                }
            }
            sw.Close();

            return true;
        }

        /// <summary>
        /// Rows are grouped by consecutive section, with a header each time the section changes and
        /// a blank line between sections. A section that reappears after another gets a second
        /// header. Leading rows with section "" are written as bare key=value lines.
        /// </summary>
        public bool WriteChangedIniFile(IEnumerable<string[]> list, Encoding encodingType = null)
        {
            if (encodingType == null)
                encodingType = Encoding.Unicode;

            if (this._isIniFileLoaded)
            {
                var file = new FileStream(_filename, FileMode.Create, FileAccess.Write);
                var sw = new StreamWriter(file, encodingType);
                var currentSection = "";

                foreach (var line in list)
                {
                    if (!line[0].Equals(currentSection))
                    {
                        if (! currentSection.Equals(""))
                        {
                            sw.WriteLine("");
                        }
                        sw.WriteLine("[" + line[0] + "]");
                        sw.WriteLine(line[1] + "=" + line[2]);

                        currentSection = line[0];
                    }
                    else
                    {
                        sw.WriteLine(line[1] + "=" + line[2]);
                    }
                }
                sw.Close();

                return true;
            }

            return false;
        }

        private bool DoesFileExist()
        {
            var fileInfo = new FileInfo(string.Format(this._filename, Directory.GetCurrentDirectory()));
            if (fileInfo.Exists)
                return true;

            return false;
        }

        private List<string[]> ReadFileToArray(Encoding encodingType = null)
        {
            var fileInfo = new FileInfo(string.Format(this._filename, Directory.GetCurrentDirectory()));
            try
            {
                using (var fs = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    return ReadFileToArray(fs, encodingType);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error reading file " + fileInfo + "\r\n" + ex);
            }

            return new List<string[]>();
        }

        /// <summary>
        /// When a filename is set, CountArraySize always reports at least one property, so the
        /// early return fires only for a file with no [section] line. Lines that are neither
        /// headers nor contain '=' are skipped, and "[]" is not treated as a header.
        /// </summary>
        private List<string[]> ReadFileToArray(Stream stream, Encoding encodingType = null)
        {
            if (encodingType == null)
                encodingType = Encoding.UTF8;

            int totalSections, totalProperties;

            if (_filename != null && CountArraySize(out totalSections, out totalProperties))
            {
                if (totalSections < 1 || totalProperties < 1)
                    return new List<string[]>();
            }

            this._iniList = new List<string[]>();

            try
            {
                using (var sr = new StreamReader(stream, encodingType))
                {
                    string line;
                    var currentRoot = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (line.StartsWith("[") && line.EndsWith("]") && line != "[]")
                        {
                            currentRoot = line.Substring(1, line.Length - 2);
                        }
                        else
                        {
                            if (line.Contains("="))
                            {
                                Regex r = new Regex("^(.*)=(.*)[\r\n]{0,2}$", RegexOptions.IgnoreCase);
                                Match m = r.Match(line);
                                if (m.Success)
                                {
                                    // Splitting at the first '=' keeps the rest of the line as the
                                    // value, so "a=b=c" stores value "b=c". Key and value are not
                                    // trimmed: "a = b" gives key "a " and value " b".
                                    var keyValuepair = m.ToString().Split(new[] { '=' }, 2);
                                    var line2 = new[] { currentRoot, keyValuepair[0], keyValuepair[1] };
                                    this._iniList.Add(line2);
                                }
                            }
                        }
                        

                    }
                    return this._iniList;
                }

            }
            catch (Exception ex)
            {
                Logger.Error("Error reading file", ex);
            }

            return new List<string[]>();
        }

        public string GetAuthorInfo()
        {
            return "Author: Jan Example\r\nCompany: Example Software\r\nDate: 15 February 2007" +
                   "\r\nDescription: C# .NET IniParser to read .ini files to a variable (List<string[]>) and write to file after making changes" +
                   "\r\nContact: info [a] examplesoftware.example";
        }

        /// <summary>
        /// Counts section headers and, roughly, the most properties seen in one section; it always
        /// returns true and reports at least 1 property.
        /// </summary>
        private bool CountArraySize(out int totalSections, out int totalProperties)
        {
            totalProperties = 0;
            totalSections = 0;
            var maxProperties = 1;
            var fileInfo = new FileInfo(string.Format(this._filename, Directory.GetCurrentDirectory()));
            try
            {
                if (fileInfo.Exists)
                {
                    using (var sr = new StreamReader(fileInfo.FullName))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            line = line.Trim();
                            if (line.StartsWith("[") && line.EndsWith("]") && line != "[]")
                            {
                                if (totalProperties > maxProperties)
                                    maxProperties = totalProperties;

                                totalProperties = 0;
                                totalSections++;
                            }
                            else
                            {
                                if (line.Contains("="))
                                {
                                    totalProperties++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error reading file " + fileInfo + "\r\n" + ex);
            }

            totalProperties = maxProperties;

            return true;
        }
    }
}
