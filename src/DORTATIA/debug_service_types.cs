/*
 * Each class here is a Thrift struct that serializes itself through a TProtocol. Read consumes
 * field headers until a Stop marker, decodes the field IDs it knows and skips the rest. Write
 * emits a struct begin, any present fields, a Stop marker and a struct end, so the two methods
 * must agree on every field ID and wire type. Most of the types carry no fields: their wire form
 * is an empty struct, and ToString yields the class name followed by "()". Three types carry data:
 * SendTestPushNotificationRequest has three optional fields tracked by an Isset struct, while
 * SetGlobalTimeTravelRequest and SetInactiveRequest each have one required field whose absence
 * makes Read throw.
 */
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  ResetPlaytestGameState
/// </summary>
[global::System.Serializable]
public class ResetPlaytestGameStateResponse : global::Thrift.Protocol.TBase
{
  public ResetPlaytestGameStateResponse() {
  }

  /// <summary>
  /// Reads one struct from iprot and discards its contents. The loop reads field headers until the
  /// Stop marker, and because the switch has only a default branch, every field is skipped by its
  /// type, whatever its ID.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The Stop header ends the field list, so the loop breaks before ReadFieldEnd. This mirrors
      // Write, which emits WriteFieldStop with no field end after it.
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          // Skip consumes the whole value for the given type, including nested structs, lists and
          // maps, so the next ReadFieldBegin starts at the following header. Without it the reader
          // would fall out of step with the stream.
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      // Pairs with the ReadFieldBegin above; it runs after the value has been consumed.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes an empty struct: begin, Stop marker, end. Any Read here that expects no required fields
  /// accepts it.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetPlaytestGameStateResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Yields "ResetPlaytestGameStateResponse()", since there are no fields to list.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetPlaytestGameStateResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  ResetPurchaseHistory
/// </summary>
[global::System.Serializable]
public class ResetPurchaseHistoryRequest : global::Thrift.Protocol.TBase
{
  public ResetPurchaseHistoryRequest() {
  }

  /// <summary>
  /// This is the same skipping loop as the other empty types. A request that arrives with extra
  /// fields is still accepted, and their values are thrown away.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          // Any ID lands here, e.g. a field 1 of type i32 is read past and dropped.
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// The output holds only the Stop marker between struct begin and end, so a reader of this struct
  /// sees no fields.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetPurchaseHistoryRequest");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetPurchaseHistoryRequest(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  Response for ResetPurchaseHistory().
/// </summary>
[global::System.Serializable]
public class ResetPurchaseHistoryResponse : global::Thrift.Protocol.TBase
{
  public ResetPurchaseHistoryResponse() {
  }

  /// <summary>
  /// Consumes and ignores whatever fields arrive, leaving iprot positioned just after this struct's
  /// end, so a caller can keep reading whatever follows.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits no field headers at all; the Stop marker alone tells the reader the struct is complete.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetPurchaseHistoryResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetPurchaseHistoryResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  ResetPvpProgress
/// </summary>
[global::System.Serializable]
public class ResetPvpProgressRequest : global::Thrift.Protocol.TBase
{
  public ResetPvpProgressRequest() {
  }

  /// <summary>
  /// Nothing from the stream is stored. Reading only advances iprot past one struct, and an
  /// instance's state is the same before and after.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// WriteStructBegin and WriteStructEnd bracket the Stop marker. Without the Stop, a reader would
  /// take the next bytes on the stream as another field header.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetPvpProgressRequest");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetPvpProgressRequest(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  Response for ResetPvpProgress().
/// </summary>
[global::System.Serializable]
public class ResetPvpProgressResponse : global::Thrift.Protocol.TBase
{
  public ResetPvpProgressResponse() {
  }

  /// <summary>
  /// Every field is skipped because this type defines none. An empty struct and a struct with extra
  /// fields both read successfully.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// The struct name passed to TStruct is handed to WriteStructBegin; no field names are needed
  /// because there are no fields.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetPvpProgressResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetPvpProgressResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  ResetRevengeList
/// </summary>
[global::System.Serializable]
public class ResetRevengeListRequest : global::Thrift.Protocol.TBase
{
  public ResetRevengeListRequest() {
  }

  /// <summary>
  /// The loop exits only through the Stop break; each pass handles exactly one field header and its
  /// value.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the same three calls as every other empty struct here, so its bytes differ from theirs
  /// only in whatever the protocol does with the struct name.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetRevengeListRequest");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetRevengeListRequest(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  Response for ResetRevengeList().
/// </summary>
[global::System.Serializable]
public class ResetRevengeListResponse : global::Thrift.Protocol.TBase
{
  public ResetRevengeListResponse() {
  }

