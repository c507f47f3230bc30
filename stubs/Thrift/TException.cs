// Stands in for Thrift.TException of the old synchronous Apache Thrift C# library.
using System;

namespace Thrift
{
    public class TException : Exception
    {
        public TException() { }
        public TException(string message) : base(message) { }
    }
}
