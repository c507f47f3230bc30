// Stands in for Thrift.Protocol.TCompactProtocol, the compact binary encoding the game's config and server messages use.
using System;
using System.Collections.Generic;
using Thrift.Transport;

namespace Thrift.Protocol
{
    /// <summary>
    /// A compact binary encoding:
    /// - field header: one byte (delta &lt;&lt; 4 | type) when the id is 1..15 above the previous field's id
    ///   in the same struct, else the type byte followed by the id as a zigzag varint; a 0 byte ends a struct;
    /// - bool and byte: one byte; i16, i32, i64: zigzag varint; double: 8 bytes little-endian;
    /// - string and binary: varint length, then the bytes (strings in UTF-8);
    /// - list and set: element type byte, varint count; map: varint count, then (key &lt;&lt; 4 | value)
    ///   type byte when the count is not 0;
    /// - message: name, then sequence id as a zigzag varint.
    /// </summary>
    public class TCompactProtocol : TProtocol
    {
        private readonly Stack<short> fieldIdStack = new Stack<short>();
        private short lastFieldId;
        private readonly byte[] buffer = new byte[10];

        public TCompactProtocol(TTransport trans) : base(trans)
        {
        }

        private void WriteRawByte(byte b)
        {
            buffer[0] = b;
            trans.Write(buffer, 0, 1);
        }

        private void WriteVarint(ulong n)
        {
            int i = 0;
            while (n >= 0x80)
            {
                buffer[i++] = (byte)(n | 0x80);
                n >>= 7;
            }
            buffer[i++] = (byte)n;
            trans.Write(buffer, 0, i);
        }

        private static ulong ZigZag(long n)
        {
            return (ulong)((n << 1) ^ (n >> 63));
        }

        private static long UnZigZag(ulong n)
        {
            return (long)(n >> 1) ^ -(long)(n & 1);
        }

        private byte ReadRawByte()
        {
            trans.ReadAll(buffer, 0, 1);
            return buffer[0];
        }

