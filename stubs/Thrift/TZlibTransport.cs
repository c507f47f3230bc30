// Stands in for Thrift.Transport.TZlibTransport (the zlib-compressing transport the game's config download is read through).
using System;
using System.IO;
using System.IO.Compression;

namespace Thrift.Transport
{
    /// <summary>
    /// Reads a zlib stream from the inner transport and hands out the inflated bytes. Writes are kept
    /// until Flush, which deflates them as one complete zlib stream onto the inner transport and flushes it.
    /// </summary>
    public class TZlibTransport : TTransport
    {
        private readonly TTransport inner;
        private ZLibStream reader;
        private MemoryStream pending = new MemoryStream();

        public TZlibTransport(TTransport inner)
        {
            this.inner = inner;
        }

        public override int Read(byte[] buf, int off, int len)
        {
            if (reader == null)
            {
                reader = new ZLibStream(new InnerStream(inner), CompressionMode.Decompress);
            }
            return reader.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len)
        {
            pending.Write(buf, off, len);
        }

        public override void Flush()
        {
            var packed = new MemoryStream();
            using (var zlib = new ZLibStream(packed, CompressionLevel.Optimal, true))
            {
                zlib.Write(pending.GetBuffer(), 0, (int)pending.Length);
            }
            pending.SetLength(0);
            inner.Write(packed.GetBuffer(), 0, (int)packed.Length);
            inner.Flush();
        }

        public override void Close()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
            inner.Close();
        }

        /// <summary>The inner transport seen as a read-only stream, for ZLibStream to pull from.</summary>
        private class InnerStream : Stream
        {
            private readonly TTransport transport;

            public InnerStream(TTransport transport)
            {
                this.transport = transport;
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                return transport.Read(buffer, offset, count);
            }

            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return false; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        }
    }
}
