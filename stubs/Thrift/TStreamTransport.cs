// Stands in for Thrift.Transport.TStreamTransport of the old synchronous Apache Thrift C# library (a transport over .NET streams).
using System.IO;

namespace Thrift.Transport
{
    /// <summary>Reads from inputStream and writes to outputStream; either may be null when unused.</summary>
    public class TStreamTransport : TTransport
    {
        protected Stream inputStream;
        protected Stream outputStream;

        public TStreamTransport(Stream inputStream, Stream outputStream)
        {
            this.inputStream = inputStream;
            this.outputStream = outputStream;
        }

        public override int Read(byte[] buf, int off, int len)
        {
            if (inputStream == null)
            {
                throw new IOException("TStreamTransport has no input stream");
            }
            return inputStream.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len)
        {
            if (outputStream == null)
            {
                throw new IOException("TStreamTransport has no output stream");
            }
            outputStream.Write(buf, off, len);
        }

        public override void Flush()
        {
            if (outputStream != null)
            {
                outputStream.Flush();
            }
        }

        public override void Close()
        {
            if (inputStream != null)
            {
                inputStream.Close();
                inputStream = null;
            }
            if (outputStream != null)
            {
                outputStream.Close();
                outputStream = null;
            }
        }
    }
}