        private ulong ReadVarint()
        {
            ulong result = 0;
            for (int shift = 0; shift < 70; shift += 7)
            {
                byte b = ReadRawByte();
                result |= (ulong)(b & 0x7f) << shift;
                if ((b & 0x80) == 0)
                {
                    return result;
                }
            }
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        private int ReadSize()
        {
            long size = UnZigZag(ReadVarint());
            if (size < 0 || size > int.MaxValue)
            {
                throw new TProtocolException(TProtocolException.NEGATIVE_SIZE);
            }
            return (int)size;
        }

        public override void WriteMessageBegin(TMessage message)
        {
            // Thrift's compact protocol writes a protocol id and a version and type byte first,
            // then the sequence id as a plain varint, then the name.
            WriteString(message.Name);
            WriteVarint(ZigZag(message.SeqID));
        }

        public override void WriteMessageEnd()
        {
        }

        public override void WriteStructBegin(TStruct struc)
        {
            fieldIdStack.Push(lastFieldId);
            lastFieldId = 0;
        }

        public override void WriteStructEnd()
        {
            lastFieldId = fieldIdStack.Pop();
        }

        public override void WriteFieldBegin(TField field)
        {
            int delta = field.ID - lastFieldId;
            if (delta > 0 && delta <= 15)
            {
                // The type nibble is the TType value as it stands; Thrift maps types to its own
                // compact ids and packs a bool field's value here.
                WriteRawByte((byte)((delta << 4) | (byte)field.Type));
            }
            else
            {
                WriteRawByte((byte)field.Type);
                WriteVarint(ZigZag(field.ID));
            }
            lastFieldId = field.ID;
        }

        public override void WriteFieldEnd()
        {
        }

        public override void WriteFieldStop()
        {
            WriteRawByte((byte)TType.Stop);
        }

        public override void WriteMapBegin(TMap map)
        {
            // Counts and lengths are zigzagged here, unlike Thrift's plain varints; lists and sets
            // never pack a small count into the type byte as Thrift does.
            WriteVarint(ZigZag(map.Count));
            if (map.Count != 0)
            {
                WriteRawByte((byte)(((byte)map.KeyType << 4) | (byte)map.ValueType));
            }
        }

        public override void WriteMapEnd()
        {
        }

        public override void WriteListBegin(TList list)
        {
            WriteRawByte((byte)list.ElementType);
            WriteVarint(ZigZag(list.Count));
        }

        public override void WriteListEnd()
        {
        }

        public override void WriteSetBegin(TSet set)
        {
            WriteRawByte((byte)set.ElementType);
            WriteVarint(ZigZag(set.Count));
        }

        public override void WriteSetEnd()
        {
        }

        public override void WriteBool(bool b)
        {
            WriteRawByte(b ? (byte)1 : (byte)0);
        }

        public override void WriteByte(sbyte b)
        {
            WriteRawByte((byte)b);
        }

        public override void WriteI16(short i16)
        {
            WriteVarint(ZigZag(i16));
        }

        public override void WriteI32(int i32)
        {
            WriteVarint(ZigZag(i32));
        }

        public override void WriteI64(long i64)
        {
            WriteVarint(ZigZag(i64));
        }

        public override void WriteDouble(double d)
        {
            byte[] bytes = BitConverter.GetBytes(d);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            trans.Write(bytes, 0, 8);
        }

        public override void WriteBinary(byte[] b)
        {
            WriteVarint(ZigZag(b.Length));
            trans.Write(b, 0, b.Length);
        }

        public override TMessage ReadMessageBegin()
        {
            string name = ReadString();
            return new TMessage(name, (int)UnZigZag(ReadVarint()));
        }

        public override void ReadMessageEnd()
        {
        }

        public override TStruct ReadStructBegin()
        {
            fieldIdStack.Push(lastFieldId);
            lastFieldId = 0;
            return new TStruct();
        }

        public override void ReadStructEnd()
        {
            lastFieldId = fieldIdStack.Pop();
        }

        public override TField ReadFieldBegin()
        {
            byte header = ReadRawByte();
            TField field = new TField();
            field.Type = (TType)(header & 0x0f);
            if (field.Type == TType.Stop)
            {
                return field;
            }
            int delta = header >> 4;
            field.ID = delta != 0 ? (short)(lastFieldId + delta) : (short)UnZigZag(ReadVarint());
            lastFieldId = field.ID;
            return field;
        }

        public override void ReadFieldEnd()
        {
        }

        public override TMap ReadMapBegin()
        {
            int count = ReadSize();
            TMap map = new TMap();
            map.Count = count;
            if (count != 0)
            {
                byte types = ReadRawByte();
                map.KeyType = (TType)(types >> 4);
                map.ValueType = (TType)(types & 0x0f);
            }
            return map;
        }

        public override void ReadMapEnd()
        {
        }

        public override TList ReadListBegin()
        {
            TType type = (TType)ReadRawByte();
            return new TList(type, ReadSize());
        }

        public override void ReadListEnd()
        {
        }

        public override TSet ReadSetBegin()
        {
            TType type = (TType)ReadRawByte();
            return new TSet(type, ReadSize());
        }

        public override void ReadSetEnd()
        {
        }

        public override bool ReadBool()
        {
            return ReadRawByte() != 0;
        }

        public override sbyte ReadByte()
        {
            return (sbyte)ReadRawByte();
        }

        public override short ReadI16()
        {
            return (short)UnZigZag(ReadVarint());
        }

        public override int ReadI32()
        {
            return (int)UnZigZag(ReadVarint());
        }

        public override long ReadI64()
        {
            return UnZigZag(ReadVarint());
        }

        public override double ReadDouble()
        {
            byte[] bytes = new byte[8];
            trans.ReadAll(bytes, 0, 8);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return BitConverter.ToDouble(bytes, 0);
        }

        public override byte[] ReadBinary()
        {
            int length = ReadSize();
            byte[] bytes = new byte[length];
            trans.ReadAll(bytes, 0, length);
            return bytes;
        }
    }
}
