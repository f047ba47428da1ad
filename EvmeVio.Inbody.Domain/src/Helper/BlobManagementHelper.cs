/*
 * Writes and reads file blobs in the directory named by the applicationHost/database.blobs
 * setting, and stores InbodyData measurements as JSON blobs keyed by measure id. Every path is
 * resolved through GetBlobPath, which checks the setting and creates the directory when it is
 * missing. CreateBlob and ReadBlob both append the .blob extension, and Blob pairs a file path
 * with its open stream; disposing the Blob closes the stream.
 */
using System;
using System.IO;
using com.evmevio.applicationframework;
using com.evmevio.applicationframework.Configuration;
using EvmeVio.Inbody.Domain.Models;
using Newtonsoft.Json;

namespace EvmeVio.Inbody.Domain.Helper
{
    static class BlobManagementHelper
    {
        internal static Blob CreateBlob(IApplicationContext context, string blobname)
        {
            var filename = Path.Combine(GetBlobPath(context), blobname + ".blob");
            // FileMode.Create truncates an existing file with the same name, so saving the same
            // measure id again overwrites the earlier blob.
            return new Blob(filename, new FileStream(filename, FileMode.Create, FileAccess.Write));
        }

        static string GetBlobPath(IApplicationContext context)
        {
            var filename = context.GetConfiguration()["applicationHost", "database.blobs"];
            if (string.IsNullOrWhiteSpace(filename))
            {
                // A missing or blank setting fails every blob read and write here.
                throw new Exception("Please specify applicationHost/database.blobs");
            }
            // Environment variables in the setting, such as %TEMP%, are expanded before the
            // directory check.
            filename = Environment.ExpandEnvironmentVariables(filename);
            if (!Directory.Exists(filename))
            {
                Directory.CreateDirectory(filename);
            }

            return filename; 
        }

        internal static Stream ReadBlob(IApplicationContext context, string blobname)
        {
            return new FileStream(Path.Combine(GetBlobPath(context), blobname + ".blob"), FileMode.Open, FileAccess.Read);
        }

        internal static InbodyData GetDataFromBlob(IApplicationContext context, string measureId)
        {
            // The ".data" suffix plus the ".blob" extension gives names like M1.data.blob, which
            // matches SaveDataBlob; if the file is missing, FileStream throws
            // FileNotFoundException.
            using (var blobStream = ReadBlob(context, measureId + ".data"))
            {
                using (var sr = new StreamReader(blobStream))
                {
                    return JsonConvert.DeserializeObject<InbodyData>(sr.ReadToEnd());
                }
            }     
        }

        internal static string SaveDataBlob(IApplicationContext context, string measureId, InbodyData data)
        {
            var jsonData = JsonConvert.SerializeObject(data);

            using (var blob = CreateBlob(context, measureId+".data"))
            {
                // Disposing the writer flushes the JSON and closes blob.Stream; the outer using
                // then disposes the closed stream again, which FileStream permits.
                using (StreamWriter writer = new StreamWriter(blob.Stream))
                {
                    writer.Write(jsonData);
                }
                // Returns the full path on disk, not the blob name.
                return blob.Filename;
            }
        }


    }

    class Blob : IDisposable
    {
        public Blob(string filename, Stream stream)
        {
            Filename = filename;
            Stream = stream;
        }

        public Stream Stream { get; }

        public string Filename { get; }

        public void Dispose()
        {
           Stream?.Dispose();
        }
    }
}
