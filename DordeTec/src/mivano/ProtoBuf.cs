/*
 * Declares four protobuf-net message contracts, BusSync, GEQSync, RackSync and MeterData, which
 * are property bags with no behavior of their own; a protobuf-net serializer converts them to and
 * from protobuf bytes by the numeric tag on each member. Scalars marked required are written on
 * every serialization, while optional scalars defaulting to zero or false are skipped when they
 * hold that value and read back as it. Each repeated member is a get-only list created with its
 * object, so callers fill it with Add and the deserializer appends into it. Every class also keeps
 * an extension object so that fields it does not recognise are not lost.
 */
namespace mivano
{
  /// <summary>
  /// Besides the protobuf contract, the Serializable attribute lets .NET runtime serializers handle
  /// the type as well. On the wire each field is identified by its tag number, not its name or
  /// position, so renaming a member is harmless but changing a tag breaks compatibility with peers
  /// that use the old numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BusSync")]
  public class BusSync : global::ProtoBuf.IExtensible
  {
    public BusSync() {}
    
    private int _BusChannel;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is zero, so a reader can tell an
    /// explicit 0 from a missing value only by this contract. TwosComplement means a plain varint:
    /// 300 takes two bytes, but a negative value such as -1 is sign-extended to 64 bits and costs
    /// ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BusChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BusChannel
    {
      get { return _BusChannel; }
      set { _BusChannel = value; }
    }
    private int _StartCh;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"StartCh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StartCh
    {
      get { return _StartCh; }
      set { _StartCh = value; }
    }
    /// <summary>
    /// The list is readonly and exposed without a setter, so protobuf-net reads repeated fields by
    /// adding to this existing instance. Deserializing into an object that already holds items
    /// therefore appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChType> _chType = new global::System.Collections.Generic.List<ChType>();
    [global::ProtoBuf.ProtoMember(3, Name=@"chType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ChType> chType
    {
      get { return _chType; }
    }
  
    private readonly global::System.Collections.Generic.List<bool> _On = new global::System.Collections.Generic.List<bool>();
    /// <summary>
    /// No IsPacked is set, so each bool in the list is written as its own tagged varint of 0 or 1
    /// rather than as one packed block.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"On", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<bool> On
    {
      get { return _On; }
    }
  
    private readonly global::System.Collections.Generic.List<bool> _Pos = new global::System.Collections.Generic.List<bool>();
    [global::ProtoBuf.ProtoMember(5, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<bool> Pos
    {
      get { return _Pos; }
    }
  
    private readonly global::System.Collections.Generic.List<bool> _Cue = new global::System.Collections.Generic.List<bool>();
    [global::ProtoBuf.ProtoMember(6, Name=@"Cue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<bool> Cue
    {
      get { return _Cue; }
    }
  
    /// <summary>
    /// The class itself does not check that the per-channel lists (types, flags, levels, pans,
    /// names) have matching lengths or line up with StartCh; any index correspondence is left to
    /// the code that fills them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Level = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Level
    {
      get { return _Level; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _Pan = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(8, Name=@"Pan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Pan
    {
      get { return _Pan; }
    }
  
    private readonly global::System.Collections.Generic.List<string> _Name = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Strings are written as length-prefixed UTF-8; an empty list writes nothing for this tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Name
    {
      get { return _Name; }
    }
  
    private readonly global::System.Collections.Generic.List<string> _HardName = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(11, Name=@"HardName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> HardName
    {
      get { return _HardName; }
    }
  
    private readonly global::System.Collections.Generic.List<bool> _Pair = new global::System.Collections.Generic.List<bool>();
    [global::ProtoBuf.ProtoMember(12, Name=@"Pair", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<bool> Pair
    {
      get { return _Pair; }
    }
  
    private readonly global::System.Collections.Generic.List<bool> _PanLink = new global::System.Collections.Generic.List<bool>();
    [global::ProtoBuf.ProtoMember(13, Name=@"PanLink", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<bool> PanLink
    {
      get { return _PanLink; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _BusType = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(14, Name=@"BusType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> BusType
    {
      get { return _BusType; }
    }
  
    /// <summary>
    /// Holds data for fields this contract does not declare, so a message read with unknown tags
    /// can be written back out without losing them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reached through the IExtensible interface rather than from
    /// BusSync's public surface; the helper creates the extension object lazily only when
    /// createIfMissing is true and otherwise may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Unlike BusSync, only the rack identifier is required here; the other scalars are optional, so
  /// a message may carry just GEQRack plus whichever values differ from zero or false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GEQSync")]
  public class GEQSync : global::ProtoBuf.IExtensible
  {
    public GEQSync() {}
    
    private int _GEQRack;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GEQRack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GEQRack
    {
      get { return _GEQRack; }
      set { _GEQRack = value; }
    }
    private int _GEQType;
    /// <summary>
    /// IsRequired = false together with DefaultValue(0) tells protobuf-net to omit the field when
    /// it equals 0. A reader that finds it absent leaves the backing field at its CLR default,
    /// which is also 0, so the two cases cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"GEQType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GEQType
    {
      get { return _GEQType; }
      set { _GEQType = value; }
    }
    private int _GEQBandsAvail;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"GEQBandsAvail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GEQBandsAvail
    {
      get { return _GEQBandsAvail; }
      set { _GEQBandsAvail = value; }
    }
    private int _GEQLink;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"GEQLink", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GEQLink
    {
      get { return _GEQLink; }
      set { _GEQLink = value; }
    }
    private int _GEQLinkLR;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"GEQLinkLR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GEQLinkLR
    {
      get { return _GEQLinkLR; }
      set { _GEQLinkLR = value; }
    }
    private bool _GEQOn;
    /// <summary>
    /// Same optional rule for a bool: false is not written, and an absent field reads back as
    /// false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"GEQOn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool GEQOn
    {
      get { return _GEQOn; }
      set { _GEQOn = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _GEQBand = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Repeated ints with a plain varint encoding, one tagged entry per element; the contract puts
    /// no limit on how many entries the list holds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"GEQBand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> GEQBand
    {
      get { return _GEQBand; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same lazy extension storage as in BusSync, kept per instance and never shared between
    /// messages.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only RackSlot is always written; RackType and RackSource drop out of the encoding whenever
  /// they are 0, so the smallest valid message is just the slot tag and its value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RackSync")]
  public class RackSync : global::ProtoBuf.IExtensible
  {
    public RackSync() {}
    
    private int _RackSlot;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RackSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RackSlot
    {
      get { return _RackSlot; }
      set { _RackSlot = value; }
    }
    private int _RackType;
    /// <summary>
    /// An absent field and an explicit 0 decode identically, so 0 cannot serve as a value that must
    /// be distinguished from unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RackType
    {
      get { return _RackType; }
      set { _RackType = value; }
    }
    private int _RackSource;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RackSource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RackSource
    {
      get { return _RackSource; }
      set { _RackSource = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same extension handling as the other contracts, so unrecognised tags survive a read followed
    /// by a write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two required scalars pick out which channel the readings belong to, followed by eight repeated
  /// int lists of readings; nothing in the class relates the lengths of those lists to each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MeterData")]
  public class MeterData : global::ProtoBuf.IExtensible
  {
    public MeterData() {}
    
    private int _m_ch;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ch
    {
      get { return _m_ch; }
      set { _m_ch = value; }
    }
    private ChType _chType;
    /// <summary>
    /// An enum member is encoded as its underlying integer value with a plain varint, and being
    /// required it is written even when that value is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"chType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChType chType
    {
      get { return _chType; }
      set { _chType = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _m_pre = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Like every list here, it starts empty, is never null, and grows by appending during
    /// deserialization, so reusing a MeterData instance for a second read accumulates readings
    /// unless the lists are cleared first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"m_pre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_pre
    {
      get { return _m_pre; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _m_eq_IN = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"m_eq_IN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_eq_IN
    {
      get { return _m_eq_IN; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _m_eq_OUT = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"m_eq_OUT", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_eq_OUT
    {
      get { return _m_eq_OUT; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _m_dyn0_IN = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"m_dyn0_IN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_dyn0_IN
    {
      get { return _m_dyn0_IN; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _m_dyn0_GR = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"m_dyn0_GR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_dyn0_GR
    {
      get { return _m_dyn0_GR; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _m_dyn1_IN = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(8, Name=@"m_dyn1_IN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_dyn1_IN
    {
      get { return _m_dyn1_IN; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _m_dyn1_GR = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(9, Name=@"m_dyn1_GR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_dyn1_GR
    {
      get { return _m_dyn1_GR; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _m_post = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(10, Name=@"m_post", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> m_post
    {
      get { return _m_post; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Extension storage for MeterData, created only on demand like the others.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
