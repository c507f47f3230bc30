/*
 * Holds the guild configuration values and moves them to and from a Thrift protocol stream. An
 * instance is built either with the full constructor or blank and then filled by Read, which walks
 * the fields of one struct on the protocol and matches them by numeric ID. Write sends the same
 * values back under the same IDs in ascending order and ends with a Stop marker, which is what
 * ends Read's loop. All 31 values are required: Read throws TProtocolException once the struct has
 * ended if any is absent, and Write emits each one with no presence test. The three
 * LocalizedString values are read and written by their own Read and Write. ToString gives a
 * one-line text of every value.
 */
namespace DORTATIA.Config
{
  using System;
  using System.Collections.Generic;
  using Thrift.Protocol;

  /// <summary>
  /// Guild related config items
  /// </summary>
  [System.Serializable]
  public class GuildSettings : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Leaves ints at 0, both enums at their zero value, and all strings, the list and the three
    /// LocalizedString values null. An instance made this way must be filled by Read or by the
    /// setters before Write is called, because Write dereferences the list and the nested structs.
    /// </summary>
    public GuildSettings()
    {
    }

    /// <summary>
    /// Chains to the parameterless constructor, then assigns every property from its parameter with
    /// no validation. The list and the LocalizedString objects are stored by reference, so later
    /// changes the caller makes to those same objects show through this instance. The min and max
    /// lengths are not compared here, so a minimum larger than its maximum is accepted as given.
    /// </summary>
    public GuildSettings(int maxMemberCount, int unlockRank, int createRank, GuildMemberType guildLeaderType, GuildMemberType guildCoLeaderType, int maxDisplayLength, int maxDisplayTagLength, int maxDescriptionLength, int minDisplayLength, int minDisplayTagLength, int minDescriptionLength, int onlineStatusActivityMinutes, int maxChatDisplayHistory, string chatAllowedCharacters, string unknownLocationId, string anyLocationId, string noEmblemId, string defaultFrameAssetId, string noGuildDefaultFrameAssetId, List<GuildMemberType> canSendGuildInvites, string guildWarTrophyCurrencyID, string guildLockedFullPrefab, string guildCreateLockedFullPrefab, string guildLockedBannerPrefab, string guildSearchBannerPrefab, string guildJoinBannerPrefab, string guildInviteBannerPrefab, string guildDetailsInviteSectionPrefab, LocalizedString joinInvitationDefault, LocalizedString joinApplicationDefault, LocalizedString cannotSendGuildInvitesText) : this()
    {
      this.MaxMemberCount = maxMemberCount;
      this.UnlockRank = unlockRank;
      this.CreateRank = createRank;
      this.GuildLeaderType = guildLeaderType;
      this.GuildCoLeaderType = guildCoLeaderType;
      this.MaxDisplayLength = maxDisplayLength;
      this.MaxDisplayTagLength = maxDisplayTagLength;
      this.MaxDescriptionLength = maxDescriptionLength;
      this.MinDisplayLength = minDisplayLength;
      this.MinDisplayTagLength = minDisplayTagLength;
      this.MinDescriptionLength = minDescriptionLength;
      this.OnlineStatusActivityMinutes = onlineStatusActivityMinutes;
      this.MaxChatDisplayHistory = maxChatDisplayHistory;
      this.ChatAllowedCharacters = chatAllowedCharacters;
      this.UnknownLocationId = unknownLocationId;
      this.AnyLocationId = anyLocationId;
      this.NoEmblemId = noEmblemId;
      this.DefaultFrameAssetId = defaultFrameAssetId;
      this.NoGuildDefaultFrameAssetId = noGuildDefaultFrameAssetId;
      this.CanSendGuildInvites = canSendGuildInvites;
      this.GuildWarTrophyCurrencyID = guildWarTrophyCurrencyID;
      this.GuildLockedFullPrefab = guildLockedFullPrefab;
      this.GuildCreateLockedFullPrefab = guildCreateLockedFullPrefab;
      this.GuildLockedBannerPrefab = guildLockedBannerPrefab;
      this.GuildSearchBannerPrefab = guildSearchBannerPrefab;
      this.GuildJoinBannerPrefab = guildJoinBannerPrefab;
      this.GuildInviteBannerPrefab = guildInviteBannerPrefab;
      this.GuildDetailsInviteSectionPrefab = guildDetailsInviteSectionPrefab;
      this.JoinInvitationDefault = joinInvitationDefault;
      this.JoinApplicationDefault = joinApplicationDefault;
      this.CannotSendGuildInvitesText = cannotSendGuildInvitesText;
    }

