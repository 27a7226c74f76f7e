/*
 * Defines four protobuf-net message contracts: an indexed parameter value, a system status
 * snapshot, a typed text message and a user record with access flags. Each class only holds data;
 * its properties carry the wire field number, encoding and default that the serializer reads
 * through reflection. Every class also implements IExtensible and keeps one extension object, so
 * fields it does not declare survive a read and a later write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace mivano {
  /// <summary>
  /// The ProtoContract name and member numbers, not the C# names, define the wire shape. Renaming a
  /// property is harmless, but renumbering one breaks reading of data written before the change.
  /// </summary>
  [Serializable, ProtoContract(Name=@"OutportParam")]
  public class OutportParam : IExtensible
  {
    private mivano.GenParam _param;
    private int _index;
    private int _value;
    /// <summary>
    /// Created lazily by the Extensible helper, so it stays null until the serializer meets an
    /// unknown field or the extension is requested with createIfMissing true.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// IsRequired true makes the serializer write the field even when it holds its type's default,
    /// so a zero index or value still appears on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"param", DataFormat = DataFormat.Default)]
    public mivano.GenParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// TwosComplement writes a plain varint: a value of 5 takes one byte, but any negative value
    /// takes ten bytes because it is sign-extended to 64 bits.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"index", DataFormat = DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"value", DataFormat = DataFormat.TwosComplement)]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// The helper assigns the field in place, which is why it is passed by ref.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [Serializable, ProtoContract(Name=@"SystemStatus")]
  public class SystemStatus : IExtensible
  {
    private int _consoleType;
    private string _consoleLabel = "";
    private int _consoleStatus;
    private int _meterStatus;
    private int _clockSpeed;
    private int _chOffsetInput;
    private int _chOffsetSTIN;
    private int _chOffsetMix;
    private int _chOffsetMatrix;
    private int _chOffsetStereo;
    private int _chOffsetMonitor;
    private int _maxInputs;
    private int _maxSTIN;
    private int _maxMix;
    private int _maxMatrix;
    private IExtension extensionObject;

    /// <summary>
    /// With IsRequired false and a default of zero, the serializer omits the field whenever it is
    /// zero. A reader that finds it absent leaves the backing field at zero, so both sides agree.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"consoleType", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int consoleType
    {
      get { return _consoleType; }
      set { _consoleType = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"consoleStatus", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int consoleStatus
    {
      get { return _consoleStatus; }
      set { _consoleStatus = value; }
    }
    [ProtoMember(3, IsRequired = false, Name=@"meterStatus", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int meterStatus
    {
      get { return _meterStatus; }
      set { _meterStatus = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"clockSpeed", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int clockSpeed
    {
      get { return _clockSpeed; }
      set { _clockSpeed = value; }
    }
    /// <summary>
    /// Numbers jump from 4 to 10, leaving 5 to 9 unused. A new member can take one of them, but
    /// reusing a number that stored data already carries would misread that data.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name=@"chOffsetInput", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int chOffsetInput
    {
      get { return _chOffsetInput; }
      set { _chOffsetInput = value; }
    }
    [ProtoMember(11, IsRequired = false, Name=@"chOffsetSTIN", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int chOffsetSTIN
    {
      get { return _chOffsetSTIN; }
      set { _chOffsetSTIN = value; }
    }
    [ProtoMember(12, IsRequired = false, Name=@"chOffsetMix", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int chOffsetMix
    {
      get { return _chOffsetMix; }
      set { _chOffsetMix = value; }
    }
    [ProtoMember(13, IsRequired = false, Name=@"chOffsetMatrix", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int chOffsetMatrix
    {
      get { return _chOffsetMatrix; }
      set { _chOffsetMatrix = value; }
    }
    [ProtoMember(14, IsRequired = false, Name=@"chOffsetStereo", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int chOffsetStereo
    {
      get { return _chOffsetStereo; }
      set { _chOffsetStereo = value; }
    }
    [ProtoMember(15, IsRequired = false, Name=@"chOffsetMonitor", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int chOffsetMonitor
    {
      get { return _chOffsetMonitor; }
      set { _chOffsetMonitor = value; }
    }
    /// <summary>
    /// Field numbers from 16 upward need a two-byte key instead of one, so members 16 to 19 and 32
    /// each cost one more byte per write than those numbered 1 to 15.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name=@"maxInputs", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int maxInputs
    {
      get { return _maxInputs; }
      set { _maxInputs = value; }
    }
    [ProtoMember(17, IsRequired = false, Name=@"maxSTIN", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int maxSTIN
    {
      get { return _maxSTIN; }
      set { _maxSTIN = value; }
    }
    [ProtoMember(18, IsRequired = false, Name=@"maxMix", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int maxMix
    {
      get { return _maxMix; }
      set { _maxMix = value; }
    }
    [ProtoMember(19, IsRequired = false, Name=@"maxMatrix", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(default(int))]
    public int maxMatrix
    {
      get { return _maxMatrix; }
      set { _maxMatrix = value; }
    }
    /// <summary>
    /// The empty-string default matches the field initializer, so an empty label is not written and
    /// a reader without the field still gets an empty string rather than null. Changing only one of
    /// the two breaks that round trip.
    /// </summary>
    [ProtoMember(32, IsRequired = false, Name=@"consoleLabel", DataFormat = DataFormat.Default), DefaultValueAttribute("")]
    public string consoleLabel
    {
      get { return _consoleLabel; }
      set { _consoleLabel = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [Serializable, ProtoContract(Name=@"GenMessage")]
  public class GenMessage : IExtensible
  {
    private mivano.MsgType _msgtype;
    private string _message = "";
    private IExtension extensionObject;

    /// <summary>
    /// Required, so the message type is written even when it equals its zero value.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"msgtype", DataFormat = DataFormat.TwosComplement)]
    public mivano.MsgType msgtype
    {
      get { return _msgtype; }
      set { _msgtype = value; }
    }
    /// <summary>
    /// Same pairing as the status label: an empty message is skipped on write and comes back empty
    /// on read.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default), DefaultValueAttribute("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [Serializable, ProtoContract(Name=@"UserRecord")]
  public class UserRecord : IExtensible
  {
    private uint _userId;
    private string _userName;
    private string _passHash;
    private bool _active;
    private bool _accessChannel;
    private bool _accessMainMix;
    private bool _accessMasters;
    private bool _accessRack;
    private IExtension extensionObject;

    /// <summary>
    /// Encoded as a varint, so an id up to 127 takes one byte and the largest ids take five.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
    public uint userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// userName and passHash have no initializer, so a new record holds null in them until they are
    /// set.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"userName", DataFormat = DataFormat.Default)]
    public string userName
    {
      get { return _userName; }
      set { _userName = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"passHash", DataFormat = DataFormat.Default)]
    public string passHash
    {
      get { return _passHash; }
      set { _passHash = value; }
    }
    [ProtoMember(4, IsRequired = true, Name=@"active", DataFormat = DataFormat.Default)]
    public bool active
    {
      get { return _active; }
      set { _active = value; }
    }
    [ProtoMember(5, IsRequired = true, Name=@"accessChannel", DataFormat = DataFormat.Default)]
    public bool accessChannel
    {
      get { return _accessChannel; }
      set { _accessChannel = value; }
    }
    [ProtoMember(6, IsRequired = true, Name=@"accessMainMix", DataFormat = DataFormat.Default)]
    public bool accessMainMix
    {
      get { return _accessMainMix; }
      set { _accessMainMix = value; }
    }
    /// <summary>
    /// Created once and exposed without a setter, so the serializer fills the list in place.
    /// Reading more data into an existing record appends items after those already there.
    /// </summary>
    private readonly List<bool> _accessMix = new List<bool>();
    /// <summary>
    /// Not packed, so each flag is written as its own tagged entry, and an empty list writes
    /// nothing.
    /// </summary>
    [ProtoMember(7, Name=@"accessMix", DataFormat = DataFormat.Default)]
    public List<bool> accessMix
    {
      get { return _accessMix; }
    }
  
    private readonly List<bool> _accessMatrix = new List<bool>();
    [ProtoMember(8, Name=@"accessMatrix", DataFormat = DataFormat.Default)]
    public List<bool> accessMatrix
    {
      get { return _accessMatrix; }
    }
  
    private readonly List<bool> _accessChannels = new List<bool>();
    [ProtoMember(9, Name=@"accessChannels", DataFormat = DataFormat.Default)]
    public List<bool> accessChannels
    {
      get { return _accessChannels; }
    }
  
    /// <summary>
    /// Unlike the flags above, these two are optional: a false value is skipped and read back as
    /// false.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name=@"accessMasters", DataFormat = DataFormat.Default), DefaultValueAttribute(default(bool))]
    public bool accessMasters
    {
      get { return _accessMasters; }
      set { _accessMasters = value; }
    }
    [ProtoMember(11, IsRequired = false, Name=@"accessRack", DataFormat = DataFormat.Default), DefaultValueAttribute(default(bool))]
    public bool accessRack
    {
      get { return _accessRack; }
      set { _accessRack = value; }
    }
    /// <summary>
    /// Same extension hook as the other classes, keeping unknown fields of a user record for the
    /// next write.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    }
}