  /// <summary>
  /// Reads and discards one struct. There is no required-field check, because no field is required.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Output matches what Read expects: no fields, then Stop.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetRevengeListResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetRevengeListResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  ResetSocialCooldownTimers
/// </summary>
[global::System.Serializable]
public class ResetSocialCooldownTimersRequest : global::Thrift.Protocol.TBase
{
  public ResetSocialCooldownTimersRequest() {
  }

  /// <summary>
  /// Fields are matched by ID, not by name, so an unknown field is skipped by its type code alone.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Carries no parameters; Write sends just the empty struct framing.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetSocialCooldownTimersRequest");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetSocialCooldownTimersRequest(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  Response for ResetSocialCooldownTimers().
/// </summary>
[global::System.Serializable]
public class ResetSocialCooldownTimersResponse : global::Thrift.Protocol.TBase
{
  public ResetSocialCooldownTimersResponse() {
  }

  /// <summary>
  /// Leaves the instance unchanged, since there is nothing to assign.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits an empty struct that any reader of this type accepts.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetSocialCooldownTimersResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetSocialCooldownTimersResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  ResetTutorialStates
/// </summary>
[global::System.Serializable]
public class ResetTutorialStatesRequest : global::Thrift.Protocol.TBase
{
  public ResetTutorialStatesRequest() {
  }

  /// <summary>
  /// The default branch covers every ID, so no field is ever decoded here.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      // Called once per non-Stop header, after Skip has consumed that field's value.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes struct begin, Stop and struct end; no other protocol calls are needed for a field-less
  /// struct.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetTutorialStatesRequest");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetTutorialStatesRequest(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  Response for ResetTutorialStates().
/// </summary>
[global::System.Serializable]
public class ResetTutorialStatesResponse : global::Thrift.Protocol.TBase
{
  public ResetTutorialStatesResponse() {
  }

  /// <summary>
  /// Reads past one struct without keeping any values.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Sends an empty response struct.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("ResetTutorialStatesResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetTutorialStatesResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  SellAllUnequippedHeroes
/// </summary>
[global::System.Serializable]
public class SellAllUnequippedHeroesRequest : global::Thrift.Protocol.TBase
{
  public SellAllUnequippedHeroesRequest() {
  }

  /// <summary>
  /// The request has no parameters to decode, so every incoming field is skipped.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Serializes to an empty struct; the request's meaning is carried by its type alone.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SellAllUnequippedHeroesRequest");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("SellAllUnequippedHeroesRequest(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  Response for SellAllUnequippedHeroes().
/// </summary>
[global::System.Serializable]
public class SellAllUnequippedHeroesResponse : global::Thrift.Protocol.TBase
{
  public SellAllUnequippedHeroesResponse() {
  }

  /// <summary>
  /// Reads past one struct, dropping all fields.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes an empty struct.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SellAllUnequippedHeroesResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("SellAllUnequippedHeroesResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  Send a test push notification
/// </summary>
[global::System.Serializable]
public class SendTestPushNotificationRequest : global::Thrift.Protocol.TBase
{
  /// <summary>
  /// Backing fields for the optional values. The shown code sets them only through the properties
  /// below, which also raise the matching __isset flag.
  /// </summary>
  private string _appleDeviceToken;
  private string _googleRegistrationId;
  private int _delaySeconds;

  /// <summary>
  /// Holds one presence flag per optional field. Write and ToString include a field only when its
  /// flag is true, so a field left at its default is omitted rather than sent as null or zero.
  /// </summary>
  [global::System.Serializable]
  public struct Isset {
    public bool appleDeviceToken;
    public bool googleRegistrationId;
    public bool delaySeconds;
  }

  /// <summary>
  /// Notification token from iOS
  /// </summary>
  [DataMember(Index = 1)]
  public string AppleDeviceToken
  {
    get
    {
      return _appleDeviceToken;
    }
    set
    {
      // Any assignment, even null, marks the field as set. A null value is still left out by Write
      // and ToString, because they also check for null.
      __isset.appleDeviceToken = true;
      this._appleDeviceToken = value;
    }
  }

  [DataMember(Index = 2)]
  public string GoogleRegistrationId
  {
    get
    {
      return _googleRegistrationId;
    }
    set
    {
      // Same rule as AppleDeviceToken: the flag rises on every assignment, and null values are
      // still omitted on output.
      __isset.googleRegistrationId = true;
      this._googleRegistrationId = value;
    }
  }

  /// <summary>
  /// optional delay after which the notification arrives
  /// </summary>
  [DataMember(Index = 3)]
  public int DelaySeconds
  {
    get
    {
      return _delaySeconds;
    }
    set
    {
      // Raising the flag here lets an explicit 0 go out. After DelaySeconds = 0, Write emits field
      // 3 with value 0; an instance never assigned writes no field 3 at all.
      __isset.delaySeconds = true;
      this._delaySeconds = value;
    }
  }