    /// <summary>
    /// The Index on each DataMember attribute equals the Thrift field ID that Read and Write use
    /// for the property, for example 10 here and case 10 in Read. The IDs are sparse (10, 12, 16,
    /// 17 and so on) but unique, and a change to one must be made in the attribute, in Read's
    /// switch and in Write together.
    /// </summary>
    [DataMember(Index = 10)]
    public int MaxMemberCount
    {
      get;
      set;
    }

    [DataMember(Index = 12)]
    public int UnlockRank
    {
      get;
      set;
    }

    [DataMember(Index = 16)]
    public int CreateRank
    {
      get;
      set;
    }

    /// <summary>
    /// Sent on the wire as a plain I32. Read casts the integer straight to GuildMemberType, and C#
    /// accepts any int in an enum, so a number with no named member is stored as it is.
    /// </summary>
    [DataMember(Index = 17)]
    public GuildMemberType GuildLeaderType
    {
      get;
      set;
    }

    [DataMember(Index = 18)]
    public GuildMemberType GuildCoLeaderType
    {
      get;
      set;
    }

    [DataMember(Index = 20)]
    public int MaxDisplayLength
    {
      get;
      set;
    }

    [DataMember(Index = 21)]
    public int MaxDisplayTagLength
    {
      get;
      set;
    }

    [DataMember(Index = 22)]
    public int MaxDescriptionLength
    {
      get;
      set;
    }

    /// <summary>
    /// Paired with MaxDisplayLength (ID 20), as MinDisplayTagLength and MinDescriptionLength pair
    /// with IDs 21 and 22. Nothing in this class checks that a minimum stays at or below its
    /// maximum.
    /// </summary>
    [DataMember(Index = 23)]
    public int MinDisplayLength
    {
      get;
      set;
    }

    [DataMember(Index = 24)]
    public int MinDisplayTagLength
    {
      get;
      set;
    }

    [DataMember(Index = 25)]
    public int MinDescriptionLength
    {
      get;
      set;
    }

    [DataMember(Index = 30)]
    public int OnlineStatusActivityMinutes
    {
      get;
      set;
    }

    [DataMember(Index = 31)]
    public int MaxChatDisplayHistory
    {
      get;
      set;
    }

    /// <summary>
    /// The only string among the chat and length settings. Read stores it exactly as the protocol
    /// returns it, with no trimming or check.
    /// </summary>
    [DataMember(Index = 32)]
    public string ChatAllowedCharacters
    {
      get;
      set;
    }

    /// <summary>
    /// Plain string identifiers, as are the other ID and prefab strings below. This class stores
    /// and sends them unchanged and does not test them for null or empty.
    /// </summary>
    [DataMember(Index = 40)]
    public string UnknownLocationId
    {
      get;
      set;
    }

    [DataMember(Index = 41)]
    public string AnyLocationId
    {
      get;
      set;
    }

    [DataMember(Index = 42)]
    public string NoEmblemId
    {
      get;
      set;
    }

    [DataMember(Index = 43)]
    public string DefaultFrameAssetId
    {
      get;
      set;
    }

    [DataMember(Index = 44)]
    public string NoGuildDefaultFrameAssetId
    {
      get;
      set;
    }

    /// <summary>
    /// The only collection field. On the wire it is a Thrift list of I32 values, each cast to
    /// GuildMemberType on read and back to int on write.
    /// </summary>
    [DataMember(Index = 63)]
    public List<GuildMemberType> CanSendGuildInvites
    {
      get;
      set;
    }

