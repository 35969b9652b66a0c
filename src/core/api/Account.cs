/*
 * Defines protobuf-net message classes for accounts, account status, connection channels and their
 * connection settings, plus small shared messages for properties, query filters and errors. Each
 * class maps its properties to protobuf field numbers through ProtoMember. Each plural class wraps
 * repeated field 1, a list of the matching single class. Messages nest by reference: AccountStatus
 * holds a ConnectionStatus, which holds an Error, while AccountChannel and AccountConnection hold
 * ConnectionAddress lists and Property maps. Every class keeps fields it does not declare in an
 * extension object, so they survive a read-then-write round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace core.api
{
  /// <summary>
  /// Strings start as empty and carry DefaultValue(""), so protobuf-net leaves an empty string off
  /// the wire and a field absent on read stays empty rather than null; an Account with every string
  /// empty, both timestamps null and no stored extension data serializes to zero bytes.
  /// </summary>
  [ProtoContract()]
  public class Account : IExtensible
  {
    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not declare; protobuf-net
    /// writes them back when the object is serialized again, so passing a message on does not drop
    /// data, and every class below repeats this pattern.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Explicit interface member used by protobuf-net rather than by callers; it returns the stored
    /// extension, creating it only when createIfMissing is true, so with false it can return null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"account_id")]
    [DefaultValue("")]
    public string AccountId { get; set; } = "";

    [ProtoMember(2, Name = @"account_name")]
    [DefaultValue("")]
    public string AccountName { get; set; } = "";

    [ProtoMember(3, Name = @"title")]
    [DefaultValue("")]
    public string Title { get; set; } = "";

    [ProtoMember(4, Name = @"intro")]
    [DefaultValue("")]
    public string Intro { get; set; } = "";

    [ProtoMember(5, Name = @"comment")]
    [DefaultValue("")]
    public string Comment { get; set; } = "";

    /// <summary>
    /// WellKnown maps the DateTime to a google.protobuf.Timestamp; a null value is not written, and
    /// a message without the field leaves the property null, so readers must handle a missing time.
    /// </summary>
    [ProtoMember(6, Name = @"created_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? CreatedAt { get; set; }

    [ProtoMember(7, Name = @"updated_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? UpdatedAt { get; set; }
  }

  [ProtoContract()]
  public class Accounts : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// The list is get-only and created with the object: deserialization adds one Account per
    /// repeated element, callers fill it with Add instead of assigning a new list, and an empty
    /// list writes nothing.
    /// </summary>
    [ProtoMember(1, Name = @"data")]
    public List<Account> Datas { get; } = new List<Account>();
  }

  [ProtoContract()]
  public class AccountStatus : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"account_id")]
    [DefaultValue("")]
    public string AccountId { get; set; } = "";

    [ProtoMember(2, Name = @"account_name")]
    [DefaultValue("")]
    public string AccountName { get; set; } = "";

    /// <summary>
    /// Nested message with no initializer: when the status field is absent on read, Status stays
    /// null, so code reading its members must check for null first.
    /// </summary>
    [ProtoMember(3, Name = @"status")]
    public ConnectionStatus Status { get; set; }
  }

  [ProtoContract()]
  public class AccountStatuses : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"data")]
    public List<AccountStatus> Datas { get; } = new List<AccountStatus>();
  }

  [ProtoContract()]
  public class AccountChannel : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"channel_id")]
    [DefaultValue("")]
    public string ChannelId { get; set; } = "";

    [ProtoMember(2, Name = @"title")]
    [DefaultValue("")]
    public string Title { get; set; } = "";

    [ProtoMember(3, Name = @"intro")]
    [DefaultValue("")]
    public string Intro { get; set; } = "";

    /// <summary>
    /// The lowercase property has no Name in the attribute, so protobuf-net takes the schema name
    /// from the property itself; it is a plain int, so any number is accepted on read and 0 is the
    /// unset value.
    /// </summary>
    [ProtoMember(4)]
    public int mode { get; set; }

    [ProtoMember(5, Name = @"exchanges")]
    public List<string> Exchanges { get; } = new List<string>();

    /// <summary>
    /// IsPacked writes all values in one length-delimited block instead of one tag per value: for
    /// {1, 2, 3} that is tag, length 3 and three value bytes, 5 bytes, versus 6 bytes unpacked.
    /// Unlike the lists, this array has no initializer, so it stays null until set or until a value
    /// is read, and a null array writes nothing.
    /// </summary>
    [ProtoMember(6, Name = @"sec_types", IsPacked = true)]
    public int[] SecTypes { get; set; }

    [ProtoMember(7, Name = @"conn_addr")]
    public List<ConnectionAddress> ConnAddrs { get; } = new List<ConnectionAddress>();

    [ProtoMember(8, Name = @"conn_addr_fixed")]
    public bool ConnAddrFixed { get; set; }

    /// <summary>
    /// ProtoMap sends each entry as a key/value pair, as a protobuf map field; the dictionary is
    /// get-only, so entries are added to it rather than the dictionary being replaced.
    /// </summary>
    [ProtoMember(9, Name = @"conn_conf")]
    [ProtoMap]
    public Dictionary<string, string> ConnConfs { get; } = new Dictionary<string, string>();

    [ProtoMember(10, Name = @"conn_type")]
    public int ConnType { get; set; }

    /// <summary>
    /// Maps a string key to a full Property message; Property also carries its own Key, and nothing
    /// here keeps the dictionary key and Property.Key equal.
    /// </summary>
    [ProtoMember(11, Name = @"conn_properties")]
    [ProtoMap]
    public Dictionary<string, Property> ConnProperties { get; } = new Dictionary<string, Property>();

    [ProtoMember(12, Name = @"conn_ssl")]
    public bool ConnSsl { get; set; }

    [ProtoMember(13, Name = @"logo")]
    [DefaultValue("")]
    public string Logo { get; set; } = "";

    /// <summary>
    /// ProtoEnum names are what a generated .proto schema uses for each member; in both nested
    /// enums zero is the Unknown member, matching the protobuf rule that zero is the default.
    /// </summary>
    [ProtoContract()]
    public enum Mode
    {
      [ProtoEnum(Name = @"Mode_Unknown")]
      ModeUnknown = 0,
      [ProtoEnum(Name = @"Mode_Local")]
      ModeLocal = 1,
      [ProtoEnum(Name = @"Mode_Remote")]
      ModeRemote = 2,
      [ProtoEnum(Name = @"Mode_RemoteShare")]
      ModeRemoteShare = 3,
    }

    [ProtoContract()]
    public enum Type
    {
      [ProtoEnum(Name = @"Type_Unknown")]
      TypeUnknown = 0,
      [ProtoEnum(Name = @"Type_Simulate")]
      TypeSimulate = 1,
      [ProtoEnum(Name = @"Type_Live")]
      TypeLive = 2,
    }
  }

  [ProtoContract()]
  public class AccountChannels : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"data")]
    public List<AccountChannel> Datas { get; } = new List<AccountChannel>();
  }

  [ProtoContract()]
  public class AccountConnection : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Embeds a whole Account message; it is null when absent on read and is not written when null.
    /// </summary>
    [ProtoMember(1, Name = @"account")]
    public Account Account { get; set; }

    [ProtoMember(2, Name = @"channel_id")]
    [DefaultValue("")]
    public string ChannelId { get; set; } = "";

    [ProtoMember(3, Name = @"conn_addr")]
    public List<ConnectionAddress> ConnAddrs { get; } = new List<ConnectionAddress>();

    [ProtoMember(4, Name = @"conn_properties")]
    [ProtoMap]
    public Dictionary<string, Property> ConnProperties { get; } = new Dictionary<string, Property>();

    [ProtoMember(5, Name = @"conn_type")]
    public int ConnType { get; set; }
  }

  [ProtoContract()]
  public class AccountConnections : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"data")]
    public List<AccountConnection> Datas { get; } = new List<AccountConnection>();
  }

  /// <summary>
  /// Index and Visible default to 0 and false, which protobuf-net leaves off the wire, so a
  /// receiver cannot tell an explicit 0 or false from a value never set.
  /// </summary>
  [ProtoContract()]
  public class Property : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"key")]
    [DefaultValue("")]
    public string Key { get; set; } = "";

    [ProtoMember(2, Name = @"val")]
    [DefaultValue("")]
    public string Val { get; set; } = "";

    [ProtoMember(3, Name = @"name")]
    [DefaultValue("")]
    public string Name { get; set; } = "";

    [ProtoMember(4, Name = @"index")]
    public int Index { get; set; }

    [ProtoMember(5, Name = @"visible")]
    public bool Visible { get; set; }
  }

  [ProtoContract()]
  public class Filter : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"fields")]
    [DefaultValue("")]
    public string Fields { get; set; } = "";

    /// <summary>
    /// The lowercase property has no explicit Name, so its schema name comes from the property;
    /// renaming it changes that name but not field number 2, which is what the wire carries.
    /// </summary>
    [ProtoMember(2)]
    [DefaultValue("")]
    public string filter { get; set; } = "";

    [ProtoMember(3, Name = @"sort")]
    [DefaultValue("")]
    public string Sort { get; set; } = "";

    /// <summary>
    /// Limit, Page and Pagesize are plain ints where zero is also the unset value, so a sent zero
    /// and an omitted field read the same.
    /// </summary>
    [ProtoMember(4, Name = @"limit")]
    public int Limit { get; set; }

    [ProtoMember(5, Name = @"page")]
    public int Page { get; set; }

    [ProtoMember(6, Name = @"pagesize")]
    public int Pagesize { get; set; }

    /// <summary>
    /// Fromdate and Todate are strings, not Timestamps like created_at elsewhere, so their format
    /// is whatever the sender writes and is not checked here.
    /// </summary>
    [ProtoMember(7, Name = @"fromdate")]
    [DefaultValue("")]
    public string Fromdate { get; set; } = "";

    [ProtoMember(8, Name = @"todate")]
    [DefaultValue("")]
    public string Todate { get; set; } = "";
  }

  [ProtoContract()]
  public class Error : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"code")]
    public int Code { get; set; }

    [ProtoMember(2, Name = @"type")]
    [DefaultValue("")]
    public string Type { get; set; } = "";

    [ProtoMember(3, Name = @"info")]
    [DefaultValue("")]
    public string Info { get; set; } = "";
  }

  [ProtoContract()]
  public class ConnectionAddress : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"title")]
    [DefaultValue("")]
    public string Title { get; set; } = "";

    /// <summary>
    /// String-to-string map field; ConnectionAddress objects live in the ConnAddrs lists of
    /// AccountChannel and AccountConnection.
    /// </summary>
    [ProtoMember(2, Name = @"address")]
    [ProtoMap]
    public Dictionary<string, string> Addresses { get; } = new Dictionary<string, string>();
  }

  [ProtoContract()]
  public class ConnectionStatus : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Plain int with no Name in the attribute, so the schema name is the property name; absent on
    /// read, it is 0.
    /// </summary>
    [ProtoMember(1)]
    public int state { get; set; }

    /// <summary>
    /// Nested Error message, null unless the sender included one.
    /// </summary>
    [ProtoMember(2, Name = @"error")]
    public Error Error { get; set; }

    /// <summary>
    /// Names seven values numbered 0 to 6, with 0, the protobuf default, named UNKNOWN.
    /// </summary>
    [ProtoContract()]
    public enum State
    {
      [ProtoEnum(Name = @"State_UNKNOWN")]
      StateUNKNOWN = 0,
      [ProtoEnum(Name = @"State_CONNECTING")]
      StateCONNECTING = 1,
      [ProtoEnum(Name = @"State_CONNECTED")]
      StateCONNECTED = 2,
      [ProtoEnum(Name = @"State_LOGGEDIN")]
      StateLOGGEDIN = 3,
      [ProtoEnum(Name = @"State_DISCONNECTING")]
      StateDISCONNECTING = 4,
      [ProtoEnum(Name = @"State_DISCONNECTED")]
      StateDISCONNECTED = 5,
      [ProtoEnum(Name = @"State_ERROR")]
      StateERROR = 6,
    }
  }
}