  public SendTestPushNotificationRequest() {
  }


  /// <summary>
  /// This field is public, so a caller can clear a flag to drop a field from the next Write without
  /// changing the stored value.
  /// </summary>
  public global::DORTATIA.Protocol.Debug.SendTestPushNotificationRequest.Isset __isset;

  /// <summary>
  /// Fills the three properties from iprot. Assigning through the setters gives each decoded field
  /// its __isset flag, so a struct that is read and then rewritten keeps the same set of fields.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A field with the expected ID but the wrong wire type is skipped, leaving that property
          // and its flag untouched instead of failing the read.
          if (field.Type == global::Thrift.Protocol.TType.String) {
            AppleDeviceToken = iprot.ReadString();
          } else { 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == global::Thrift.Protocol.TType.String) {
            GoogleRegistrationId = iprot.ReadString();
          } else { 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // Field 3 must arrive as i32 to match the int property. An i64 field 3, for example, is
          // skipped.
          if (field.Type == global::Thrift.Protocol.TType.I32) {
            DelaySeconds = iprot.ReadI32();
          } else { 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs, such as a field 4, are skipped.
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes only the present fields, in ID order 1, 2, 3. None is required, so an instance with
  /// nothing set writes an empty struct.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SendTestPushNotificationRequest");
    oprot.WriteStructBegin(struc);
    // One TField is reused for all three headers. Each block overwrites Name, Type and ID before
    // WriteFieldBegin, so all three must be assigned every time.
    global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
    if (AppleDeviceToken != null && __isset.appleDeviceToken) {
      field.Name = "appleDeviceToken";
      field.Type = global::Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AppleDeviceToken);
      oprot.WriteFieldEnd();
    }
    if (GoogleRegistrationId != null && __isset.googleRegistrationId) {
      field.Name = "googleRegistrationId";
      field.Type = global::Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GoogleRegistrationId);
      oprot.WriteFieldEnd();
    }
    // An int cannot be null, so only the flag decides whether field 3 is written.
    if (__isset.delaySeconds) {
      field.Name = "delaySeconds";
      field.Type = global::Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DelaySeconds);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists present fields, separated by ", ", using the same presence test as Write. __first
  /// suppresses the separator before the first entry: with only DelaySeconds = 30 set, the result
  /// is "SendTestPushNotificationRequest(DelaySeconds: 30)".
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("SendTestPushNotificationRequest(");
    bool __first = true;
    if (AppleDeviceToken != null && __isset.appleDeviceToken) {
      if(!__first) { __sb.Append(", "); }
      __first = false;
      __sb.Append("AppleDeviceToken: ");
      __sb.Append(AppleDeviceToken);
    }
    if (GoogleRegistrationId != null && __isset.googleRegistrationId) {
      if(!__first) { __sb.Append(", "); }
      __first = false;
      __sb.Append("GoogleRegistrationId: ");
      __sb.Append(GoogleRegistrationId);
    }
    if (__isset.delaySeconds) {
      if(!__first) { __sb.Append(", "); }
      __first = false;
      __sb.Append("DelaySeconds: ");
      __sb.Append(DelaySeconds);
    }
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
/// Carries no data. Read skips whatever fields arrive, and Write sends an empty struct.
/// </summary>
[global::System.Serializable]
public class SendTestPushNotificationResponse : global::Thrift.Protocol.TBase
{
  public SendTestPushNotificationResponse() {
  }

  /// <summary>
  /// Drains one struct from iprot and keeps nothing.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits the empty struct framing only.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SendTestPushNotificationResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("SendTestPushNotificationResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  SendTestSystemChat
/// </summary>
[global::System.Serializable]
public class SendTestSystemChatRequest : global::Thrift.Protocol.TBase
{
  public SendTestSystemChatRequest() {
  }

  /// <summary>
  /// This request has no parameters, so every field on the wire is skipped.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes an empty struct; the request carries no arguments.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SendTestSystemChatRequest");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("SendTestSystemChatRequest(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  Response for SendTestSystemChat().
/// </summary>
[global::System.Serializable]
public class SendTestSystemChatResponse : global::Thrift.Protocol.TBase
{
  public SendTestSystemChatResponse() {
  }

  /// <summary>
  /// Drains one struct, skipping all fields.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Sends an empty response struct.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SendTestSystemChatResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("SendTestSystemChatResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  SetGlobalTimeTravel
/// </summary>
[global::System.Serializable]
public class SetGlobalTimeTravelRequest : global::Thrift.Protocol.TBase
{

