// Stands in for Thrift.Protocol.TMessage of the old synchronous Apache Thrift C# library (a message header).
namespace Thrift.Protocol
{
    public struct TMessage
    {
        public TMessage(string name, int seqID)
        {
            Name = name;
            SeqID = seqID;
        }

        public string Name { get; set; }
        public int SeqID { get; set; }
    }
}
