// Stands in for Thrift.Transport.TTransport of the old synchronous Apache Thrift C# library (a byte channel under a protocol).
using System.IO;

namespace Thrift.Transport
{
    public abstract class TTransport
    {
        /// <summary>Reads up to len bytes; returns 0 at the end of the data.</summary>
        public abstract int Read(byte[] buf, int off, int len);

        public abstract void Write(byte[] buf, int off, int len);

        public virtual void Flush()
        {
        }

        public virtual void Close()
        {
        }

        /// <summary>Reads exactly len bytes, or throws EndOfStreamException when the data ends first.</summary>
        public int ReadAll(byte[] buf, int off, int len)
        {
            int got = 0;
            while (got < len)
            {
                int n = Read(buf, off + got, len - got);
                if (n <= 0)
                {
                    throw new EndOfStreamException("Thrift transport: data ended after " + got + " of " + len + " bytes");
                }
                got += n;
            }
            return got;
        }
    }
}
