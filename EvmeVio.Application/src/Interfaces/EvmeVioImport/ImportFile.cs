/*
 * Reads customer data out of a zip archive. GetCustomersFromFile reads the entry whose name starts
 * with index.txt and turns each "name:id" line into a CustomerInfo, sorted by display name.
 * GetCustomerFromFile takes one such CustomerInfo, finds the entry named by a prefix of its Id,
 * parses that entry as XML and converts it through ImportTools. The last parsed document stays in
 * a static field until FreeRessources clears it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.EvmeVioImport
{
    static class ImportFile
    {
        #region Properties

        /// <summary>
        /// Shared by all callers; each successful GetCustomerFromFile replaces it.
        /// </summary>
        static XmlDocument _lastLoadedDocument;

        internal static XmlDocument LastLoadedDocument
        {
            get { return _lastLoadedDocument; }
        }

        #endregion

        internal static void FreeRessources()
        {
            _lastLoadedDocument = null;
        }

        private static readonly ILog _logger = LogManager.GetLogger(typeof(ImportFile));

        internal static Customer GetCustomerFromFile(string filename, CustomerInfo info)
        {
            if (!File.Exists(filename))
            {
                return null;
            }
            // The entry prefix is the Id up to the first underscore at index 5 or later; for Id
            // "C1234_7" it is "C1234". Without such an underscore IndexOf returns -1 and Substring
            // throws.
            var linkPos = info.Id.IndexOf("_", 5); // Nach Link an 5.stelle suchen
            using (var stream = GetDataFromZip(filename, info.Id.Substring(0, linkPos)))
            {
                if (stream != null)
                {
                    var doc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the document are
                    // not fetched.
                    doc.XmlResolver = null;
                    doc.Load(stream);
                    _lastLoadedDocument = doc;
                    return ImportTools.GetCustomerFromFileStream(doc);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a copy of the first file entry whose name starts with datafile, rewound to
        /// position 0, or null when no entry matches. Because the match is by prefix, "index.txt"
        /// also matches "index.txt.old". The caller owns and disposes the returned stream.
        /// </summary>
        private static MemoryStream GetDataFromZip(string zipfile, string datafile)
        {
            using (ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(zipfile)))
            {
                ZipEntry entry;
                while ((entry = zipInputStream.GetNextEntry()) != null)
                {
                    // An error while copying one entry is logged, and the scan moves on to the
                    // next entry.
                    try
                    {
                        if (entry.IsFile && entry.Name.StartsWith(datafile))
                        {
                            var data = new MemoryStream();

                            var buffer = new byte[1024];
                            int count;
                            // ZipInputStream.Read returns only the bytes of the current entry and
                            // reports 0 at its end.
                            while ((count = zipInputStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                data.Write(buffer, 0, count);
                            }
                            data.Seek(0, SeekOrigin.Begin);
                            return data;
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e.ToString());
                    }
                }
            }
            return null;
        }

        internal static CustomerInfo[] GetCustomersFromFile(string filename)
        {
            if (!File.Exists(filename))
            {
                return new CustomerInfo[0];
            }
            // A missing file, a missing index entry or an unreadable index all yield an empty
            // array rather than null.
            using (var stream = GetDataFromZip(filename, "index.txt"))
            {
                if (stream != null)
                {
                    try
                    {
                        return GetCustomersFromIndexStream(stream);
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e);
                    }
                }
            }
            return new CustomerInfo[0];
        }

        private static CustomerInfo[] GetCustomersFromIndexStream(Stream stream)
        {
            List<CustomerInfo> result = new List<CustomerInfo>();
            using (var sr = new StreamReader(stream, Encoding.GetEncoding("utf-8")))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    try
                    {
                        if (line != string.Empty)
                        {
                            // Only the first two fields are used, so "Miller:C1234_7:x" gives
                            // DisplayName "Miller" and Id "C1234_7". A line without a colon throws
                            // on parts[1] and is logged and skipped.
                            var parts = line.Split(":".ToCharArray());
                            var ci = new CustomerInfo();
                            ci.DisplayName = parts[0];
                            ci.Id = parts[1];
                            result.Add(ci);
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e.ToString());
                    }
                }
            }
            result.Sort(SortCustomerList);
            return result.ToArray();
        }

        /// <summary>
        /// Culture-sensitive comparison of display names, used by List.Sort.
        /// </summary>
        private static int SortCustomerList(CustomerInfo c1, CustomerInfo c2)
        {
            return c1.DisplayName.CompareTo(c2.DisplayName);
        }

    }
}
