/*
 * Describes a timed event whose window runs from preview start to main start, main end and recap
 * end, optionally repeating every RepeatSeconds, and carries it over Thrift. Most phase tests
 * project a given time into the first cycle anchored at PreviewStartTime and check half-open
 * intervals. The Next* times instead project each boundary forward past the server clock from
 * ServerTimeManager. FindNextBoundary picks among those projected boundaries through Nearest and
 * NextPhaseStart, so its answer depends on the server clock as well as the passed time. Read
 * requires all seven fields and Write emits all seven.
 */
namespace DORTATIA.Config {
  [System.Serializable]
  public class Event : Thrift.Protocol.TAbstractBase,  Thrift.Protocol.TBase {
    public Event() {
    }

    /// <summary>
    /// Assigns every serialized field; a RepeatSeconds of zero or less makes the event one-shot for
    /// all timing methods.
    /// </summary>
    public Event(string eventId, DateTimeUTC previewStartTime, DateTimeUTC mainStartTime, DateTimeUTC mainEndTime, DateTimeUTC recapEndTime, int repeatSeconds, string parentEventId) : this() {
      this.EventId = eventId;
      this.PreviewStartTime = previewStartTime;
      this.MainStartTime = mainStartTime;
      this.MainEndTime = mainEndTime;
      this.RecapEndTime = recapEndTime;
      this.RepeatSeconds = repeatSeconds;
      this.ParentEventId = parentEventId;
    }

    /// <summary>
    /// Each Next* property reprojects on every read, so consecutive reads can differ as the server
    /// clock advances.
    /// </summary>
    public System.DateTime NextPreviewStartTime { get { return GetForwardTime(PreviewStartTime); } }
    public System.DateTime NextMainStartTime { get { return GetForwardTime(MainStartTime); } }
    public System.DateTime NextMainEndTime { get { return GetForwardTime(MainEndTime); } }
    public System.DateTime NextRecapEndTime { get { return GetForwardTime(RecapEndTime); } }

    /// <summary>
    /// Returns the first occurrence of the boundary at or after the server's current UTC time,
    /// stepping in whole RepeatSeconds cycles from the configured time. Example: base 10:00, repeat
    /// 3600, now 12:30 gives 9000 / 3600 = 2.5, ceiling 3, so 13:00. When now lands exactly on an
    /// occurrence the ceiling is exact and now itself is returned; a configured time still in the
    /// future, or no repetition, is returned unchanged.
    /// </summary>
    private System.DateTime GetForwardTime(DateTimeUTC time) {
      var baseTime = time.ToDateTime();
      if(RepeatSeconds <= 0) {
        return baseTime;
      }
      // The clock comes from ServerTimeManager, independent of the now passed to FindNextBoundary
      // or Nearest.
      var now = Singleton<ServerTimeManager>.instance.GetUTC();
      if(now < baseTime) {
        return baseTime;
      }
      var marks = System.Math.Ceiling((now - baseTime).TotalSeconds / RepeatSeconds);
      return baseTime.AddSeconds(marks * RepeatSeconds);
    }

    // Maps 'target' to the same position within the cycle that lies
    // 'repeat' cycles after the first one
    private System.DateTime GetUnrepeatedNow(System.DateTime target, int repeat = 0) {
      if(RepeatSeconds <= 0) {
        return target;
      }
      var baseTime = PreviewStartTime.ToDateTime();
      // Cycles are counted from PreviewStartTime for every boundary, so the other configured times
      // keep their offsets within the cycle. Example: base 10:00, repeat 3600, target 12:30 gives
      // marks 2.5, fraction 0.5, result 10:30 for repeat 0.
      var marks = (target - baseTime).TotalSeconds / RepeatSeconds;
      if(marks > 0) {
        var elapsed = System.Math.Floor(marks);
        var phase = marks - elapsed;
        return baseTime.AddSeconds((phase + repeat) * RepeatSeconds);
      } else {
        // For targets at or before the base the fraction is taken upward, keeping it in [0, 1):
        // marks -1.25 gives remaining 2 and phase 0.75, so 08:45 maps to 10:45.
        var remaining = System.Math.Ceiling(-marks);
        var phase = marks + remaining;
        return baseTime.AddSeconds((phase + repeat) * RepeatSeconds);
      }
    }

