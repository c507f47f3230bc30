// Stands in for Thrift.Protocol.TStruct of the old synchronous Apache Thrift C# library (a struct header).
namespace Thrift.Protocol
{
    public struct TStruct
    {
        public TStruct(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
