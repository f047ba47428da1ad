/*
 * MCDto holding a file's MIME type, name and bucket. Its name clashes with System.IO.FileInfo.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos
{
    public class FileInfo : MCDto
    {
        public virtual string MimeType { get; set; }

        public virtual string FileName { get; set; }

        public virtual string BucketName { get; set; }
    }
}
