/*
 * Declares the protobuf-net contracts for the fader server's client protocol. BaseMessage is the
 * envelope; ChannelParam, GeneralParam, GEQSetParam and Command are among the payloads it carries,
 * next to the user, sync and status types it names. Each class is a plain holder: a private field
 * per value and a property whose ProtoMember attribute sets its field number, wire name and
 * integer encoding. DefaultValue marks which values are left off the wire, and repeated values are
 * read-only lists filled in place. Every class implements IExtensible, so fields it does not know
 * are kept in an extension object instead of being dropped when a message is read and written
 * again.
 */
namespace mivano
{
  // The messages exchanged with the remote clients that ProtoBuf.cs and mivano.cs do not hold.
  // Field numbers, not property names, identify values on the wire; they are fixed here and must
  // not be renumbered or reused.

  /// <summary>
  /// One channel parameter, sent both ways: a client's change, or the server telling the clients of one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChannelParam")]
  public class ChannelParam : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor when reading.
    /// </summary>
    public ChannelParam() {}
    
    private int _channel;
    /// <summary>
    /// IsRequired means the channel is written even when it is 0. TwosComplement encodes ints as
    /// plain varints: 300 takes two bytes, but any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private int _index;
    /// <summary>
    /// With DefaultValue 0, an index of 0 is not written and a missing field reads back as 0, so
    /// the two cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private ChParam _param;
    /// <summary>
    /// The enum travels as its number; CH_NONE is the default and is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChParam.CH_NONE)]
    public ChParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// Getter only: protobuf-net adds read items to this existing list, and senders fill it with
    /// Add. Not packed, so each number is written with its own tag: three values give three tag and
    /// value pairs.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _value = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> value
    {
      get { return _value; }
    }
  
    private readonly global::System.Collections.Generic.List<string> _valuestr = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Each string is written as its own length-prefixed UTF-8 entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"valuestr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> valuestr
    {
      get { return _valuestr; }
    }
  
    /// <summary>
    /// Created only when protobuf-net asks with createIfMissing, such as when a read meets a field
    /// number this class lacks.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it stays off the class's public members.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// An engine-wide parameter (mute master, selected channel, out port and so on); request asks for
  /// the current value instead of setting it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GeneralParam")]
  public class GeneralParam : global::ProtoBuf.IExtensible
  {
    public GeneralParam() {}
    