    /// <summary>
    /// Returns the zero-based cycle index of now counted from PreviewStartTime, or 0 without
    /// repetition; both branches amount to a floor, so times before the base give negative indices.
    /// </summary>
    public int GetRepeatWindow(System.DateTime now) {
      if(RepeatSeconds <= 0) {
        return 0;
      }
      var baseTime = PreviewStartTime.ToDateTime();
      var marks = (now - baseTime).TotalSeconds / RepeatSeconds;
      if(marks > 0) {
        var elapsed = System.Math.Floor(marks);
        return (int)elapsed;
      } else {
        // Example: marks -0.5 gives remaining 1 and returns -1; marks exactly -2 returns -2.
        var remaining = System.Math.Ceiling(-marks);
        return (int)-remaining;
      }

    }

    public enum Phase {
      Before,
      Preview,
      Main,
      Recap,
      After,
      None,
    }

    /// <summary>
    /// Preview, Main, Recap and repeating After compare the time projected into the first cycle;
    /// Before and non-repeating After compare the raw time against the configured values, and None
    /// or any other value returns false.
    /// </summary>
    public bool InPhase(Phase phase, System.DateTime now) {
      var previewStartTime = PreviewStartTime.ToDateTime();
      switch (phase) {
        case Phase.Before: return now < previewStartTime;
        case Phase.Preview: return Inside(GetUnrepeatedNow(now, 0), previewStartTime, MainStartTime.ToDateTime());
        case Phase.Main: return Inside(GetUnrepeatedNow(now, 0), MainStartTime.ToDateTime(), MainEndTime.ToDateTime());
        case Phase.Recap: return Inside(GetUnrepeatedNow(now, 0), MainEndTime.ToDateTime(), RecapEndTime.ToDateTime());
        case Phase.After:
          if(RepeatSeconds > 0) {
            // With repetition, After is the gap from recap end until the next cycle's preview
            // start.
            return Inside(GetUnrepeatedNow(now, 0), RecapEndTime.ToDateTime(), previewStartTime.AddSeconds(RepeatSeconds));
          }
          return now > RecapEndTime.ToDateTime();
      }
      return false;
    }

