// Stands in for Thrift.Protocol.TType of the old synchronous Apache Thrift C# library (wire types of fields and elements).
namespace Thrift.Protocol
{
    /// <summary>Every value fits in four bits; TCompactProtocol packs it beside a field-id delta.</summary>
    public enum TType : byte
    {
        Stop = 0,
        Void = 1,
        Bool = 2,
        Byte = 3,
        Double = 4,
        I16 = 6,
        I32 = 8,
        I64 = 10,
        String = 11,
        Struct = 12,
        Map = 13,
        Set = 14,
        List = 15
    }
}
