/*
 * Holds the tutorial override settings and converts them to and from a Thrift protocol stream.
 * Every one of the 24 fields is required. Read accepts fields in any order and skips unknown or
 * mistyped fields, then throws INVALID_DATA if any expected field never arrived. Write emits all
 * fields in ascending ID order, so Battle4Mission (ID 22) follows the offer-ID list (ID 21) rather
 * than the other battle missions. The three lists are rebuilt from scratch on each read, and Write
 * needs them non-null because it reads their Count.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Tutorial Overrides
  /// </summary>
  [Serializable]
  public class TutorialOverrides : TAbstractBase, TBase
  {

    /// <summary>
    /// Leaves every property at its default: null strings and lists, and zero numbers. Such an
    /// instance cannot be written until the three lists are assigned, since Write reads their
    /// Count.
    /// </summary>
    public TutorialOverrides() {
    }

    /// <summary>
    /// Assigns each argument to the matching property. The lists are stored by reference, so later
    /// changes to a list passed in show up in this object and in what Write emits.
    /// </summary>
    public TutorialOverrides(string battle1Mission, string battle2Mission, string battle3Mission, string battle4Mission, string nameMission, string notificationMission, string ratingMission, string addFriendMission, string ratingHintId, string notificationHintId, string heroDetailsMission, string xpCard, List<string> tutorialGachaOfferIds, double tutorialBoardHintTime, List<double> tutorialBoardExtraTimes, List<GemType> tutorialBoardBonusShuffleGems, int tutorialBoardMinMovesForNewBoard, int tutorialLeaderSelectRarity, string notificationPromptId, string notificationReturningPlayerPromptId, string linkAccountMission, string linkAccountHintId, string linkGooglePlayPromptId, string guildMission) : this() {
      this.Battle1Mission = battle1Mission;

      this.Battle2Mission = battle2Mission;

      this.Battle3Mission = battle3Mission;

      this.Battle4Mission = battle4Mission;

      this.NameMission = nameMission;

      this.NotificationMission = notificationMission;

      this.RatingMission = ratingMission;

      this.AddFriendMission = addFriendMission;

      this.RatingHintId = ratingHintId;

      this.NotificationHintId = notificationHintId;

      this.HeroDetailsMission = heroDetailsMission;

      this.XpCard = xpCard;

      this.TutorialGachaOfferIds = tutorialGachaOfferIds;

      this.TutorialBoardHintTime = tutorialBoardHintTime;

      this.TutorialBoardExtraTimes = tutorialBoardExtraTimes;

      this.TutorialBoardBonusShuffleGems = tutorialBoardBonusShuffleGems;

      this.TutorialBoardMinMovesForNewBoard = tutorialBoardMinMovesForNewBoard;

      this.TutorialLeaderSelectRarity = tutorialLeaderSelectRarity;

      this.NotificationPromptId = notificationPromptId;

      this.NotificationReturningPlayerPromptId = notificationReturningPlayerPromptId;

      this.LinkAccountMission = linkAccountMission;

      this.LinkAccountHintId = linkAccountHintId;

      this.LinkGooglePlayPromptId = linkGooglePlayPromptId;

      this.GuildMission = guildMission;
    }

    /// <summary>
    /// The Index values on these attributes equal the field IDs used in Read and Write. The IDs are
    /// not contiguous: Battle4Mission is 22, and the board, leader, link-account and guild settings
    /// start at 50, 60, 70 and 80.
    /// </summary>
    [DataMember(Index = 10)]
    public string Battle1Mission { get; set; }

    [DataMember(Index = 11)]
    public string Battle2Mission { get; set; }

    [DataMember(Index = 12)]
    public string Battle3Mission { get; set; }

    [DataMember(Index = 22)]
    public string Battle4Mission { get; set; }

    [DataMember(Index = 13)]
    public string NameMission { get; set; }

    [DataMember(Index = 14)]
    public string NotificationMission { get; set; }

    [DataMember(Index = 15)]
    public string RatingMission { get; set; }

    [DataMember(Index = 16)]
    public string AddFriendMission { get; set; }

    [DataMember(Index = 17)]
    public string RatingHintId { get; set; }

    [DataMember(Index = 18)]
    public string NotificationHintId { get; set; }

    [DataMember(Index = 19)]
    public string HeroDetailsMission { get; set; }

    [DataMember(Index = 20)]
    public string XpCard { get; set; }

    /// <summary>
    /// Travels as a Thrift list of strings. Read always replaces the whole list, and Write requires
    /// it to be non-null.
    /// </summary>
    [DataMember(Index = 21)]
    public List<string> TutorialGachaOfferIds { get; set; }

    /// <summary>
    /// Sent with the Double wire type. A value arriving with any other type is skipped, which
    /// leaves the field unset and makes Read throw.
    /// </summary>
    [DataMember(Index = 50)]
    public double TutorialBoardHintTime { get; set; }

    /// <summary>
    /// Each element travels as a Thrift double. An empty list is valid and round-trips as a list
    /// with Count 0.
    /// </summary>
    [DataMember(Index = 51)]
    public List<double> TutorialBoardExtraTimes { get; set; }

    /// <summary>
    /// Each GemType travels as its underlying 32-bit integer, in both Read and Write.
    /// </summary>
    [DataMember(Index = 52)]
    public List<GemType> TutorialBoardBonusShuffleGems { get; set; }

    /// <summary>
    /// Sent with the I32 wire type. Because it is a value type, a missing field would otherwise be
    /// indistinguishable from a transmitted 0, which is why Read tracks it with a local flag.
    /// </summary>
    [DataMember(Index = 53)]
    public int TutorialBoardMinMovesForNewBoard { get; set; }

    [DataMember(Index = 60)]
    public int TutorialLeaderSelectRarity { get; set; }

    [DataMember(Index = 61)]
    public string NotificationPromptId { get; set; }

    [DataMember(Index = 62)]
    public string NotificationReturningPlayerPromptId { get; set; }

    [DataMember(Index = 70)]
    public string LinkAccountMission { get; set; }

    [DataMember(Index = 71)]
    public string LinkAccountHintId { get; set; }

    [DataMember(Index = 72)]
    public string LinkGooglePlayPromptId { get; set; }

    [DataMember(Index = 80)]
    public string GuildMission { get; set; }

    /// <summary>
    /// Consumes one struct. It loops over fields until Stop, dispatches on field ID, and records
    /// each required field it accepted in a local flag. A repeated ID overwrites the earlier value.
    /// A type mismatch is skipped silently in the loop and only surfaces afterwards, as the
    /// missing-field exception.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // There is one flag per property. For the numeric fields the flags are the only way to tell
      // an absent field from a sent 0 or 0.0, since the property would read the same either way.
      bool isset_battle1Mission = false;
      bool isset_battle2Mission = false;
      bool isset_battle3Mission = false;
      bool isset_battle4Mission = false;
      bool isset_nameMission = false;
      bool isset_notificationMission = false;
      bool isset_ratingMission = false;
      bool isset_addFriendMission = false;
      bool isset_ratingHintId = false;
      bool isset_notificationHintId = false;
      bool isset_heroDetailsMission = false;
      bool isset_xpCard = false;
      bool isset_tutorialGachaOfferIds = false;
      bool isset_tutorialBoardHintTime = false;
      bool isset_tutorialBoardExtraTimes = false;
      bool isset_tutorialBoardBonusShuffleGems = false;
      bool isset_tutorialBoardMinMovesForNewBoard = false;
      bool isset_tutorialLeaderSelectRarity = false;
      bool isset_notificationPromptId = false;
      bool isset_notificationReturningPlayerPromptId = false;
      bool isset_linkAccountMission = false;
      bool isset_linkAccountHintId = false;
      bool isset_linkGooglePlayPromptId = false;
      bool isset_guildMission = false;
      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration reads one field header. The Stop type ends the struct, and its ID is not
        // examined.
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 10:
            if (field.Type == TType.String) {
              Battle1Mission = iprot.ReadString();
              isset_battle1Mission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Battle2Mission = iprot.ReadString();
              isset_battle2Mission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Battle3Mission = iprot.ReadString();
              isset_battle3Mission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // ID 22 is handled among the battle missions. Cases are matched by value, so their
          // textual order has no effect on reading.
          case 22:
            if (field.Type == TType.String) {
              Battle4Mission = iprot.ReadString();
              isset_battle4Mission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              NameMission = iprot.ReadString();
              isset_nameMission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              NotificationMission = iprot.ReadString();
              isset_notificationMission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              RatingMission = iprot.ReadString();
              isset_ratingMission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.String) {
              AddFriendMission = iprot.ReadString();
              isset_addFriendMission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.String) {
              RatingHintId = iprot.ReadString();
              isset_ratingHintId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.String) {
              NotificationHintId = iprot.ReadString();
              isset_notificationHintId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.String) {
              HeroDetailsMission = iprot.ReadString();
              isset_heroDetailsMission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              XpCard = iprot.ReadString();
              isset_xpCard = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            // Reads exactly the element count announced by the list header, each element as a
            // string. For example, a header with Count 3 consumes three strings, and Count 0
            // yields an empty, non-null list.
            if (field.Type == TType.List) {
              {
                // A new list replaces any previous one, so if field 21 appears twice, only the
                // last list's contents remain.
                TutorialGachaOfferIds = new List<string>();
                TList _list114 = iprot.ReadListBegin();
                for( int _i115 = 0; _i115 < _list114.Count; ++_i115)
                {
                  string _elem116 = null;
                  _elem116 = iprot.ReadString();
                  TutorialGachaOfferIds.Add(_elem116);
                }
                iprot.ReadListEnd();
              }
              // The flag is set only after the whole list, including ReadListEnd, has been
              // consumed.
              isset_tutorialGachaOfferIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.Double) {
              TutorialBoardHintTime = iprot.ReadDouble();
              isset_tutorialBoardHintTime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.List) {
              {
                // Like the offer-ID list, this is rebuilt on every read. A header with Count 2
                // reads two doubles, in order, into a new list.
                TutorialBoardExtraTimes = new List<double>();
                TList _list117 = iprot.ReadListBegin();
                for( int _i118 = 0; _i118 < _list117.Count; ++_i118)
                {
                  double _elem119 = 0;
                  _elem119 = iprot.ReadDouble();
                  TutorialBoardExtraTimes.Add(_elem119);
                }
                iprot.ReadListEnd();
              }
              isset_tutorialBoardExtraTimes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == TType.List) {
              {
                TutorialBoardBonusShuffleGems = new List<GemType>();
                TList _list120 = iprot.ReadListBegin();
                for( int _i121 = 0; _i121 < _list120.Count; ++_i121)
                {
                  // The integer is cast directly to GemType. The cast accepts values that match no
                  // named member and passes them through unchanged.
                  GemType _elem122 = (GemType)iprot.ReadI32();
                  TutorialBoardBonusShuffleGems.Add(_elem122);
                }
                iprot.ReadListEnd();
              }
              isset_tutorialBoardBonusShuffleGems = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 53:
            // ID 53 expects I32. For example, a value sent as I64 is skipped here, and the later
            // isset_tutorialBoardMinMovesForNewBoard check throws.
            if (field.Type == TType.I32) {
              TutorialBoardMinMovesForNewBoard = iprot.ReadI32();
              isset_tutorialBoardMinMovesForNewBoard = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 60:
            if (field.Type == TType.I32) {
              TutorialLeaderSelectRarity = iprot.ReadI32();
              isset_tutorialLeaderSelectRarity = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 61:
            if (field.Type == TType.String) {
              NotificationPromptId = iprot.ReadString();
              isset_notificationPromptId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 62:
            if (field.Type == TType.String) {
              NotificationReturningPlayerPromptId = iprot.ReadString();
              isset_notificationReturningPlayerPromptId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 70:
            if (field.Type == TType.String) {
              LinkAccountMission = iprot.ReadString();
              isset_linkAccountMission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 71:
            if (field.Type == TType.String) {
              LinkAccountHintId = iprot.ReadString();
              isset_linkAccountHintId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 72:
            if (field.Type == TType.String) {
              LinkGooglePlayPromptId = iprot.ReadString();
              isset_linkGooglePlayPromptId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 80:
            if (field.Type == TType.String) {
              GuildMission = iprot.ReadString();
              isset_guildMission = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by type, so newer senders can add fields without breaking this
          // reader.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Validation runs after ReadStructEnd, so the struct has already been consumed when an
      // exception is raised. The first missing field in this order is the one that triggers the
      // throw, and every missing field raises the same INVALID_DATA code, so the exception does
      // not say which field was absent.
      if (!isset_battle1Mission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_battle2Mission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_battle3Mission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_battle4Mission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_nameMission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_notificationMission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ratingMission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_addFriendMission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ratingHintId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_notificationHintId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_heroDetailsMission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_xpCard)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_tutorialGachaOfferIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_tutorialBoardHintTime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_tutorialBoardExtraTimes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_tutorialBoardBonusShuffleGems)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_tutorialBoardMinMovesForNewBoard)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_tutorialLeaderSelectRarity)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_notificationPromptId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_notificationReturningPlayerPromptId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_linkAccountMission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_linkAccountHintId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_linkGooglePlayPromptId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildMission)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes all 24 fields unconditionally, in ascending field-ID order, and ends with a Stop
    /// marker. Each string is passed to WriteString as is. Each list is written as a header
    /// carrying the element type and Count, followed by that many elements.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TutorialOverrides");
      oprot.WriteStructBegin(struc);
      // A single TField instance is reused. Name, Type and ID are reassigned before each
      // WriteFieldBegin, so all three must be changed together when a field is added or altered.
      TField field = new TField();
      field.Name = "battle1Mission";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle1Mission);
      oprot.WriteFieldEnd();
      field.Name = "battle2Mission";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle2Mission);
      oprot.WriteFieldEnd();
      field.Name = "battle3Mission";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle3Mission);
      oprot.WriteFieldEnd();
      field.Name = "nameMission";
      field.Type = TType.String;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(NameMission);
      oprot.WriteFieldEnd();
      field.Name = "notificationMission";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(NotificationMission);
      oprot.WriteFieldEnd();
      field.Name = "ratingMission";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RatingMission);
      oprot.WriteFieldEnd();
      field.Name = "addFriendMission";
      field.Type = TType.String;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AddFriendMission);
      oprot.WriteFieldEnd();
      field.Name = "ratingHintId";
      field.Type = TType.String;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RatingHintId);
      oprot.WriteFieldEnd();
      field.Name = "notificationHintId";
      field.Type = TType.String;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(NotificationHintId);
      oprot.WriteFieldEnd();
      field.Name = "heroDetailsMission";
      field.Type = TType.String;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroDetailsMission);
      oprot.WriteFieldEnd();
      field.Name = "xpCard";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(XpCard);
      oprot.WriteFieldEnd();
      field.Name = "tutorialGachaOfferIds";
      field.Type = TType.List;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        // TutorialGachaOfferIds must be non-null. Its Count goes into the list header, and the
        // loop then writes exactly that many strings to match it.
        oprot.WriteListBegin(new TList(TType.String, TutorialGachaOfferIds.Count));
        foreach (string _iter123 in TutorialGachaOfferIds)
        {
          oprot.WriteString(_iter123);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Battle4Mission is written here, between IDs 21 and 50, which keeps the output in ascending
      // ID order despite its position in the property list.
      field.Name = "battle4Mission";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle4Mission);
      oprot.WriteFieldEnd();
      field.Name = "tutorialBoardHintTime";
      field.Type = TType.Double;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TutorialBoardHintTime);
      oprot.WriteFieldEnd();
      field.Name = "tutorialBoardExtraTimes";
      field.Type = TType.List;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Double elements and the loop writes each entry with WriteDouble, so
        // the declared type matches what Read expects for field 51.
        oprot.WriteListBegin(new TList(TType.Double, TutorialBoardExtraTimes.Count));
        foreach (double _iter124 in TutorialBoardExtraTimes)
        {
          oprot.WriteDouble(_iter124);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "tutorialBoardBonusShuffleGems";
      field.Type = TType.List;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      {
        // Gems go out as I32 values, matching the ReadI32 cast in Read. The enum's numeric values
        // therefore have to stay stable for written data to read back as the same gems.
        oprot.WriteListBegin(new TList(TType.I32, TutorialBoardBonusShuffleGems.Count));
        foreach (GemType _iter125 in TutorialBoardBonusShuffleGems)
        {
          oprot.WriteI32((int)_iter125);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "tutorialBoardMinMovesForNewBoard";
      field.Type = TType.I32;
      field.ID = 53;
      oprot.WriteFieldBegin(field);
      // A plain I32 with no range check. Any int, including negatives, is written and read back
      // unchanged.
      oprot.WriteI32(TutorialBoardMinMovesForNewBoard);
      oprot.WriteFieldEnd();
      field.Name = "tutorialLeaderSelectRarity";
      field.Type = TType.I32;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TutorialLeaderSelectRarity);
      oprot.WriteFieldEnd();
      field.Name = "notificationPromptId";
      field.Type = TType.String;
      field.ID = 61;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(NotificationPromptId);
      oprot.WriteFieldEnd();
      field.Name = "notificationReturningPlayerPromptId";
      field.Type = TType.String;
      field.ID = 62;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(NotificationReturningPlayerPromptId);
      oprot.WriteFieldEnd();
      field.Name = "linkAccountMission";
      field.Type = TType.String;
      field.ID = 70;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LinkAccountMission);
      oprot.WriteFieldEnd();
      field.Name = "linkAccountHintId";
      field.Type = TType.String;
      field.ID = 71;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LinkAccountHintId);
      oprot.WriteFieldEnd();
      field.Name = "linkGooglePlayPromptId";
      field.Type = TType.String;
      field.ID = 72;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LinkGooglePlayPromptId);
      oprot.WriteFieldEnd();
      field.Name = "guildMission";
      field.Type = TType.String;
      field.ID = 80;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildMission);
      oprot.WriteFieldEnd();
      // The Stop marker is what ends the field loop in Read; without it a reader would keep taking
      // the following bytes as field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string with every field in declaration order rather than ID order. The lists
    /// are appended as objects, so StringBuilder.Append uses List&lt;T&gt;.ToString, which gives
    /// the list's type name rather than its elements.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TutorialOverrides(");
      __sb.Append(", Battle1Mission: ");
      __sb.Append(Battle1Mission);
      __sb.Append(", Battle2Mission: ");
      __sb.Append(Battle2Mission);
      __sb.Append(", Battle3Mission: ");
      __sb.Append(Battle3Mission);
      __sb.Append(", Battle4Mission: ");
      __sb.Append(Battle4Mission);
      __sb.Append(", NameMission: ");
      __sb.Append(NameMission);
      __sb.Append(", NotificationMission: ");
      __sb.Append(NotificationMission);
      __sb.Append(", RatingMission: ");
      __sb.Append(RatingMission);
      __sb.Append(", AddFriendMission: ");
      __sb.Append(AddFriendMission);
      __sb.Append(", RatingHintId: ");
      __sb.Append(RatingHintId);
      __sb.Append(", NotificationHintId: ");
      __sb.Append(NotificationHintId);
      __sb.Append(", HeroDetailsMission: ");
      __sb.Append(HeroDetailsMission);
      __sb.Append(", XpCard: ");
      __sb.Append(XpCard);
      __sb.Append(", TutorialGachaOfferIds: ");
      __sb.Append(TutorialGachaOfferIds);
      __sb.Append(", TutorialBoardHintTime: ");
      // StringBuilder.Append formats the double with the current culture, so the decimal separator
      // in this text can vary between machines.
      __sb.Append(TutorialBoardHintTime);
      __sb.Append(", TutorialBoardExtraTimes: ");
      __sb.Append(TutorialBoardExtraTimes);
      __sb.Append(", TutorialBoardBonusShuffleGems: ");
      __sb.Append(TutorialBoardBonusShuffleGems);
      __sb.Append(", TutorialBoardMinMovesForNewBoard: ");
      __sb.Append(TutorialBoardMinMovesForNewBoard);
      __sb.Append(", TutorialLeaderSelectRarity: ");
      __sb.Append(TutorialLeaderSelectRarity);
      __sb.Append(", NotificationPromptId: ");
      __sb.Append(NotificationPromptId);
      __sb.Append(", NotificationReturningPlayerPromptId: ");
      __sb.Append(NotificationReturningPlayerPromptId);
      __sb.Append(", LinkAccountMission: ");
      __sb.Append(LinkAccountMission);
      __sb.Append(", LinkAccountHintId: ");
      __sb.Append(LinkAccountHintId);
      __sb.Append(", LinkGooglePlayPromptId: ");
      __sb.Append(LinkGooglePlayPromptId);
      __sb.Append(", GuildMission: ");
      __sb.Append(GuildMission);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
