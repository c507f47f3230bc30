// Stands in for Thrift.Protocol.TSet of the old synchronous Apache Thrift C# library (a set header).
namespace Thrift.Protocol
{
    public struct TSet
    {
        public TSet(TType elementType, int count)
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; set; }
        public int Count { get; set; }
    }
}
