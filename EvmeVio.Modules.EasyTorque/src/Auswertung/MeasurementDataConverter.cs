using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    public static class MeasurementDataConverter
    {
        #region Fields

        static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(MeasurementDataConverter));

        #endregion

        #region Methods

        /// <summary>
        /// Returns an empty array for null or empty input, for an entry of unknown size and on any
        /// exception, which is logged. A field that does not parse becomes -1, so the text 2;x;3
        /// yields 2, -1, 3.
        /// </summary>
        public static double[] ToDoubleArray(byte[] zipped)
        {
            if (zipped == null || zipped.Length == 0)
                return new double[] { };

            try
            {
                byte[] unzipped;

                using (MemoryStream zippedMS = new MemoryStream(zipped))
                {
                    using (ZipInputStream zipIn = new ZipInputStream(zippedMS))
                    {
                        ZipEntry entry = zipIn.GetNextEntry();
                        // The buffer is sized from the entry header, so an entry whose size the
                        // archive does not record cannot be read here.
                        if (entry.Size == -1)
                        {
                            return new double[] {};
                        }
                        else
                        {
                            unzipped = new byte[entry.Size];
                            // Read is repeated until the buffer is full or the entry ends.
                            int total = 0, read;
                            while (total < unzipped.Length && (read = zipIn.Read(unzipped, total, unzipped.Length - total)) > 0)
                                total += read;
                        }
                    }
                }

                using (MemoryStream str = new MemoryStream(unzipped))
                {
                    using (StreamReader reader = new StreamReader(str))
                    {
                        // Empty text splits into one empty field, so a stored empty array reads
                        // back as a single -1.
                        string[] splitted = reader.ReadToEnd().Split(";".ToCharArray());
                        double[] convertedValues = new double[splitted.Length];
                        for (int i = 0; i < splitted.Length; i++)
                        {
                            if (!double.TryParse(splitted[i], out convertedValues[i]))
                                convertedValues[i] = -1;
                        }
                        return convertedValues;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return new double[] { };
            }
        }

        public static byte[] ToByteArray(double[] data)
        {
            using (StringWriter sw = new StringWriter())
            {
                for (int i = 0; i < data.Length; i++)
                {
                    sw.Write(data[i]);
                    if (i < data.Length - 1)
                        sw.Write(";");
                }
                byte[] unzipped;
                using (MemoryStream str = new MemoryStream())
                {
                    StreamWriter writer = new StreamWriter(str);
                    writer.Write(sw.ToString());
                    writer.Flush();
                    // Closing the writer also closes the memory stream, but MemoryStream.ToArray
                    // still works on a closed stream.
                    writer.Close();
                    unzipped = str.ToArray();
                }
                using (MemoryStream zippedMs = new MemoryStream())
                {
                    using (ZipOutputStream zipOut = new ZipOutputStream(zippedMs))
                    {
                        ZipEntry entry = new ZipEntry("data.txt");
                        zipOut.PutNextEntry(entry);
                        zipOut.Write(unzipped, 0, unzipped.Length);
                        zipOut.Flush();
                    }
                    // Read only after the zip stream has been disposed, which writes the archive's
                    // closing records; reading inside the inner using would give an incomplete
                    // archive.
                    return zippedMs.ToArray();
                }
            }
        }

        #endregion
    }
}
