/*
 * Holds one affinity's config record, reads and writes it with Thrift, and links it to the rest of
 * the loaded config. After loading, Setup resolves the icon asset from Data and pushes colors,
 * display text and icon into AffinityIDExtensions. AddClearAffinity makes sure a Clear affinity,
 * and relationship entries to and from it, exist in Data. The static helpers read
 * ConfigManager.Data to find damage multipliers and build sets of target affinities.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Config
{
	[Serializable]
	public class Affinity : IConfigSetup, IStaticLocalizer, TAbstractBase, TBase
	{
        private string _localizedDisplay;

        /// <summary>
        /// Records whether the optional LocalizedDisplay field was set, so Write and ToString emit
        /// it only then.
        /// </summary>
        public Isset __isset;

        public Affinity()
        {
        }

        public Affinity(AffinityID affinityId, LocalizedString display, string iconAssetId, string baseColorHex, string textColorHex) : this()
        {
            this.AffinityId = affinityId;
            this.Display = display;
            this.IconAssetId = iconAssetId;
            this.BaseColorHex = baseColorHex;
            this.TextColorHex = textColorHex;
        }

        /// <summary>
        /// Display text for the Clear affinity that AddClearAffinity builds, with "Clear" as its
        /// default text.
        /// </summary>
        private static LocalizedString AFFINITY_CLEAR = LocalizedString.Create("AFFINITY_CLEAR", "Clear");
        public static Affinity ClearAffinity { get; private set; }

        /// <summary>
        /// Can be called for several Data instances. The static ClearAffinity is built and
        /// registered in AffinityIDExtensions only on the first call, and each Data then gets that
        /// same instance.
        /// </summary>
        public static void AddClearAffinity(Data data)
        {
            if (Affinity.ClearAffinity == null)
            {
                // The icon id is empty and Setup(Data) is never called on this instance, so its
                // IconAsset stays null and the icon registered for Clear is null.
                Affinity.ClearAffinity = new Affinity(AffinityID.Clear, AFFINITY_CLEAR, string.Empty, "#000000", "#000000");
                AffinityIDExtensions.Setup(Affinity.ClearAffinity);
            }

            // Does nothing to a Data that already defines Clear, so that Data keeps its own Clear
            // entries.
            if (!data.Affinities.ContainsKey(AffinityID.Clear))
            {
                //
                // Generate the clear affinity automatically.
                //
                data.Affinities[AffinityID.Clear] = Affinity.ClearAffinity;
                // Runs before Clear gets its own list, so each existing source list gains exactly
                // one 0.0 entry targeting Clear.
                foreach (var relationship in data.AffinityRelationships)
                {
                    var entry = new AffinityRelationship(relationship.Key, AffinityID.Clear, 0.0);
                    relationship.Value.Add(entry);
                }
                var list = new List<AffinityRelationship>();
                // Clear was added to data.Affinities above, so this list also holds a
                // Clear-to-Clear entry. With Earth, Fire and Water defined, for example, it gets
                // four entries.
                foreach (var entry in data.Affinities.Values)
                {
                    var relationship = new AffinityRelationship(AffinityID.Clear, entry.AffinityId, 0.0);
                    list.Add(relationship);
                }
                data.AffinityRelationships[AffinityID.Clear] = list;
            }
        }

        public Asset IconAsset { get; private set; }

		/// <summary>
		/// Must run before the AffinityIDExtensions getters are used for this id. The icon is
		/// looked up only when IconAssetId is non-empty, so an empty id leaves IconAsset null.
		/// </summary>
		public void Setup(Data data)
		{
            if (!string.IsNullOrEmpty(IconAssetId))
            {
                IconAsset = data.Assets[this.IconAssetId];
            }
            AffinityIDExtensions.Setup(this);
		}

        /// <summary>
        /// Returns the affinity based damage multiplier 
        /// </summary>
        public static float AffinityDamageMultiplierAgainst(AffinityID source, AffinityID target)
        {
            // Scans the source's relationship list in order and returns the first entry whose
            // target matches. For example, (Fire, Water) returns that entry's multiplier, and a
            // pair with no entry returns 1.0.
            var list = ConfigManager.Data.AffinityRelationships[source];
            foreach (var item in list)
            {
                if (item.TargetAffinityId == target)
                {
                    return (float)item.DamageMultiplier;
                }
            }
            return 1.0f;
        }

        /// <summary>
        /// Returns all affinities we want to target except the specified one, or all
        /// if the specific one is clear.
        /// </summary>
        public static HashSet<AffinityID> AffinitySet(AffinityID exclude, AffinityID specific)
        {
            // Neutral, None and _NONE share Clear's value, so passing any of them as specific also
            // means every affinity. For example, exclude Fire with specific Clear gives {Dark,
            // Light, Earth, Water, Health}.
            HashSet<AffinityID> result = new HashSet<AffinityID>();

            if (specific == AffinityID.Clear)
            {
                if (!exclude.Equals(AffinityID.Dark))
                    result.Add(AffinityID.Dark);

                if (!exclude.Equals(AffinityID.Light))
                    result.Add(AffinityID.Light);

                if (!exclude.Equals(AffinityID.Earth))
                    result.Add(AffinityID.Earth);

                if (!exclude.Equals(AffinityID.Fire))
                    result.Add(AffinityID.Fire);

                if (!exclude.Equals(AffinityID.Water))
                    result.Add(AffinityID.Water);

                if (!exclude.Equals(AffinityID.Health))
                    result.Add(AffinityID.Health);
            }
            else
            {
                // A specific affinity is returned alone, even when it equals exclude. Any (-1)
                // gives {Any}.
                result.Add(specific);
            }
    
            return result;
        }

        /// <summary>
        /// Each DataMember Index matches the Thrift field ID used by Read and Write below.
        /// </summary>
        [DataMember(Index = 1)]
        public AffinityID AffinityId { get; set; }

        [DataMember(Index = 10)]
        public string LocalizedDisplay
        {
            get
            {
                return _localizedDisplay;
            }
            set
            {
                // Read also goes through this setter, so a deserialized value is marked as set.
                // Assigning null still sets the flag, but Write and ToString also check for null.
                __isset.localizedDisplay = true;
                this._localizedDisplay = value;
            }
        }

        [DataMember(Index = 11)]
        public LocalizedString Display { get; set; }

        [DataMember(Index = 12)]
        public string IconAssetId { get; set; }

        [DataMember(Index = 40)]
        public string BaseColorHex { get; set; }

        [DataMember(Index = 41)]
        public string TextColorHex { get; set; }

        /// <summary>
        /// Reads fields until TType.Stop. A known ID with an unexpected wire type is skipped like
        /// an unknown ID, and it then counts as missing.
        /// </summary>
        public void Read(TProtocol iprot)
        {
            // Field 10 has no flag here because it is optional. The other five must appear with
            // the right type.
            bool hasAffinityId = false;
            bool hasDisplay = false;
            bool hasIconAssetId = false;
            bool hasBaseColorHex = false;
            bool hasTextColorHex = false;

            iprot.ReadStructBegin();
            while (true)
            {
                TField field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }

                switch (field.ID)
                {
                    case 1:
                        if (field.Type == TType.I32)
                        {
                            AffinityId = (AffinityID)iprot.ReadI32();
                            hasAffinityId = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.String)
                        {
                            LocalizedDisplay = iprot.ReadString();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == TType.Struct)
                        {
                            // A fresh LocalizedString is built for each read, so an earlier
                            // Display on this object is replaced, not merged.
                            Display = new LocalizedString();
                            Display.Read(iprot);
                            hasDisplay = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == TType.String)
                        {
                            IconAssetId = iprot.ReadString();
                            hasIconAssetId = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 40:
                        if (field.Type == TType.String)
                        {
                            BaseColorHex = iprot.ReadString();
                            hasBaseColorHex = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 41:
                        if (field.Type == TType.String)
                        {
                            TextColorHex = iprot.ReadString();
                            hasTextColorHex = true;
                        }
                        else
                        {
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

            // These checks run only after the whole struct has been consumed, so the stream stays
            // positioned past this struct even when an exception is thrown.
            if (!hasAffinityId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!hasDisplay)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!hasIconAssetId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!hasBaseColorHex)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!hasTextColorHex)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        public void Write(TProtocol oprot)
        {
            TStruct structDef = new TStruct("Affinity");
            oprot.WriteStructBegin(structDef);

            // One TField is reused for every field, and only its name, type and ID change before
            // each write.
            TField field = new TField();
            field.Name = "affinityId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)AffinityId);
            oprot.WriteFieldEnd();

            // Only the optional field is guarded. Display and the four other fields are always
            // written, matching the fields that Read requires.
            if (LocalizedDisplay != null && __isset.localizedDisplay)
            {
                field.Name = "localizedDisplay";
                field.Type = TType.String;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(LocalizedDisplay);
                oprot.WriteFieldEnd();
            }

            field.Name = "display";
            field.Type = TType.Struct;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            Display.Write(oprot);
            oprot.WriteFieldEnd();

            field.Name = "iconAssetId";
            field.Type = TType.String;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(IconAssetId);
            oprot.WriteFieldEnd();

            field.Name = "baseColorHex";
            field.Type = TType.String;
            field.ID = 40;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BaseColorHex);
            oprot.WriteFieldEnd();

            field.Name = "textColorHex";
            field.Type = TType.String;
            field.ID = 41;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(TextColorHex);
            oprot.WriteFieldEnd();

            // The stop marker ends Read's loop on the other side.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder("Affinity(");
            builder.Append(", AffinityId: ");
            builder.Append(AffinityId);
            if (LocalizedDisplay != null && __isset.localizedDisplay)
            {
                builder.Append(", LocalizedDisplay: ");
                builder.Append(LocalizedDisplay);
            }
            builder.Append(", Display: ");
            // A null Display prints as "<null>" instead of throwing.
            builder.Append(Display == null ? "<null>" : Display.ToString());
            builder.Append(", IconAssetId: ");
            builder.Append(IconAssetId);
            builder.Append(", BaseColorHex: ");
            builder.Append(BaseColorHex);
            builder.Append(", TextColorHex: ");
            builder.Append(TextColorHex);
            builder.Append(")");
            return builder.ToString();
        }

        [Serializable]
        public struct Isset
        {
            /// <summary>
            /// Set only by the LocalizedDisplay setter.
            /// </summary>
            public bool localizedDisplay;
        }
	}
}