    /// <summary>
    /// Half-open interval [start, end): a time equal to end belongs to the following phase.
    /// </summary>
    private bool Inside(System.DateTime now, System.DateTime start, System.DateTime end) {
      if(now < start) {
        return false;
      }
      if(now >= end) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns the phase entered at the next boundary of the selected span. Main means the next
    /// boundary is the main start, Recap the main end, After the recap end, and None that every
    /// boundary is past. Of the boundaries not yet reached, the soonest wins.
    /// With unionPhases the inner boundaries are skipped, so PreviewMainRecap yields only Preview,
    /// After or None. Pass the result to NextPhaseStart to get its time.
    /// </summary>
    public Phase FindNextBoundary(System.DateTime now, EventPhases phases, bool unionPhases = false) {
      // Each span's candidates are its opening boundary, its inner boundaries and its closing
      // boundary; EventPhases values not listed fall through to None.
      switch(phases) {
        case EventPhases.Preview:
          return Nearest(now, Phase.Preview, Phase.Main);
        case EventPhases.PreviewMain:
          return unionPhases ? Nearest(now, Phase.Preview, Phase.Recap) : Nearest(now, Phase.Preview, Phase.Main, Phase.Recap);
        case EventPhases.PreviewMainRecap:
          return unionPhases ? Nearest(now, Phase.Preview, Phase.After) : Nearest(now, Phase.Preview, Phase.Main, Phase.Recap, Phase.After);
        case EventPhases.Main:
          return Nearest(now, Phase.Main, Phase.Recap);
        case EventPhases.MainRecap:
          return unionPhases ? Nearest(now, Phase.Main, Phase.After) : Nearest(now, Phase.Main, Phase.Recap, Phase.After);
        case EventPhases.Recap:
          return Nearest(now, Phase.Recap, Phase.After);
      }
      return Phase.None;
    }

    // The boundary not yet reached that comes soonest, as each Next time is projected on its own;
    // on a tie the one listed first.
    private Phase Nearest(System.DateTime now, params Phase[] boundaries) {
      // Starting from MaxValue means a boundary is only taken if strictly before it, so None comes
      // back when no projected time lies after now, including boundaries that NextPhaseStart maps
      // to MaxValue.
      var next = Phase.None;
      var nextTime = System.DateTime.MaxValue;
      foreach(var boundary in boundaries) {
        var time = NextPhaseStart(boundary);
        // The strict now < time drops a boundary whose projected time equals now.
        if(now < time && time < nextTime) {
          next = boundary;
          nextTime = time;
        }
      }
      return next;
    }

    /// <summary>
    /// Maps each phase to the boundary that opens it: Recap opens at main end and After at recap
    /// end, both projected forward; Before, None and any other value give MaxValue.
    /// </summary>
    public System.DateTime NextPhaseStart(Phase phase) {
      switch(phase) {
        case Phase.Preview: return NextPreviewStartTime;
        case Phase.Main: return NextMainStartTime;
        case Phase.Recap: return NextMainEndTime;
        case Phase.After: return NextRecapEndTime;
      }
      return System.DateTime.MaxValue;
    }

    /// <summary>
    /// Returns the unprojected configured time at which the span opens, ignoring repetition;
    /// unknown spans give MinValue.
    /// </summary>
    public System.DateTime GetAbsoluteStartTime(EventPhases phases) {
      switch(phases) {
        case EventPhases.PreviewMainRecap:
        case EventPhases.Preview:
        case EventPhases.PreviewMain:
          return PreviewStartTime.ToDateTime();
        case EventPhases.Main:
        case EventPhases.MainRecap:
          return MainStartTime.ToDateTime();
        case EventPhases.Recap:
          return MainEndTime.ToDateTime();
        default:
          return System.DateTime.MinValue;
      }
    }


    /// <summary>
    /// Index values match the Thrift field IDs used in Read and Write.
    /// </summary>
    [DataMember(Index=1)]
    public string EventId { get; set; }

    [DataMember(Index=10)]
    public DateTimeUTC PreviewStartTime { get; set; }

    [DataMember(Index=11)]
    public DateTimeUTC MainStartTime { get; set; }

    [DataMember(Index=12)]
    public DateTimeUTC MainEndTime { get; set; }

    [DataMember(Index=13)]
    public DateTimeUTC RecapEndTime { get; set; }

    /// <summary>
    /// Zero or negative disables every repetition branch above.
    /// </summary>
    [DataMember(Index=14)]
    public int RepeatSeconds { get; set; }

    [DataMember(Index=15)]
    public string ParentEventId { get; set; }

    /// <summary>
    /// Fills properties in wire order, skipping unknown IDs and fields whose wire type does not
    /// match; after the stop field, each of the seven fields must have arrived or
    /// TProtocolException INVALID_DATA is thrown, leaving whatever was already assigned in place.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      bool isset_eventId = false;
      bool isset_previewStartTime = false;
      bool isset_mainStartTime = false;
      bool isset_mainEndTime = false;
      bool isset_recapEndTime = false;
      bool isset_repeatSeconds = false;
      bool isset_parentEventId = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              EventId = iprot.ReadString();
              isset_eventId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh DateTimeUTC is allocated before reading, so a repeated read starts from a
              // new object.
              PreviewStartTime = new DateTimeUTC();
              PreviewStartTime.Read(iprot);
              isset_previewStartTime = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              MainStartTime = new DateTimeUTC();
              MainStartTime.Read(iprot);
              isset_mainStartTime = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              MainEndTime = new DateTimeUTC();
              MainEndTime.Read(iprot);
              isset_mainEndTime = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              RecapEndTime = new DateTimeUTC();
              RecapEndTime.Read(iprot);
              isset_recapEndTime = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RepeatSeconds = iprot.ReadI32();
              isset_repeatSeconds = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.String) {
              ParentEventId = iprot.ReadString();
              isset_parentEventId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_eventId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_previewStartTime)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_mainStartTime)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_mainEndTime)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_recapEndTime)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_repeatSeconds)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_parentEventId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes all seven fields unconditionally, so the four DateTimeUTC properties must be non-null
    /// before calling.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Event");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "eventId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EventId);
      oprot.WriteFieldEnd();
      field.Name = "previewStartTime";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      PreviewStartTime.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "mainStartTime";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      MainStartTime.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "mainEndTime";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      MainEndTime.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "recapEndTime";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      RecapEndTime.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "repeatSeconds";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RepeatSeconds);
      oprot.WriteFieldEnd();
      field.Name = "parentEventId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ParentEventId);
      oprot.WriteFieldEnd();
      // The stop marker ends the struct; Read relies on it to leave its field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Event(");
      __sb.Append(", EventId: ");
      __sb.Append(EventId);
      __sb.Append(", PreviewStartTime: ");
      __sb.Append(PreviewStartTime== null ? "<null>" : PreviewStartTime.ToString());
      __sb.Append(", MainStartTime: ");
      __sb.Append(MainStartTime== null ? "<null>" : MainStartTime.ToString());
      __sb.Append(", MainEndTime: ");
      __sb.Append(MainEndTime== null ? "<null>" : MainEndTime.ToString());
      __sb.Append(", RecapEndTime: ");
      __sb.Append(RecapEndTime== null ? "<null>" : RecapEndTime.ToString());
      __sb.Append(", RepeatSeconds: ");
      __sb.Append(RepeatSeconds);
      __sb.Append(", ParentEventId: ");
      __sb.Append(ParentEventId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
