// Stand-in for the J# runtime class library vjslib (not served): in-memory byte streams of
// signed bytes, a growable list and a SAX input source over a stream.
using System;
using System.Collections;
using System.Collections.Generic;

namespace java.io
{
    public class IOException : Exception
    {
        public IOException()
        {
        }

        public IOException(string message) : base(message)
        {
        }
    }

    public abstract class InputStream
    {
        /// <summary>
        /// The next byte (0-255), or -1 at the end.
        /// </summary>
        public abstract int read();
    }

    public abstract class OutputStream
    {
        public abstract void write(int b);

        public virtual void write(sbyte[] b)
        {
            foreach (var value in b) write(value);
        }
    }

    public class ByteArrayInputStream : InputStream
    {
        private readonly sbyte[] _buffer;
        private int _position;

        public ByteArrayInputStream(sbyte[] buffer)
        {
            _buffer = buffer;
        }

        public override int read()
        {
            return _position < _buffer.Length ? (byte)_buffer[_position++] : -1;
        }
    }

    public class ByteArrayOutputStream : OutputStream
    {
        private readonly List<sbyte> _buffer = new List<sbyte>();

        public override void write(int b)
        {
            _buffer.Add(unchecked((sbyte)b));
        }

        public sbyte[] toByteArray()
        {
            return _buffer.ToArray();
        }

        public int size()
        {
            return _buffer.Count;
        }
    }
}

namespace java.util
{
    public class Vector : IEnumerable
    {
        private readonly List<object> _items = new List<object>();

        public bool add(object item)
        {
            _items.Add(item);
            return true;
        }

        public int size()
        {
            return _items.Count;
        }

        public object get(int index)
        {
            // An index out of range throws ArgumentOutOfRangeException here, where Java's Vector
            // throws ArrayIndexOutOfBoundsException.
            return _items[index];
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }
}

namespace org.xml.sax
{
    public class InputSource
    {
        public InputSource(java.io.InputStream byteStream)
        {
            ByteStream = byteStream;
        }

        public java.io.InputStream ByteStream { get; }

        public java.io.InputStream getByteStream()
        {
            return ByteStream;
        }
    }
}