    [DataMember(Index = 72)]
    public string GuildWarTrophyCurrencyID
    {
      get;
      set;
    }

    [DataMember(Index = 80)]
    public string GuildLockedFullPrefab
    {
      get;
      set;
    }

    [DataMember(Index = 81)]
    public string GuildCreateLockedFullPrefab
    {
      get;
      set;
    }

    [DataMember(Index = 82)]
    public string GuildLockedBannerPrefab
    {
      get;
      set;
    }

    [DataMember(Index = 83)]
    public string GuildSearchBannerPrefab
    {
      get;
      set;
    }

    [DataMember(Index = 84)]
    public string GuildJoinBannerPrefab
    {
      get;
      set;
    }

    [DataMember(Index = 85)]
    public string GuildInviteBannerPrefab
    {
      get;
      set;
    }

    [DataMember(Index = 86)]
    public string GuildDetailsInviteSectionPrefab
    {
      get;
      set;
    }

    /// <summary>
    /// One of three nested structs (IDs 90, 91 and 94). Each is read and written by its own Read
    /// and Write, and Write needs it to be non-null.
    /// </summary>
    [DataMember(Index = 90)]
    public LocalizedString JoinInvitationDefault
    {
      get;
      set;
    }

    [DataMember(Index = 91)]
    public LocalizedString JoinApplicationDefault
    {
      get;
      set;
    }

    [DataMember(Index = 94)]
    public LocalizedString CannotSendGuildInvitesText
    {
      get;
      set;
    }

