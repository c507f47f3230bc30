/*
 * Describes one platform-specific asset bundle (its id, path, 64-bit CRC, list of dependency ids
 * and size) and round-trips it through a Thrift protocol. Read walks the incoming fields by ID,
 * decoding strings, an I64, an I32 and a list of strings. It rejects the struct with INVALID_DATA
 * if any of the five never arrived with its expected type. Write emits the same five fields in ID
 * order 1, 10, 11, 12, 13 followed by the Stop marker, so the IDs, wire types and DataMember
 * indexes must be kept in step.
 */
using System;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
    /// <summary>
    /// Platform specific bundles
    /// </summary>
    [Serializable]
    public class PlatformBundle : TAbstractBase, TBase
    {
        public PlatformBundle()
        {
        }

        /// <summary>
        /// Stores the given list reference as is, so later changes to the caller's list show up in
        /// Dependencies.
        /// </summary>
        public PlatformBundle(string bundleId, string path, long crc, List<string> dependencies, int size) : this()
        {
            this.BundleId = bundleId;
            this.Path = path;
            this.Crc = crc;
            this.Dependencies = dependencies;
            this.Size = size;
        }

        [DataMember(Index = 1)]
        public string BundleId { get; set; }

        [DataMember(Index = 10)]
        public string Path { get; set; }

        /// <summary>
        /// Crc travels as a signed 64-bit I64 and Size as a signed 32-bit I32; Read accepts only
        /// those exact wire types.
        /// </summary>
        [DataMember(Index = 11)]
        public long Crc { get; set; }

        /// <summary>
        /// Read replaces this with a fresh list each time field 12 arrives; Write reads its Count,
        /// so it must be non-null before writing.
        /// </summary>
        [DataMember(Index = 12)]
        public List<string> Dependencies { get; set; }

        [DataMember(Index = 13)]
        public int Size { get; set; }

        /// <summary>
        /// Reads field headers until Stop, decodes a field when both ID and type match, otherwise
        /// skips it, and then checks the five flags.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            bool isset_bundleId = false;
            bool isset_path = false;
            bool isset_crc = false;
            bool isset_dependencies = false;
            bool isset_size = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == TType.String) {
                            BundleId = iprot.ReadString();
                            isset_bundleId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.String) {
                            Path = iprot.ReadString();
                            isset_path = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        // Only an I64 is accepted here. A CRC sent as I32 is skipped and leaves
                        // isset_crc false, so Read throws after the struct ends.
                        if (field.Type == TType.I64) {
                            Crc = iprot.ReadI64();
                            isset_crc = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == TType.List) {
                            {
                                // A new list is created before reading elements, so a repeated
                                // field 12 discards the earlier entries instead of appending to
                                // them. A header count of 0 yields an empty list that still counts
                                // as present.
                                Dependencies = new List<string>();
                                TList _list0 = iprot.ReadListBegin();
                                // The loop runs for the count in the list header and reads each
                                // element as a string. The header's element type is not consulted,
                                // so it must declare String elements for the stream to stay
                                // aligned.
                                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                                {
                                    string _elem2;
                                    _elem2 = iprot.ReadString();
                                    Dependencies.Add(_elem2);
                                }
                                iprot.ReadListEnd();
                            }
                            isset_dependencies = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 13:
                        if (field.Type == TType.I32) {
                            Size = iprot.ReadI32();
                            isset_size = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            if (!isset_bundleId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_path)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_crc)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            // An empty list passes this check; it fails only when field 12 was missing or not sent
            // as a List.
            if (!isset_dependencies)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_size)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("PlatformBundle");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "bundleId";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BundleId);
            oprot.WriteFieldEnd();
            field.Name = "path";
            field.Type = TType.String;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Path);
            oprot.WriteFieldEnd();
            field.Name = "crc";
            field.Type = TType.I64;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(Crc);
            oprot.WriteFieldEnd();
            field.Name = "dependencies";
            field.Type = TType.List;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            {
                // The list header declares String elements and the current count. For example,
                // three dependency ids give TList(String, 3) followed by three strings.
                oprot.WriteListBegin(new TList(TType.String, Dependencies.Count));
                foreach (string _iter3 in Dependencies)                {
                    oprot.WriteString(_iter3);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
            field.Name = "size";
            field.Type = TType.I32;
            field.ID = 13;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Size);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlatformBundle(");
            __sb.Append(", BundleId: ");
            __sb.Append(BundleId);
            __sb.Append(", Path: ");
            __sb.Append(Path);
            __sb.Append(", Crc: ");
            __sb.Append(Crc);
            __sb.Append(", Dependencies: ");
            // Appending the list uses its ToString, which for List<string> gives the type name
            // rather than the ids.
            __sb.Append(Dependencies);
            __sb.Append(", Size: ");
            __sb.Append(Size);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
