// Stands in for Thrift.Protocol.TBase of the old synchronous Apache Thrift C# library (a struct that can be read and written).
namespace Thrift.Protocol
{
    public interface TBase : TAbstractBase
    {
        void Read(TProtocol iprot);
    }
}
