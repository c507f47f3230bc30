// Stands in for the Thrift field attribute of the old synchronous Apache Thrift C# library: marks a generated property with its field id.
using System;

/// <summary>
/// The field attribute the generated Thrift classes put on each property; Index is the Thrift field id.
/// Reachable as `DataMember`, `DataMemberAttribute` and `global::DataMemberAttribute`.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public class DataMemberAttribute : Attribute
{
    public int Index { get; set; }
}

namespace Thrift
{
    /// <summary>The same attribute under its `Thrift.DataMemberAttribute` spelling.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class DataMemberAttribute : global::DataMemberAttribute
    {
    }
}