    private GenParam _param;
    /// <summary>
    /// Field numbers belong to each message: param is 1 here but 3 in ChannelParam.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(GenParam.GEN_NONE)]
    public GenParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    private int _index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private int _subindex;
    /// <summary>
    /// Another int defaulting to 0, so zero and absent read the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"subindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int subindex
    {
      get { return _subindex; }
      set { _subindex = value; }
    }
    private bool _request;
    /// <summary>
    /// Only true is written; false is the default and left out, so a plain set carries no request
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool request
    {
      get { return _request; }
      set { _request = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _value = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Field 5 here, whereas value is field 4 in ChannelParam and GEQSetParam.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> value
    {
      get { return _value; }
    }
  
    private readonly global::System.Collections.Generic.List<string> _valuestr = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(6, Name=@"valuestr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> valuestr
    {
      get { return _valuestr; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One graphic EQ parameter of a rack; index is the band for GEQ_BAND.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GEQSetParam")]
  public class GEQSetParam : global::ProtoBuf.IExtensible
  {
    public GEQSetParam() {}
    
    private int _rack;
    /// <summary>
    /// Always written, like ChannelParam.channel, so rack 0 still appears on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rack
    {
      get { return _rack; }
      set { _rack = value; }
    }
    private int _index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private GEQParam _param;
    /// <summary>
    /// GEQ_NONE is omitted like the other enum defaults.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(GEQParam.GEQ_NONE)]
    public GEQParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _value = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> value
    {
      get { return _value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A client's command, carried in BaseMessage.command: what to do (command), for which channel
  /// parameter (param), over the channels channelLo..channelHi from index indexLo.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Command")]
  public class Command : global::ProtoBuf.IExtensible
  {
    public Command() {}
    
    private CmdParam _command;
    /// <summary>
    /// With CMD_NONE as the default, a Command with no command set writes no field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(CmdParam.CMD_NONE)]
    public CmdParam command
    {
      get { return _command; }
      set { _command = value; }
    }
    private ChParam _param;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChParam.CH_NONE)]
    public ChParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    private int _channelLo;
    /// <summary>
    /// channelLo and channelHi both default to 0: a command for channel 0 alone writes neither
    /// field, and a reader sees 0 to 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"channelLo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int channelLo
    {
      get { return _channelLo; }
      set { _channelLo = value; }
    }
    private int _channelHi;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"channelHi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int channelHi
    {
      get { return _channelHi; }
      set { _channelHi = value; }
    }
    private int _indexLo;
    /// <summary>
    /// An indexLo of 0 is also left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"indexLo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int indexLo
    {
      get { return _indexLo; }
      set { _indexLo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The envelope of every message between the server and its clients: the session and login header,
  /// then at most one of the optional sub-messages. An empty one is the server's heartbeat.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaseMessage")]
  public class BaseMessage : global::ProtoBuf.IExtensible
  {
    public BaseMessage() {}
    
    private uint _sessionID;
    /// <summary>
    /// Written as a varint: IDs up to 127 take one byte, the largest uint five; 0 is the default
    /// and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sessionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sessionID
    {
      get { return _sessionID; }
      set { _sessionID = value; }
    }
    /// <summary>
    /// Initialised to "" to match DefaultValue, so an empty name is left off and a message without
    /// one reads back as "" rather than null.
    /// </summary>
    private string _userName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userName
    {
      get { return _userName; }
      set { _userName = value; }
    }
    private string _passHash = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"passHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string passHash
    {
      get { return _passHash; }
      set { _passHash = value; }
    }
    private string _version = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }
    private Command _command;
    /// <summary>
    /// Sub-messages carry no DefaultValue: a null one is left out, and a set one is written as a
    /// nested length-prefixed message under its own number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Command command
    {
      get { return _command; }
      set { _command = value; }
    }
    private ChannelParam _channelParam;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"channelParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ChannelParam channelParam
    {
      get { return _channelParam; }
      set { _channelParam = value; }
    }
    private GeneralParam _generalParam;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"generalParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GeneralParam generalParam
    {
      get { return _generalParam; }
      set { _generalParam = value; }
    }
    private GEQSetParam _geqSetParam;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"geqSetParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GEQSetParam geqSetParam
    {
      get { return _geqSetParam; }
      set { _geqSetParam = value; }
    }
    private GenMessage _genMessage;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"genMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GenMessage genMessage
    {
      get { return _genMessage; }
      set { _genMessage = value; }
    }
    private UserRecord _userRecord;
    /// <summary>
    /// UserRecord is the same type frmConfig's user list holds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"userRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserRecord userRecord
    {
      get { return _userRecord; }
      set { _userRecord = value; }
    }
    private BusSync _busSync;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"busSync", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BusSync busSync
    {
      get { return _busSync; }
      set { _busSync = value; }
    }
    private ChannelSync _channelSync;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"channelSync", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ChannelSync channelSync
    {
      get { return _channelSync; }
      set { _channelSync = value; }
    }
    private GEQSync _geqSync;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"geqSync", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GEQSync geqSync
    {
      get { return _geqSync; }
      set { _geqSync = value; }
    }
    private RackSync _rackSync;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"rackSync", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RackSync rackSync
    {
      get { return _rackSync; }
      set { _rackSync = value; }
    }
    private SystemStatus _sysStatus;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"sysStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SystemStatus sysStatus
    {
      get { return _sysStatus; }
      set { _sysStatus = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields of the envelope are kept here too, including any a newer client adds at new
    /// numbers.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
