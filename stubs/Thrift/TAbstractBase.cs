// Stands in for Thrift.Protocol.TAbstractBase of the old synchronous Apache Thrift C# library (a struct that can be written).
namespace Thrift.Protocol
{
    public interface TAbstractBase
    {
        void Write(TProtocol oprot);
    }
}