    /// <summary>
    /// Fills this instance from the next struct on iprot. It loops over field headers until the
    /// Stop marker and dispatches on field ID. A value is stored only when the wire type matches
    /// the expected one. Any other field, or a known ID arriving with the wrong type, is skipped
    /// whole so the stream stays aligned. After the struct ends, it throws unless every required
    /// field was seen.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot)
    {
      // One flag per required field. A flag turns true only when its value was actually read with
      // the right wire type, so a field that arrived with the wrong type counts as missing.
      bool isset_MaxMemberCount = false;
      bool isset_UnlockRank = false;
      bool isset_CreateRank = false;
      bool isset_GuildLeaderType = false;
      bool isset_GuildCoLeaderType = false;
      bool isset_MaxDisplayLength = false;
      bool isset_MaxDisplayTagLength = false;
      bool isset_MaxDescriptionLength = false;
      bool isset_MinDisplayLength = false;
      bool isset_MinDisplayTagLength = false;
      bool isset_MinDescriptionLength = false;
      bool isset_OnlineStatusActivityMinutes = false;
      bool isset_MaxChatDisplayHistory = false;
      bool isset_ChatAllowedCharacters = false;
      bool isset_UnknownLocationId = false;
      bool isset_AnyLocationId = false;
      bool isset_NoEmblemId = false;
      bool isset_DefaultFrameAssetId = false;
      bool isset_NoGuildDefaultFrameAssetId = false;
      bool isset_CanSendGuildInvites = false;
      bool isset_GuildWarTrophyCurrencyID = false;
      bool isset_GuildLockedFullPrefab = false;
      bool isset_GuildCreateLockedFullPrefab = false;
      bool isset_GuildLockedBannerPrefab = false;
      bool isset_GuildSearchBannerPrefab = false;
      bool isset_GuildJoinBannerPrefab = false;
      bool isset_GuildInviteBannerPrefab = false;
      bool isset_GuildDetailsInviteSectionPrefab = false;
      bool isset_JoinInvitationDefault = false;
      bool isset_JoinApplicationDefault = false;
      bool isset_CannotSendGuildInvitesText = false;
      // Reused for every field header. Only its ID and Type are consulted, never its Name, so the
      // field names a writer sends have no effect here.
      TField field;

      // Must be paired with the ReadStructEnd after the loop. Protocols that track nesting depend
      // on the begin and end calls balancing.
      iprot.ReadStructBegin();

      // The loop has no field count. It ends only when ReadFieldBegin returns a header of type
      // Stop, which Write produces through WriteFieldStop.
      while (true)
      {
        field = iprot.ReadFieldBegin();

        if (field.Type == TType.Stop)
        {
          break;
        }

        // Matching is on the numeric ID alone. If the same ID appears twice, the later value
        // overwrites the earlier one and the flag stays true.
        switch (field.ID)
        {
          case 10:
            // Type guard. For example, if ID 10 arrives as a string, Skip consumes the string,
            // MaxMemberCount keeps its previous value and the flag stays false. The final check
            // then throws unless a correctly typed ID 10 follows later in the same struct.
            if (field.Type == TType.I32)
            {
              this.MaxMemberCount = iprot.ReadI32();
              isset_MaxMemberCount = true;
            }
            else
            {
              // Skip reads and discards one value of the given type, including whole nested
              // structs or lists, so the next ReadFieldBegin starts at the following field header.
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 12:
            if (field.Type == TType.I32)
            {
              this.UnlockRank = iprot.ReadI32();
              isset_UnlockRank = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 16:
            if (field.Type == TType.I32)
            {
              this.CreateRank = iprot.ReadI32();
              isset_CreateRank = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 17:
            if (field.Type == TType.I32)
            {
              // The int is cast directly. If 99 is on the wire, (GuildMemberType)99 is stored even
              // when no member has that value, and later code reading GuildLeaderType receives it
              // unchanged.
              this.GuildLeaderType = (GuildMemberType)iprot.ReadI32();
              isset_GuildLeaderType = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 18:
            if (field.Type == TType.I32)
            {
              this.GuildCoLeaderType = (GuildMemberType)iprot.ReadI32();
              isset_GuildCoLeaderType = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 20:
            if (field.Type == TType.I32)
            {
              this.MaxDisplayLength = iprot.ReadI32();
              isset_MaxDisplayLength = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 21:
            if (field.Type == TType.I32)
            {
              this.MaxDisplayTagLength = iprot.ReadI32();
              isset_MaxDisplayTagLength = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 22:
            if (field.Type == TType.I32)
            {
              this.MaxDescriptionLength = iprot.ReadI32();
              isset_MaxDescriptionLength = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 23:
            if (field.Type == TType.I32)
            {
              this.MinDisplayLength = iprot.ReadI32();
              isset_MinDisplayLength = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 24:
            if (field.Type == TType.I32)
            {
              this.MinDisplayTagLength = iprot.ReadI32();
              isset_MinDisplayTagLength = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 25:
            if (field.Type == TType.I32)
            {
              this.MinDescriptionLength = iprot.ReadI32();
              isset_MinDescriptionLength = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 30:
            if (field.Type == TType.I32)
            {
              this.OnlineStatusActivityMinutes = iprot.ReadI32();
              isset_OnlineStatusActivityMinutes = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 31:
            if (field.Type == TType.I32)
            {
              this.MaxChatDisplayHistory = iprot.ReadI32();
              isset_MaxChatDisplayHistory = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 32:
            if (field.Type == TType.String)
            {
              // String values are stored as returned by the protocol. Nothing here compares their
              // length with the Min and Max settings read above.
              this.ChatAllowedCharacters = iprot.ReadString();
              isset_ChatAllowedCharacters = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 40:
            if (field.Type == TType.String)
            {
              this.UnknownLocationId = iprot.ReadString();
              isset_UnknownLocationId = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 41:
            if (field.Type == TType.String)
            {
              this.AnyLocationId = iprot.ReadString();
              isset_AnyLocationId = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 42:
            if (field.Type == TType.String)
            {
              this.NoEmblemId = iprot.ReadString();
              isset_NoEmblemId = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 43:
            if (field.Type == TType.String)
            {
              this.DefaultFrameAssetId = iprot.ReadString();
              isset_DefaultFrameAssetId = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 44:
            if (field.Type == TType.String)
            {
              this.NoGuildDefaultFrameAssetId = iprot.ReadString();
              isset_NoGuildDefaultFrameAssetId = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 63:
            if (field.Type == TType.List)
            {
              {
                // A new list is built each time ID 63 is read, so a repeated ID 63 replaces the
                // earlier list instead of adding to it.
                this.CanSendGuildInvites = new List<GuildMemberType>();
                // ReadListBegin returns the element type and count. The element type is not
                // checked here, and the loop reads exactly Count I32 values. With Count 2 and
                // values 1 and 3, the list ends as [(GuildMemberType)1, (GuildMemberType)3].
                TList _list27 = iprot.ReadListBegin();
                for (int _i28 = 0; _i28 < _list27.Count; ++_i28)
                {
                  GuildMemberType _elem29;
                  _elem29 = (GuildMemberType)iprot.ReadI32();
                  this.CanSendGuildInvites.Add(_elem29);
                }
                // Closes the list before the flag is set. A list with Count 0 ends empty but still
                // counts as present, so an empty list passes the required-field check.
                iprot.ReadListEnd();
              }
              isset_CanSendGuildInvites = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 72:
            if (field.Type == TType.String)
            {
              this.GuildWarTrophyCurrencyID = iprot.ReadString();
              isset_GuildWarTrophyCurrencyID = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 80:
            if (field.Type == TType.String)
            {
              this.GuildLockedFullPrefab = iprot.ReadString();
              isset_GuildLockedFullPrefab = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 81:
            if (field.Type == TType.String)
            {
              this.GuildCreateLockedFullPrefab = iprot.ReadString();
              isset_GuildCreateLockedFullPrefab = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 82:
            if (field.Type == TType.String)
            {
              this.GuildLockedBannerPrefab = iprot.ReadString();
              isset_GuildLockedBannerPrefab = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 83:
            if (field.Type == TType.String)
            {
              this.GuildSearchBannerPrefab = iprot.ReadString();
              isset_GuildSearchBannerPrefab = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 84:
            if (field.Type == TType.String)
            {
              this.GuildJoinBannerPrefab = iprot.ReadString();
              isset_GuildJoinBannerPrefab = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 85:
            if (field.Type == TType.String)
            {
              this.GuildInviteBannerPrefab = iprot.ReadString();
              isset_GuildInviteBannerPrefab = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 86:
            if (field.Type == TType.String)
            {
              this.GuildDetailsInviteSectionPrefab = iprot.ReadString();
              isset_GuildDetailsInviteSectionPrefab = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 90:
            if (field.Type == TType.Struct)
            {
              // A new LocalizedString is created and fills itself from the same protocol, reading
              // the nested struct up to its own end. The outer loop then resumes at this struct's
              // next field header. If the nested Read throws, this property is left holding the
              // partly filled object.
              this.JoinInvitationDefault = new global::DORTATIA.Config.LocalizedString();
              this.JoinInvitationDefault.Read(iprot);
              isset_JoinInvitationDefault = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 91:
            if (field.Type == TType.Struct)
            {
              this.JoinApplicationDefault = new global::DORTATIA.Config.LocalizedString();
              this.JoinApplicationDefault.Read(iprot);
              isset_JoinApplicationDefault = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          case 94:
            if (field.Type == TType.Struct)
            {
              this.CannotSendGuildInvitesText = new global::DORTATIA.Config.LocalizedString();
              this.CannotSendGuildInvitesText.Read(iprot);
              isset_CannotSendGuildInvitesText = true;
            }
            else
            {
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;

          // Unknown IDs are skipped, so data carrying fields this class does not define still
          // reads. Those values are dropped, and Write will not reproduce them.
          default:
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }

        // Called for every header, including skipped and unknown fields, keeping the field begin
        // and end calls balanced.
        iprot.ReadFieldEnd();
      }

      // The struct is closed before any required-field check. Even when Read then throws, the
      // whole struct has already been consumed from the stream, and the reader sits after it.
      iprot.ReadStructEnd();

      // Required-field checks run in declaration order. Each throws the same INVALID_DATA error,
      // which does not say which field was missing. Properties assigned in the loop keep their new
      // values when this throws, so a failed Read leaves the instance partly updated.
      if (!isset_MaxMemberCount)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_UnlockRank)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_CreateRank)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_GuildLeaderType)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_GuildCoLeaderType)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_MaxDisplayLength)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_MaxDisplayTagLength)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_MaxDescriptionLength)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_MinDisplayLength)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_MinDisplayTagLength)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_MinDescriptionLength)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_OnlineStatusActivityMinutes)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_MaxChatDisplayHistory)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_ChatAllowedCharacters)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_UnknownLocationId)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_AnyLocationId)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_NoEmblemId)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_DefaultFrameAssetId)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_NoGuildDefaultFrameAssetId)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      // An empty list satisfies this check; only a missing or wrongly typed ID 63 fails it.
      if (!isset_CanSendGuildInvites)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_GuildWarTrophyCurrencyID)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_GuildLockedFullPrefab)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_GuildCreateLockedFullPrefab)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_GuildLockedBannerPrefab)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_GuildSearchBannerPrefab)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_GuildJoinBannerPrefab)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_GuildInviteBannerPrefab)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_GuildDetailsInviteSectionPrefab)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_JoinInvitationDefault)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_JoinApplicationDefault)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      // The last check. When it passes, every one of the 31 properties was set from this struct.
      if (!isset_CannotSendGuildInvitesText)
      {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    /// <summary>
    /// Writes every property as a field in ascending ID order, using the IDs and wire types that
    /// Read's switch expects, then a Stop marker and the struct end. No field is optional and none
    /// is skipped for a default or null value.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot)
    {
      // The struct name is given to WriteStructBegin only. Read ignores names, so it matters only
      // to protocols that record it.
      TStruct struc = new TStruct("GuildSettings");
      oprot.WriteStructBegin(struc);
      // One TField is reused. Name, Type and ID are overwritten before each WriteFieldBegin, so a
      // field added here must set all three, or it would go out with the previous field's
      // settings.
      TField field = new TField();
      field.Name = "maxMemberCount";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.MaxMemberCount);
      oprot.WriteFieldEnd();
      field.Name = "unlockRank";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.UnlockRank);
      oprot.WriteFieldEnd();
      field.Name = "createRank";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.CreateRank);
      oprot.WriteFieldEnd();
      field.Name = "guildLeaderType";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      // Enums go out as their underlying int, the reverse of the cast in Read, so an undefined
      // value such as 99 is written back as 99.
      oprot.WriteI32((int)this.GuildLeaderType);
      oprot.WriteFieldEnd();
      field.Name = "guildCoLeaderType";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)this.GuildCoLeaderType);
      oprot.WriteFieldEnd();
      field.Name = "maxDisplayLength";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.MaxDisplayLength);
      oprot.WriteFieldEnd();
      field.Name = "maxDisplayTagLength";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.MaxDisplayTagLength);
      oprot.WriteFieldEnd();
      field.Name = "maxDescriptionLength";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.MaxDescriptionLength);
      oprot.WriteFieldEnd();
      field.Name = "minDisplayLength";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.MinDisplayLength);
      oprot.WriteFieldEnd();
      field.Name = "minDisplayTagLength";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.MinDisplayTagLength);
      oprot.WriteFieldEnd();
      field.Name = "minDescriptionLength";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.MinDescriptionLength);
      oprot.WriteFieldEnd();
      field.Name = "onlineStatusActivityMinutes";
      field.Type = TType.I32;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.OnlineStatusActivityMinutes);
      oprot.WriteFieldEnd();
      field.Name = "maxChatDisplayHistory";
      field.Type = TType.I32;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.MaxChatDisplayHistory);
      oprot.WriteFieldEnd();
      field.Name = "chatAllowedCharacters";
      field.Type = TType.String;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.ChatAllowedCharacters);
      oprot.WriteFieldEnd();
      field.Name = "unknownLocationId";
      field.Type = TType.String;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.UnknownLocationId);
      oprot.WriteFieldEnd();
      field.Name = "anyLocationId";
      field.Type = TType.String;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.AnyLocationId);
      oprot.WriteFieldEnd();
      field.Name = "noEmblemId";
      field.Type = TType.String;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.NoEmblemId);
      oprot.WriteFieldEnd();
      field.Name = "defaultFrameAssetId";
      field.Type = TType.String;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.DefaultFrameAssetId);
      oprot.WriteFieldEnd();
      field.Name = "noGuildDefaultFrameAssetId";
      field.Type = TType.String;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.NoGuildDefaultFrameAssetId);
      oprot.WriteFieldEnd();
      field.Name = "canSendGuildInvites";
      field.Type = TType.List;
      field.ID = 63;
      oprot.WriteFieldBegin(field);
      {
        // The list header records element type I32 and the list's Count, and each member is then
        // written as its int. Count is read from the list itself, so a null CanSendGuildInvites
        // throws NullReferenceException here after the field header has already been written.
        oprot.WriteListBegin(new TList(TType.I32, this.CanSendGuildInvites.Count));
        foreach (GuildMemberType _iter30 in this.CanSendGuildInvites)
        {
          oprot.WriteI32((int)_iter30);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "guildWarTrophyCurrencyID";
      field.Type = TType.String;
      field.ID = 72;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.GuildWarTrophyCurrencyID);
      oprot.WriteFieldEnd();
      field.Name = "guildLockedFullPrefab";
      field.Type = TType.String;
      field.ID = 80;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.GuildLockedFullPrefab);
      oprot.WriteFieldEnd();
      field.Name = "guildCreateLockedFullPrefab";
      field.Type = TType.String;
      field.ID = 81;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.GuildCreateLockedFullPrefab);
      oprot.WriteFieldEnd();
      field.Name = "guildLockedBannerPrefab";
      field.Type = TType.String;
      field.ID = 82;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.GuildLockedBannerPrefab);
      oprot.WriteFieldEnd();
      field.Name = "guildSearchBannerPrefab";
      field.Type = TType.String;
      field.ID = 83;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.GuildSearchBannerPrefab);
      oprot.WriteFieldEnd();
      field.Name = "guildJoinBannerPrefab";
      field.Type = TType.String;
      field.ID = 84;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.GuildJoinBannerPrefab);
      oprot.WriteFieldEnd();
      field.Name = "guildInviteBannerPrefab";
      field.Type = TType.String;
      field.ID = 85;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.GuildInviteBannerPrefab);
      oprot.WriteFieldEnd();
      field.Name = "guildDetailsInviteSectionPrefab";
      field.Type = TType.String;
      field.ID = 86;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.GuildDetailsInviteSectionPrefab);
      oprot.WriteFieldEnd();
      field.Name = "joinInvitationDefault";
      field.Type = TType.Struct;
      field.ID = 90;
      oprot.WriteFieldBegin(field);
      // The nested struct writes its own begin, fields, stop and end between this field's begin
      // and end. A null JoinInvitationDefault throws NullReferenceException here, and the same
      // holds for the two LocalizedString fields below.
      this.JoinInvitationDefault.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "joinApplicationDefault";
      field.Type = TType.Struct;
      field.ID = 91;
      oprot.WriteFieldBegin(field);
      this.JoinApplicationDefault.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "cannotSendGuildInvitesText";
      field.Type = TType.Struct;
      field.ID = 94;
      oprot.WriteFieldBegin(field);
      this.CannotSendGuildInvitesText.Write(oprot);
      oprot.WriteFieldEnd();
      // Emits the marker that ends Read's field loop. Without it, a reader would take whatever
      // bytes follow as more field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a single-line text of every property in ID order. Ints, enums and strings are
    /// appended directly. Enums appear by member name when one is defined and as a number
    /// otherwise, and a null string appends nothing.
    /// </summary>
    public override string ToString()
    {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GuildSettings(");
      __sb.Append(", MaxMemberCount: ");
      __sb.Append(this.MaxMemberCount);
      __sb.Append(", UnlockRank: ");
      __sb.Append(this.UnlockRank);
      __sb.Append(", CreateRank: ");
      __sb.Append(this.CreateRank);
      __sb.Append(", GuildLeaderType: ");
      __sb.Append(this.GuildLeaderType);
      __sb.Append(", GuildCoLeaderType: ");
      __sb.Append(this.GuildCoLeaderType);
      __sb.Append(", MaxDisplayLength: ");
      __sb.Append(this.MaxDisplayLength);
      __sb.Append(", MaxDisplayTagLength: ");
      __sb.Append(this.MaxDisplayTagLength);
      __sb.Append(", MaxDescriptionLength: ");
      __sb.Append(this.MaxDescriptionLength);
      __sb.Append(", MinDisplayLength: ");
      __sb.Append(this.MinDisplayLength);
      __sb.Append(", MinDisplayTagLength: ");
      __sb.Append(this.MinDisplayTagLength);
      __sb.Append(", MinDescriptionLength: ");
      __sb.Append(this.MinDescriptionLength);
      __sb.Append(", OnlineStatusActivityMinutes: ");
      __sb.Append(this.OnlineStatusActivityMinutes);
      __sb.Append(", MaxChatDisplayHistory: ");
      __sb.Append(this.MaxChatDisplayHistory);
      __sb.Append(", ChatAllowedCharacters: ");
      __sb.Append(this.ChatAllowedCharacters);
      __sb.Append(", UnknownLocationId: ");
      __sb.Append(this.UnknownLocationId);
      __sb.Append(", AnyLocationId: ");
      __sb.Append(this.AnyLocationId);
      __sb.Append(", NoEmblemId: ");
      __sb.Append(this.NoEmblemId);
      __sb.Append(", DefaultFrameAssetId: ");
      __sb.Append(this.DefaultFrameAssetId);
      __sb.Append(", NoGuildDefaultFrameAssetId: ");
      __sb.Append(this.NoGuildDefaultFrameAssetId);
      __sb.Append(", CanSendGuildInvites: ");
      // The list goes through object.ToString, which for List<T> gives the type name rather than
      // the member values.
      __sb.Append(this.CanSendGuildInvites);
      __sb.Append(", GuildWarTrophyCurrencyID: ");
      __sb.Append(this.GuildWarTrophyCurrencyID);
      __sb.Append(", GuildLockedFullPrefab: ");
      __sb.Append(this.GuildLockedFullPrefab);
      __sb.Append(", GuildCreateLockedFullPrefab: ");
      __sb.Append(this.GuildCreateLockedFullPrefab);
      __sb.Append(", GuildLockedBannerPrefab: ");
      __sb.Append(this.GuildLockedBannerPrefab);
      __sb.Append(", GuildSearchBannerPrefab: ");
      __sb.Append(this.GuildSearchBannerPrefab);
      __sb.Append(", GuildJoinBannerPrefab: ");
      __sb.Append(this.GuildJoinBannerPrefab);
      __sb.Append(", GuildInviteBannerPrefab: ");
      __sb.Append(this.GuildInviteBannerPrefab);
      __sb.Append(", GuildDetailsInviteSectionPrefab: ");
      __sb.Append(this.GuildDetailsInviteSectionPrefab);
      __sb.Append(", JoinInvitationDefault: ");
      // The nested structs are null-checked and shown as <null> when absent, so ToString also
      // works on a blank instance from the parameterless constructor.
      __sb.Append(this.JoinInvitationDefault== null ? "<null>" : this.JoinInvitationDefault.ToString());
      __sb.Append(", JoinApplicationDefault: ");
      __sb.Append(this.JoinApplicationDefault== null ? "<null>" : this.JoinApplicationDefault.ToString());
      __sb.Append(", CannotSendGuildInvitesText: ");
      __sb.Append(this.CannotSendGuildInvitesText== null ? "<null>" : this.CannotSendGuildInvitesText.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
