// Stand-in for Nancy (not served): the request body, buffered so it can be rewound and read again.
using System.IO;

namespace Nancy
{
    public class RequestStream : Stream
    {
        /// <summary>
        /// Held in memory here, whereas Nancy moves large bodies to a temporary file.
        /// </summary>
        private readonly MemoryStream _buffer = new MemoryStream();

        public RequestStream(Stream source)
        {
            source?.CopyTo(_buffer);
            _buffer.Position = 0;
        }

        public override bool CanRead => true;

        public override bool CanSeek => true;

        public override bool CanWrite => false;

        public override long Length => _buffer.Length;

        public override long Position
        {
            get => _buffer.Position;
            set => _buffer.Position = value;
        }

        public override void Flush()
        {
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return _buffer.Read(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return _buffer.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            throw new System.NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new System.NotSupportedException();
        }
    }
}
