// Stands in for Thrift.Protocol.TProtocolException of the old synchronous Apache Thrift C# library.
namespace Thrift.Protocol
{
    /// <summary>Raised when data read does not fit the struct (a required field missing, a bad size).</summary>
    public class TProtocolException : TException
    {
        public const int INVALID_DATA = 1;
        public const int NEGATIVE_SIZE = 2;

        public TProtocolException(int type) : base("Thrift protocol error " + type)
        {
        }
    }
}
