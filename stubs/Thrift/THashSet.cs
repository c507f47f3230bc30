// Stands in for Thrift.Collections.THashSet<T> of the old synchronous Apache Thrift C# library (a Thrift set).
using System.Collections.Generic;

namespace Thrift.Collections
{
    public class THashSet<T> : HashSet<T>
    {
    }
}
