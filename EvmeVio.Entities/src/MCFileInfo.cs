/*
 * Describes one stored file by its MIME type, file name and bucket name, all as strings.
 */
using System.Net.Mail;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities
{
    public class MCFileInfo : MCEntity 
    {
        public virtual string MimeType { get; set; }
        public virtual string FileName { get; set; }
        public virtual string BucketName { get; set; }
    }
}
