// Stands in for Thrift.Protocol.TList of the old synchronous Apache Thrift C# library (a list header).
namespace Thrift.Protocol
{
    public struct TList
    {
        public TList(TType elementType, int count)
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; set; }
        public int Count { get; set; }
    }
}
