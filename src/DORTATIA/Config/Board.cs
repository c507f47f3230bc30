/*
 * Holds the board-wide settings (size, move flags, match thresholds, multipliers, timing and gem
 * lists) and moves them to and from a Thrift protocol as a struct of twenty required fields. Read
 * fills the properties one field at a time and throws if any of the twenty is missing. Write
 * always emits all twenty in ascending ID order. Setup is a separate step that builds the
 * validMoves lookup from a Data object, and that lookup is never serialized. ShallowClone depends
 * on Setup having run and on every list being set, and gives a copy whose collections are new
 * containers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Board config.
  /// </summary>
  [Serializable]
  public class Board : IConfigSetup, TBase
  {
    /// <summary>
    /// Only these four get explicit defaults. The numbers stay 0, and the four lists and
    /// DefaultGemPackAsset stay null until assigned or filled by Read.
    /// </summary>
    public Board() {
      this.AllowReciprocalMoves = false;
      this.MinMovesForNewBoard = 1;
      this.AllowNonmatchingMoves = false;
      this.AllowSweepMoves = false;
    }

    /// <summary>
    /// Calls the default constructor first and then overwrites every serialized property. The lists
    /// are stored as the caller's own objects, not copied, so the caller's later edits to them show
    /// through here.
    /// </summary>
    public Board(int columns, int rows, bool allowReciprocalMoves, int minMovesForNewBoard, double hintTime, bool allowNonmatchingMoves, bool allowSweepMoves, int matchTilesMin, int matchComboMin, double matchTilesMultiplier, double matchComboMultiplier, int matchArmageddonMin, List<double> extraTimes, List<int> affinityPercentages, double timeoutGracePeriod, double matchTeamUpMultiplier, double matchArmageddonMultiplier, List<GemType> bonusShuffleGems, List<string> comboTexts, string defaultGemPackAsset) : this() {
      this.Columns = columns;
      this.Rows = rows;
      this.AllowReciprocalMoves = allowReciprocalMoves;
      this.MinMovesForNewBoard = minMovesForNewBoard;
      this.HintTime = hintTime;
      this.AllowNonmatchingMoves = allowNonmatchingMoves;
      this.AllowSweepMoves = allowSweepMoves;
      this.MatchTilesMin = matchTilesMin;
      this.MatchComboMin = matchComboMin;
      this.MatchTilesMultiplier = matchTilesMultiplier;
      this.MatchComboMultiplier = matchComboMultiplier;
      this.MatchArmageddonMin = matchArmageddonMin;
      this.ExtraTimes = extraTimes;
      this.AffinityPercentages = affinityPercentages;
      this.TimeoutGracePeriod = timeoutGracePeriod;
      this.MatchTeamUpMultiplier = matchTeamUpMultiplier;
      this.MatchArmageddonMultiplier = matchArmageddonMultiplier;
      this.BonusShuffleGems = bonusShuffleGems;
      this.ComboTexts = comboTexts;
      this.DefaultGemPackAsset = defaultGemPackAsset;
    }

    /// <summary>
    /// Each DataMember Index equals the Thrift field ID used for the same property in Read and
    /// Write (2 here). A change to one must be made in all three places, or data written by one
    /// side will be skipped by the other.
    /// </summary>
    [DataMember(Index = 2)]
    public int Columns { get; set; }

    [DataMember(Index = 3)]
    public int Rows { get; set; }

    [DataMember(Index = 4)]
    public bool AllowReciprocalMoves { get; set; }

    /// <summary>
    /// The default constructor gives this 1, but Read overwrites it and requires it on the wire, so
    /// the default only matters for objects built in code.
    /// </summary>
    [DataMember(Index = 5)]
    public int MinMovesForNewBoard { get; set; }

    [DataMember(Index = 6)]
    public double HintTime { get; set; }

    [DataMember(Index = 7)]
    public bool AllowNonmatchingMoves { get; set; }

    [DataMember(Index = 8)]
    public bool AllowSweepMoves { get; set; }

    [DataMember(Index = 10)]
    public int MatchTilesMin { get; set; }

    [DataMember(Index = 11)]
    public int MatchComboMin { get; set; }

    [DataMember(Index = 15)]
    public double MatchTilesMultiplier { get; set; }

    [DataMember(Index = 16)]
    public double MatchComboMultiplier { get; set; }

    [DataMember(Index = 17)]
    public int MatchArmageddonMin { get; set; }

    /// <summary>
    /// Write reads Count on this list without a null check, so it must be non-null before Write or
    /// ShallowClone. Read always replaces it with a fresh list.
    /// </summary>
    [DataMember(Index = 30)]
    public List<double> ExtraTimes { get; set; }

    [DataMember(Index = 31)]
    public List<int> AffinityPercentages { get; set; }

    [DataMember(Index = 32)]
    public double TimeoutGracePeriod { get; set; }

    [DataMember(Index = 43)]
    public double MatchTeamUpMultiplier { get; set; }

    [DataMember(Index = 44)]
    public double MatchArmageddonMultiplier { get; set; }

    /// <summary>
    /// Goes on the wire as a list of I32 values, one int per GemType.
    /// </summary>
    [DataMember(Index = 45)]
    public List<GemType> BonusShuffleGems { get; set; }

    [DataMember(Index = 50)]
    public List<string> ComboTexts { get; set; }

    [DataMember(Index = 61)]
    public string DefaultGemPackAsset { get; set; }

    /// <summary>
    /// Runtime lookup from gem type to its move entry. It has no DataMember, and Read, Write and
    /// ToString ignore it. It is null until Setup runs, and only Setup and ShallowClone assign it.
    /// </summary>
    public Dictionary<GemType,ValidMove> validMoves { get; private set; }

    public void Setup(Data data)
    {
      // A fresh dictionary on each call, so a second Setup drops every entry from the first call
      // rather than merging.
      this.validMoves = new Dictionary<GemType,ValidMove>();
      foreach(var move in data.ValidMoves)
      {
        // The indexer assigns rather than calling Add, so two moves with the same GemType do not
        // throw. The later one in data.ValidMoves wins; for example, entries A then B for one type
        // leave only B. The stored values are the same ValidMove objects held by data, not copies.
        this.validMoves[move.GemType] = move;
      }
    }

    public Board ShallowClone()
    {
      // MemberwiseClone copies the value properties and copies references to the lists, the
      // strings and the dictionary. The steps below swap each mutable container for a new one so
      // the clone and the original stop sharing them.
      Board clone = (Board)this.MemberwiseClone();
      // This iterates this.validMoves, so Setup must have run on the source board, or the loop
      // throws NullReferenceException.
      clone.validMoves = new Dictionary<GemType,ValidMove>();
      foreach (var move in this.validMoves.Values)
      {
        // Each entry is copied with ValidMove.ShallowClone, so editing a move on the clone does
        // not change the original's move. The key is taken from the copied move's GemType.
        clone.validMoves[move.GemType] = move.ShallowClone();
      }
      // The List copy constructor throws ArgumentNullException on a null source, so all four lists
      // must be set before cloning. Elements are copied one by one into a new list of the same
      // length.
      clone.ExtraTimes = new List<double>(this.ExtraTimes);
      clone.AffinityPercentages = new List<int>(this.AffinityPercentages);
      clone.BonusShuffleGems = new List<GemType>(this.BonusShuffleGems);
      // Strings cannot be changed in place, so copying the list is enough to separate the two.
      // DefaultGemPackAsset likewise stays a shared reference from MemberwiseClone.
      clone.ComboTexts = new List<string>(this.ComboTexts);
      return clone;
    }

    /// <summary>
    /// Use Thrift to read in a struct from a protocol
    /// </summary>
    /// <param name="iprot">Protocol object</param>
    public void Read (TProtocol iprot)
    {
      // One flag per required field, set only when that field arrives with the expected wire type.
      // The flags are checked after the struct ends, so fields may arrive in any order.
      bool isset_columns = false;
      bool isset_rows = false;
      bool isset_allowReciprocalMoves = false;
      bool isset_minMovesForNewBoard = false;
      bool isset_hintTime = false;
      bool isset_allowNonmatchingMoves = false;
      bool isset_allowSweepMoves = false;
      bool isset_matchTilesMin = false;
      bool isset_matchComboMin = false;
      bool isset_matchTilesMultiplier = false;
      bool isset_matchComboMultiplier = false;
      bool isset_matchArmageddonMin = false;
      bool isset_extraTimes = false;
      bool isset_affinityPercentages = false;
      bool isset_timeoutGracePeriod = false;
      bool isset_matchTeamUpMultiplier = false;
      bool isset_matchArmageddonMultiplier = false;
      bool isset_bonusShuffleGems = false;
      bool isset_comboTexts = false;
      bool isset_defaultGemPackAsset = false;
      TField field;
      iprot.ReadStructBegin();
      // Reads field headers until the Stop marker that Write emits through WriteFieldStop. Without
      // that marker the loop does not end.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Each case reads a value only when the wire type matches the expected one. On a mismatch
        // the value is skipped and its flag stays false, so Read throws later even though a field
        // with that ID was present.
        switch (field.ID)
        {
          case 2:
            if (field.Type == TType.I32) {
              Columns = iprot.ReadI32();
              isset_columns = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Rows = iprot.ReadI32();
              isset_rows = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              AllowReciprocalMoves = iprot.ReadBool();
              isset_allowReciprocalMoves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              MinMovesForNewBoard = iprot.ReadI32();
              isset_minMovesForNewBoard = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Double) {
              HintTime = iprot.ReadDouble();
              isset_hintTime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Bool) {
              AllowNonmatchingMoves = iprot.ReadBool();
              isset_allowNonmatchingMoves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Bool) {
              AllowSweepMoves = iprot.ReadBool();
              isset_allowSweepMoves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              MatchTilesMin = iprot.ReadI32();
              isset_matchTilesMin = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              MatchComboMin = iprot.ReadI32();
              isset_matchComboMin = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Double) {
              MatchTilesMultiplier = iprot.ReadDouble();
              isset_matchTilesMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Double) {
              MatchComboMultiplier = iprot.ReadDouble();
              isset_matchComboMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              MatchArmageddonMin = iprot.ReadI32();
              isset_matchArmageddonMin = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.List) {
              {
                // A new list is built each time field 30 appears, so a repeated field replaces the
                // earlier list rather than appending to it. A list object handed out before Read
                // is not modified.
                ExtraTimes = new List<double>();
                TList _list6 = iprot.ReadListBegin();
                // The loop bound comes from the count in the list header. For example, a header of
                // (Double, 3) reads exactly three doubles.
                for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
                {
                  double _elem8 = 0;
                  _elem8 = iprot.ReadDouble();
                  ExtraTimes.Add(_elem8);
                }
                iprot.ReadListEnd();
              }
              isset_extraTimes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.List) {
              {
                // Same pattern as ExtraTimes, reading I32 elements into a new list.
                AffinityPercentages = new List<int>();
                TList _list9 = iprot.ReadListBegin();
                for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
                {
                  int _elem11 = 0;
                  _elem11 = iprot.ReadI32();
                  AffinityPercentages.Add(_elem11);
                }
                iprot.ReadListEnd();
              }
              isset_affinityPercentages = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.Double) {
              TimeoutGracePeriod = iprot.ReadDouble();
              isset_timeoutGracePeriod = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.Double) {
              MatchTeamUpMultiplier = iprot.ReadDouble();
              isset_matchTeamUpMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 44:
            if (field.Type == TType.Double) {
              MatchArmageddonMultiplier = iprot.ReadDouble();
              isset_matchArmageddonMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 45:
            if (field.Type == TType.List) {
              {
                BonusShuffleGems = new List<GemType>();
                TList _list12 = iprot.ReadListBegin();
                for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                {
                  GemType _elem14 = (GemType)0;
                  // Each int is cast straight to GemType, so the list keeps the exact numbers
                  // received.
                  _elem14 = (GemType)iprot.ReadI32();
                  BonusShuffleGems.Add(_elem14);
                }
                iprot.ReadListEnd();
              }
              isset_bonusShuffleGems = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.List) {
              {
                // Each element is read with ReadString into a new list. A header count of 0 leaves
                // an empty but non-null list, which still counts as set.
                ComboTexts = new List<string>();
                TList _list15 = iprot.ReadListBegin();
                for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
                {
                  string _elem17 = null;
                  _elem17 = iprot.ReadString();
                  ComboTexts.Add(_elem17);
                }
                iprot.ReadListEnd();
              }
              isset_comboTexts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 61:
            if (field.Type == TType.String) {
              // Field 61 must arrive with String type. Any other type is skipped and leaves the
              // required flag false.
              DefaultGemPackAsset = iprot.ReadString();
              isset_defaultGemPackAsset = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs with no case here, such as 9 or 12, are skipped, so data carrying extra fields
          // still parses and the extra values are dropped.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, including skipped and mismatched ones, to keep the protocol's
        // field framing balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Runs only after the whole struct is read. The first missing field throws INVALID_DATA.
      // Properties already assigned during the loop stay on this object, so a failed Read can
      // leave it partly overwritten.
      if (!isset_columns)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rows)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_allowReciprocalMoves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_minMovesForNewBoard)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hintTime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_allowNonmatchingMoves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_allowSweepMoves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_matchTilesMin)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_matchComboMin)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_matchTilesMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_matchComboMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_matchArmageddonMin)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_extraTimes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityPercentages)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_timeoutGracePeriod)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_matchTeamUpMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_matchArmageddonMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_bonusShuffleGems)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_comboTexts)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defaultGemPackAsset)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes all twenty fields unconditionally in ascending ID order, matching Read's cases, and
    /// does no isset checks. Every list must be non-null because Count is read on each one.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Board");
      oprot.WriteStructBegin(struc);
      // One TField is reused. Name, Type and ID are all reset before each WriteFieldBegin, so
      // every field needs all three assignments.
      TField field = new TField();
      field.Name = "columns";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Columns);
      oprot.WriteFieldEnd();
      field.Name = "rows";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rows);
      oprot.WriteFieldEnd();
      field.Name = "allowReciprocalMoves";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(AllowReciprocalMoves);
      oprot.WriteFieldEnd();
      field.Name = "minMovesForNewBoard";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MinMovesForNewBoard);
      oprot.WriteFieldEnd();
      field.Name = "hintTime";
      field.Type = TType.Double;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(HintTime);
      oprot.WriteFieldEnd();
      field.Name = "allowNonmatchingMoves";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(AllowNonmatchingMoves);
      oprot.WriteFieldEnd();
      field.Name = "allowSweepMoves";
      field.Type = TType.Bool;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(AllowSweepMoves);
      oprot.WriteFieldEnd();
      field.Name = "matchTilesMin";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MatchTilesMin);
      oprot.WriteFieldEnd();
      field.Name = "matchComboMin";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MatchComboMin);
      oprot.WriteFieldEnd();
      field.Name = "matchTilesMultiplier";
      field.Type = TType.Double;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(MatchTilesMultiplier);
      oprot.WriteFieldEnd();
      field.Name = "matchComboMultiplier";
      field.Type = TType.Double;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(MatchComboMultiplier);
      oprot.WriteFieldEnd();
      field.Name = "matchArmageddonMin";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MatchArmageddonMin);
      oprot.WriteFieldEnd();
      field.Name = "extraTimes";
      field.Type = TType.List;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and count before the elements, and Read uses
        // that count as its loop bound. For example, ExtraTimes [5.0, 10.0] writes a header of
        // (Double, 2), then 5.0 and 10.0.
        oprot.WriteListBegin(new TList(TType.Double, ExtraTimes.Count));
        foreach (double _iter18 in ExtraTimes)        {
          oprot.WriteDouble(_iter18);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "affinityPercentages";
      field.Type = TType.List;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, AffinityPercentages.Count));
        foreach (int _iter19 in AffinityPercentages)        {
          oprot.WriteI32(_iter19);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "timeoutGracePeriod";
      field.Type = TType.Double;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(TimeoutGracePeriod);
      oprot.WriteFieldEnd();
      field.Name = "matchTeamUpMultiplier";
      field.Type = TType.Double;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(MatchTeamUpMultiplier);
      oprot.WriteFieldEnd();
      field.Name = "matchArmageddonMultiplier";
      field.Type = TType.Double;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(MatchArmageddonMultiplier);
      oprot.WriteFieldEnd();
      field.Name = "bonusShuffleGems";
      field.Type = TType.List;
      field.ID = 45;
      oprot.WriteFieldBegin(field);
      {
        // The element type is declared as I32 because each GemType goes out as its int value. Read
        // casts these ints back the same way.
        oprot.WriteListBegin(new TList(TType.I32, BonusShuffleGems.Count));
        foreach (GemType _iter20 in BonusShuffleGems)        {
          oprot.WriteI32((int)_iter20);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "comboTexts";
      field.Type = TType.List;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      {
        // Strings are written in list order, so ComboTexts keeps its order across a write followed
        // by a read.
        oprot.WriteListBegin(new TList(TType.String, ComboTexts.Count));
        foreach (string _iter21 in ComboTexts)        {
          oprot.WriteString(_iter21);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "defaultGemPackAsset";
      field.Type = TType.String;
      field.ID = 61;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DefaultGemPackAsset);
      oprot.WriteFieldEnd();
      // The Stop marker ends the field loop in Read. Anything written after it would not be read
      // as part of this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Joins every serialized property into one line, leaving out validMoves. The first separator
    /// also starts with a comma, so the output reads like "Board(, Columns: 8, Rows: 8, ...". List
    /// properties go through StringBuilder.Append(object), which uses the list's own ToString.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Board(");
      __sb.Append(", Columns: ");
      __sb.Append(Columns);
      __sb.Append(", Rows: ");
      __sb.Append(Rows);
      __sb.Append(", AllowReciprocalMoves: ");
      __sb.Append(AllowReciprocalMoves);
      __sb.Append(", MinMovesForNewBoard: ");
      __sb.Append(MinMovesForNewBoard);
      __sb.Append(", HintTime: ");
      __sb.Append(HintTime);
      __sb.Append(", AllowNonmatchingMoves: ");
      __sb.Append(AllowNonmatchingMoves);
      __sb.Append(", AllowSweepMoves: ");
      __sb.Append(AllowSweepMoves);
      __sb.Append(", MatchTilesMin: ");
      __sb.Append(MatchTilesMin);
      __sb.Append(", MatchComboMin: ");
      __sb.Append(MatchComboMin);
      __sb.Append(", MatchTilesMultiplier: ");
      __sb.Append(MatchTilesMultiplier);
      __sb.Append(", MatchComboMultiplier: ");
      __sb.Append(MatchComboMultiplier);
      __sb.Append(", MatchArmageddonMin: ");
      __sb.Append(MatchArmageddonMin);
      __sb.Append(", ExtraTimes: ");
      __sb.Append(ExtraTimes);
      __sb.Append(", AffinityPercentages: ");
      __sb.Append(AffinityPercentages);
      __sb.Append(", TimeoutGracePeriod: ");
      __sb.Append(TimeoutGracePeriod);
      __sb.Append(", MatchTeamUpMultiplier: ");
      __sb.Append(MatchTeamUpMultiplier);
      __sb.Append(", MatchArmageddonMultiplier: ");
      __sb.Append(MatchArmageddonMultiplier);
      __sb.Append(", BonusShuffleGems: ");
      __sb.Append(BonusShuffleGems);
      __sb.Append(", ComboTexts: ");
      __sb.Append(ComboTexts);
      __sb.Append(", DefaultGemPackAsset: ");
      __sb.Append(DefaultGemPackAsset);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