  /// <summary>
  /// Required field 1, an i64. A long property has no null state and there is no Isset flag, so
  /// presence is tracked only while reading.
  /// </summary>
  [DataMember(Index = 1)]
  public long Time { get; set; }

  public SetGlobalTimeTravelRequest() {
  }

  /// <summary>
  /// Sets the single required field at construction.
  /// </summary>
  public SetGlobalTimeTravelRequest(long time) : this() {
    this.Time = time;
  }

  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    // This local flag records only whether a valid field 1 arrived during this Read call. It is
    // not stored on the instance.
    bool isset_time = false;

    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == global::Thrift.Protocol.TType.I64) {
            Time = iprot.ReadI64();
            // Set only when the header's type is I64. A field 1 of any other type is skipped and
            // counts as missing.
            isset_time = true;
          } else { 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    // The check runs after ReadStructEnd, so the whole struct has been consumed before the
    // exception. A struct with no valid field 1 raises TProtocolException with INVALID_DATA, and
    // Time keeps the value it had before the call.
    if (!isset_time)
      throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Always writes field 1, even when Time is 0, because the field is required and there is no flag
  /// saying it was never set.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SetGlobalTimeTravelRequest");
    oprot.WriteStructBegin(struc);
    global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
    field.Name = "time";
    field.Type = global::Thrift.Protocol.TType.I64;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    // The value goes out as a plain i64, matching the I64 check in Read.
    oprot.WriteI64(Time);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetGlobalTimeTravelRequest(");
    __sb.Append(", Time: ");
    __sb.Append(Time);
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  Response for SetGlobalTimeTravel().
/// </summary>
[global::System.Serializable]
public class SetGlobalTimeTravelResponse : global::Thrift.Protocol.TBase
{
  public SetGlobalTimeTravelResponse() {
  }

  /// <summary>
  /// Drains one struct from iprot without keeping values.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes an empty response struct.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SetGlobalTimeTravelResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetGlobalTimeTravelResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
///  SetInactive
/// </summary>
[global::System.Serializable]
public class SetInactiveRequest : global::Thrift.Protocol.TBase
{
  /// <summary>
  /// Required field 1, a nested struct whose own Read and Write handle its contents.
  /// </summary>
  [DataMember(Index = 1)]
  public DORTATIA.Config.DateTimeUTC DateTimeUtc { get; set; }

  public SetInactiveRequest() {
  }

  /// <summary>
  /// Sets the required field at construction. The reference is stored as given.
  /// </summary>
  public SetInactiveRequest(DORTATIA.Config.DateTimeUTC dateTimeUtc) : this() {
    this.DateTimeUtc = dateTimeUtc;
  }

  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    // Records whether a valid field 1 arrived during this call.
    bool isset_dateTimeUtc = false;

    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == global::Thrift.Protocol.TType.Struct) {
            // A new DateTimeUTC is created for each field 1, so an earlier value is replaced
            // rather than merged. It then reads its own fields from the same stream, up to its own
            // struct end.
            DateTimeUtc = new DORTATIA.Config.DateTimeUTC();
            DateTimeUtc.Read(iprot);
            isset_dateTimeUtc = true;
          } else { 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    // A missing or wrongly typed field 1 fails the read with INVALID_DATA, after the rest of this
    // struct has been consumed.
    if (!isset_dateTimeUtc)
      throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Requires DateTimeUtc to be non-null: field 1 is written unconditionally, and the nested Write
  /// is called with no null check.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SetInactiveRequest");
    oprot.WriteStructBegin(struc);
    global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
    field.Name = "dateTimeUtc";
    field.Type = global::Thrift.Protocol.TType.Struct;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    // The nested struct writes its own begin, fields, Stop and end between this field's begin and
    // end.
    DateTimeUtc.Write(oprot);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetInactiveRequest(");
    __sb.Append(", DateTimeUtc: ");
    // A null DateTimeUtc prints as "<null>" rather than calling ToString on it.
    __sb.Append(DateTimeUtc== null ? "<null>" : DateTimeUtc.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
namespace DORTATIA
{
namespace Protocol
{
namespace Debug
{


/// <summary>
/// Carries no data. Read skips every incoming field, and Write sends an empty struct.
/// </summary>
[global::System.Serializable]
public class SetInactiveResponse : global::Thrift.Protocol.TBase
{
  public SetInactiveResponse() {
  }

  /// <summary>
  /// Drains one struct; no field is required or stored.
  /// </summary>
  public void Read (global::Thrift.Protocol.TProtocol iprot)
  {
    global::Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == global::Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        default: 
          global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }

      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits an empty struct.
  /// </summary>
  public void Write(global::Thrift.Protocol.TProtocol oprot) {
    global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("SetInactiveResponse");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("SetInactiveResponse(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
}
