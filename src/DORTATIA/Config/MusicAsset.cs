/*
 * Holds the four string settings tied to one music id and converts them to and from Thrift's
 * field-tagged wire form. Read fills the properties from a protocol stream, and Write emits them
 * in field ID order 1, 10, 11, 12. Field IDs, not property names, identify each value on the wire,
 * so the IDs in Read, Write and the DataMember indexes must stay matched. All four fields are
 * required on read, so a stream missing any of them makes Read throw once the struct has been
 * consumed.
 */
using System;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
    /// <summary>
    /// Music asset config for a particular music id
    /// </summary>
    [Serializable]
    public class MusicAsset : TAbstractBase, TBase
    {
        /// <summary>
        /// Leaves every property null until the setters or Read fill them; the four-argument
        /// constructor chains here.
        /// </summary>
        public MusicAsset()
        {
        }

        /// <summary>
        /// Sets all four required values at once, so an instance built this way already has every
        /// field that Read on the other side will demand.
        /// </summary>
        public MusicAsset(string musicAssetId, string assetPath, string bundleId, string introAssetPath) : this()
        {
            this.MusicAssetId = musicAssetId;
            this.AssetPath = assetPath;
            this.BundleId = bundleId;
            this.IntroAssetPath = introAssetPath;
        }

        /// <summary>
        /// The index matches Thrift field ID 1 used by Read and Write; changing one without the
        /// others breaks round trips.
        /// </summary>
        [DataMember(Index = 1)]
        public string MusicAssetId { get; set; }

        [DataMember(Index = 10)]
        public string AssetPath { get; set; }

        [DataMember(Index = 11)]
        public string BundleId { get; set; }

        [DataMember(Index = 12)]
        public string IntroAssetPath { get; set; }

        /// <summary>
        /// Reads field headers until the Stop marker and dispatches on field ID; the four flags
        /// record which required fields actually arrived with the expected String type.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            bool isset_musicAssetId = false;
            bool isset_assetPath = false;
            bool isset_bundleId = false;
            bool isset_introAssetPath = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                // The Stop header ends the struct and carries no value, so the loop exits before
                // the switch.
                if (field.Type == TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        // A field with the right ID but the wrong type is skipped rather than
                        // read, and its flag stays false. For example, ID 1 sent as I32 is
                        // consumed and discarded, and Read then throws at the checks below. If the
                        // same ID appears twice, the later value overwrites the earlier one.
                        if (field.Type == TType.String) {
                            MusicAssetId = iprot.ReadString();
                            isset_musicAssetId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.String) {
                            AssetPath = iprot.ReadString();
                            isset_assetPath = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == TType.String) {
                            BundleId = iprot.ReadString();
                            isset_bundleId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == TType.String) {
                            IntroAssetPath = iprot.ReadString();
                            isset_introAssetPath = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs such as 2 or 13 are skipped whole, so data that carries
                    // additional fields still reads.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // The checks run only after ReadStructEnd, so the whole struct is consumed before the
            // exception; properties already read keep their new values.
            if (!isset_musicAssetId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_assetPath)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_bundleId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_introAssetPath)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Writes every field unconditionally in ID order and then the Stop marker that Read looks
        /// for, reusing one TField whose name, type and ID are reset before each field.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("MusicAsset");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "musicAssetId";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(MusicAssetId);
            oprot.WriteFieldEnd();
            field.Name = "assetPath";
            field.Type = TType.String;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(AssetPath);
            oprot.WriteFieldEnd();
            field.Name = "bundleId";
            field.Type = TType.String;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BundleId);
            oprot.WriteFieldEnd();
            field.Name = "introAssetPath";
            field.Type = TType.String;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(IntroAssetPath);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("MusicAsset(");
            // Output starts with the type name and then lists each property; a null string
            // property appends nothing, leaving only its label.
            __sb.Append(", MusicAssetId: ");
            __sb.Append(MusicAssetId);
            __sb.Append(", AssetPath: ");
            __sb.Append(AssetPath);
            __sb.Append(", BundleId: ");
            __sb.Append(BundleId);
            __sb.Append(", IntroAssetPath: ");
            __sb.Append(IntroAssetPath);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
