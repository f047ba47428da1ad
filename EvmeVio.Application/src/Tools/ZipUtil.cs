/*
 * Compresses and decompresses data as zip archives with SharpZipLib. Zip and ZipToStream write one
 * entry named "temp" at level 3. The Unzip overloads and UnzipImage read entries forward from a
 * ZipInputStream and copy their data out. The Base64 helpers chain UTF-16 text encoding, zipping
 * and Base64 so strings survive as text, and they reverse the same chain.
 */
using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using EvmeVio.Application.Tools.Base64;

namespace EvmeVio.Application.Tools
{
    public static class ZipUtil
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(ZipUtil));

        /// <summary>
        /// Returns the bytes of a complete zip archive whose single "temp" entry holds data.
        /// Unzip(byte[]) reverses it.
        /// </summary>
        public static byte[] Zip(byte[] data)
        {
            using (var inputStream = new MemoryStream(data))
            {
                using (var result = new MemoryStream())
                {
                    byte[] buffer = new byte[4096];
                    var zipStream = new ZipOutputStream(result);
                    zipStream.SetLevel(3); //0-9, 9 being the highest level of compression
                    var entry = new ZipEntry("temp");
                    entry.DateTime = DateTime.Now;
                    zipStream.PutNextEntry(entry);
                    StreamUtils.Copy(inputStream, zipStream, buffer);
                    zipStream.CloseEntry();
                    zipStream.IsStreamOwner = false;    // False stops the Close also Closing the underlying stream.
                    zipStream.Close();          // Must finish the ZipOutputStream before using outputMemStream.
                    result.Position = 0;
                    return result.ToArray();
                }
            }
        }

        /// <summary>
        /// Writes the same single-entry archive as Zip into the caller's stream. Input is read from
        /// its current position to its end, and output is left open for the caller.
        /// </summary>
        public static void ZipToStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            var zipStream = new ZipOutputStream(output);
            zipStream.SetLevel(3); //0-9, 9 being the highest level of compression
            var entry = new ZipEntry("temp");
            entry.DateTime = DateTime.Now;
            zipStream.PutNextEntry(entry);
            StreamUtils.Copy(input, zipStream, buffer);
            zipStream.CloseEntry();
            zipStream.IsStreamOwner = false;    // False stops the Close also Closing the underlying stream.
            zipStream.Close();          // Must finish the ZipOutputStream before using outputMemStream.
        }
  

        /// <summary>
        /// All entries are decompressed in archive order and joined into one array. For an archive
        /// from Zip this gives back the original bytes, and an archive with no entries gives an
        /// empty array.
        /// </summary>
        public static byte[] Unzip(byte[] data)
        {
            using (var inputStream = new MemoryStream(data))
            {
                using (var stream = new ZipInputStream(inputStream))
                {
                    using (var result = new MemoryStream())
                    {
                        while (stream.GetNextEntry() != null)
                        {
                            // Each entry is copied in chunks until the end of its data, so its
                            // Length does not need to be known.
                            var partialResult = new byte[4096];
                            StreamUtils.Copy(stream, result, partialResult);
                        }
                        result.Flush();
                        return result.ToArray();
                    }
                }
            }
        }


        /// <summary>
        /// Only the first entry is read, and the returned stream is rewound to position 0. An
        /// archive with no entries, or any exception, gives null.
        /// </summary>
        public static Stream UnzipImage(Stream input)
        {
            try
            {
                var resultStream = new MemoryStream();
                using (var stream = new ZipInputStream(input))
                {
                    if (stream.GetNextEntry() != null)
                    {
                        var buffer = new byte[1024];
                        int count;
                        while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            resultStream.Write(buffer, 0, count);
                        }
                        resultStream.Flush();
                        resultStream.Position = 0;
                        return resultStream;
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.Error(ex1);
            }
            return null;
        }

        /// <summary>
        /// Appends the data of every entry, one after another, to output.
        /// </summary>
        public static void Unzip(Stream input, Stream output)
        {
            using (var stream = new ZipInputStream(input))
            {
                while (stream.GetNextEntry() != null)
                {
                    UnzipEntry(output, stream);
                }
            }
        }

        /// <summary>
        /// Copies the current entry in chunks until the end of its data.
        /// </summary>
        private static void UnzipEntry(Stream output, ZipInputStream zipInputStream)
        {
            var result = new byte[4096];
            StreamUtils.Copy(zipInputStream, output, result);
        }

        /// <summary>
        /// Only entries whose full Name inside the archive equals filename exactly are copied.
        /// Several matches are appended in order, and no match leaves memorystream unchanged.
        /// </summary>
        public static void Unzip(FileStream input, MemoryStream memorystream,string filename)
        {
            using (var stream = new ZipInputStream(input))
            {
                ZipEntry entry;
                while ((entry = stream.GetNextEntry()) != null)
                {
                    if(entry.Name == filename)
                        UnzipEntry(memorystream, stream);
                }
            }
        }

        /// <summary>
        /// Text becomes UTF-16 bytes (Encoding.Unicode), is zipped, then Base64-encoded.
        /// ConvertToUnzippedString must use the same encoding to read it back.
        /// </summary>
        public static string ConvertToZippedBase64(string text)
        {
            return new string(new Base64Encoder(Zip(Encoding.Unicode.GetBytes(text))).GetEncoded());
        }

        public static string ConvertToUnzippedString(string base64)
        {
            var decoder = new Base64Decoder(base64.ToCharArray());
            return Encoding.Unicode.GetString(Unzip(decoder.GetDecoded()));
        }

        /// <summary>
        /// Entries are scanned forward from the stream's current position, and the search stops at
        /// the first exact name match. The file stream is consumed either way.
        /// </summary>
        public static bool ContainsFile(FileStream input, string filename)
        {
            using (var stream = new ZipInputStream(input))
            {
                ZipEntry entry;
                while ((entry = stream.GetNextEntry()) != null)
                {
                    if (entry.Name == filename)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
