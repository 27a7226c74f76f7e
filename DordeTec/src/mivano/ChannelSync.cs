/*
 * Holds one channel's settings as a flat protobuf-net message. Each public property wraps a
 * private backing field and is bound to a fixed wire number from 1 to 88 by its ProtoMember
 * attribute. Scalar members that carry a DefaultValue are left off the wire while they equal that
 * value, so a reader gets the field initializer back for anything absent. The eight send lists are
 * get-only and filled in place, and nothing checks that related lists agree in length. Fields
 * whose numbers are not declared here are kept in the extension object through IExtensible, so
 * they are written back when the object is serialized again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace mivano
{
    /// <summary>
    /// Serializable opts the type into runtime serializers separate from protobuf. The
    /// ProtoContract Name sets the message name protobuf-net reports, for example in a generated
    /// schema. Binary layout depends only on the member numbers.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ChannelSync")]
    public class ChannelSync : IExtensible
    {
        /// <summary>
        /// Backing store for tag 1. It is the only member marked required, so it is written even
        /// when it is 0.
        /// </summary>
        private int _Channel;
        /// <summary>
        /// Starts at the enum's zero value, while the property's DefaultValue names CHTYPE_NONE.
        /// The skip-on-write check compares against CHTYPE_NONE, so whether a fresh instance emits
        /// tag 2 depends on how that enum member is numbered.
        /// </summary>
        private ChType _chType;
        private int _HA;
        private bool _Phantom;
        private bool _Phase;
        /// <summary>
        /// Declared before Fader although it is tag 11, which is harmless because only the
        /// ProtoMember numbers set the wire layout. Initialised to "" so a Name that was never set,
        /// or never arrived on the wire, matches DefaultValue("") and reads back empty rather than
        /// null.
        /// </summary>
        private string _Name = "";
        private int _Fader;
        private int _RelativeHA;
        private int _RelativeFader;
        private bool _On;
        private bool _Cue;
        private int _Pan;
        private int _Balance;
        private int _Group;
        private int _Pair;
        private int _BusType;
        private int _PanLink;
        /// <summary>
        /// Eight mute-group flags kept as separate members rather than a list. Each false flag is
        /// skipped on write, so a channel in no mute group adds no bytes for them.
        /// </summary>
        private bool _MuteGroup1;
        private bool _MuteGroup2;
        private bool _MuteGroup3;
        private bool _MuteGroup4;
        private bool _MuteGroup5;
        private bool _MuteGroup6;
        private bool _MuteGroup7;
        private bool _MuteGroup8;
        /// <summary>
        /// DCA flags follow the same one-member-per-group pattern as the mute flags above.
        /// </summary>
        private bool _DCAGroup1;
        private bool _DCAGroup2;
        private bool _DCAGroup3;
        private bool _DCAGroup4;
        private bool _DCAGroup5;
        private bool _DCAGroup6;
        private bool _DCAGroup7;
        private bool _DCAGroup8;
        private bool _InsertOn;
        private bool _DirectOutOn;
        private bool _ToStereoOn;
        private bool _ToMonoOn;
        private int _PatchIn;
        private bool _EQHPFOn;
        private int _EQHPFFreq;
        private int _EQAtt;
        private int _EQType;
        private bool _EQOn;
        /// <summary>
        /// Only bands 1 and 4 carry a type and a filter switch (EQ1HPFOn, EQ4LPFOn). Bands 2 and 3
        /// have just Q, F and G.
        /// </summary>
        private int _EQ1Type;
        private int _EQ4Type;
        private bool _EQ1HPFOn;
        private bool _EQ4LPFOn;
        private int _EQ1Q;
        private int _EQ1F;
        private int _EQ1G;
        private int _EQ2Q;
        private int _EQ2F;
        private int _EQ2G;
        private int _EQ3Q;
        private int _EQ3F;
        private int _EQ3G;
        private int _EQ4Q;
        private int _EQ4F;
        private int _EQ4G;
        /// <summary>
        /// The first dynamics block's sixth member is Decay, where the second block has Release, so
        /// the two blocks do not line up member for member.
        /// </summary>
        private bool _Dyn0On;
        private int _Dyn0Type;
        private int _Dyn0Attack;
        private int _Dyn0Range;
        private int _Dyn0Hold;
        private int _Dyn0Decay;
        private int _Dyn0Ratio;
        private int _Dyn0Gain;
        private int _Dyn0Knee;
        private int _Dyn0Threshold;
        private bool _Dyn1On;
        private int _Dyn1Type;
        private int _Dyn1Attack;
        private int _Dyn1Range;
        private int _Dyn1Hold;
        private int _Dyn1Release;
        private int _Dyn1Ratio;
        private int _Dyn1Gain;
        private int _Dyn1Knee;
        private int _Dyn1Threshold;
        /// <summary>
        /// Initialised to "" for the same reason as Name: an absent tag 80 leaves an empty string,
        /// not null.
        /// </summary>
        private string _HardName = "";
        /// <summary>
        /// The send lists are readonly and created here, so every instance owns its own empty
        /// lists. Callers change sends only through the list objects the properties return, since
        /// none of them has a setter.
        /// </summary>
        private readonly List<int> _SendToMix = new List<int>();
        private readonly List<bool> _SendToMixOn = new List<bool>();
        private readonly List<bool> _SendToMixPre = new List<bool>();
        private readonly List<int> _SendToMixPan = new List<int>();
        /// <summary>
        /// The matrix lists mirror the mix lists one for one: levels, on flags, pre flags and pans.
        /// </summary>
        private readonly List<int> _SendToMatrix = new List<int>();
        private readonly List<bool> _SendToMatrixOn = new List<bool>();
        private readonly List<bool> _SendToMatrixPre = new List<bool>();
        private readonly List<int> _SendToMatrixPan = new List<int>();
        /// <summary>
        /// Holder for fields this class does not declare. It stays null until protobuf-net asks for
        /// it with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Public parameterless constructor. The field initializers above run with it, giving empty
        /// strings and empty lists before any data is read.
        /// </summary>
        public ChannelSync() {}
  
        /// <summary>
        /// Tag 1 with IsRequired true and no DefaultValue, so the value is written on every
        /// serialize. Channel = 0 still produces a tag-1 entry, unlike the optional members below,
        /// which vanish at their default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"Channel")]
        public int Channel
        {
            get { return _Channel; }
            // A plain assignment with no validation or change notification; every setter in this
            // class works the same way.
            set { _Channel = value; }
        }
        /// <summary>
        /// Written as the enum's integer value, and omitted only while it equals CHTYPE_NONE.
        /// </summary>
        [DefaultValue(ChType.CHTYPE_NONE)]
        [ProtoMember(2, IsRequired = false, Name=@"chType")]
        public ChType chType
        {
            get { return _chType; }
            set { _chType = value; }
        }
        /// <summary>
        /// A typical optional int. With DefaultValue 0, HA = 0 costs no bytes, while HA = 5 becomes
        /// two bytes: a key for field 3, then the varint 5.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"HA")]
        [DefaultValue(default(int))]
        public int HA
        {
            get { return _HA; }
            set { _HA = value; }
        }
        /// <summary>
        /// A true value is written as tag 4 with varint 1. False matches the default and is
        /// omitted.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(4, IsRequired = false, Name=@"Phantom")]
        public bool Phantom
        {
            get { return _Phantom; }
            set { _Phantom = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(5, IsRequired = false, Name=@"Phase")]
        public bool Phase
        {
            get { return _Phase; }
            set { _Phase = value; }
        }
        /// <summary>
        /// Ints use protobuf-net's default two's-complement varint. A small positive Fader takes
        /// one byte after the key, while a negative one such as -1 takes ten.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"Fader")]
        public int Fader
        {
            get { return _Fader; }
            set { _Fader = value; }
        }
        /// <summary>
        /// RelativeHA and RelativeFader are stored and serialized exactly like HA and Fader.
        /// Nothing in this class links them to those values or derives one from another.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"RelativeHA")]
        [DefaultValue(default(int))]
        public int RelativeHA
        {
            get { return _RelativeHA; }
            set { _RelativeHA = value; }
        }
        [ProtoMember(8, IsRequired = false, Name=@"RelativeFader")]
        [DefaultValue(default(int))]
        public int RelativeFader
        {
            get { return _RelativeFader; }
            set { _RelativeFader = value; }
        }
        [ProtoMember(9, IsRequired = false, Name=@"On")]
        [DefaultValue(default(bool))]
        public bool On
        {
            get { return _On; }
            set { _On = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(10, IsRequired = false, Name=@"Cue")]
        public bool Cue
        {
            get { return _Cue; }
            set { _Cue = value; }
        }
        /// <summary>
        /// An empty Name is skipped on write. A reader that finds no tag 11 keeps the "" set by the
        /// field initializer.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name=@"Name")]
        [DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// Pan and Balance accept any int; no range is enforced here, and negative values are sent
        /// in the ten-byte varint form.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name=@"Pan")]
        [DefaultValue(default(int))]
        public int Pan
        {
            get { return _Pan; }
            set { _Pan = value; }
        }
        [ProtoMember(13, IsRequired = false, Name=@"Balance")]
        [DefaultValue(default(int))]
        public int Balance
        {
            get { return _Balance; }
            set { _Balance = value; }
        }
        /// <summary>
        /// Group, Pair, BusType and PanLink are bare ints with default 0. A value of 0 is
        /// indistinguishable on the wire from a value that was never set.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(14, IsRequired = false, Name=@"Group")]
        public int Group
        {
            get { return _Group; }
            set { _Group = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(15, IsRequired = false, Name=@"Pair")]
        public int Pair
        {
            get { return _Pair; }
            set { _Pair = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(16, IsRequired = false, Name=@"BusType")]
        public int BusType
        {
            get { return _BusType; }
            set { _BusType = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(17, IsRequired = false, Name=@"PanLink")]
        public int PanLink
        {
            get { return _PanLink; }
            set { _PanLink = value; }
        }
        /// <summary>
        /// Mute-group tags follow the group index, so MuteGroupN is tag 17 + N; for example,
        /// MuteGroup8 is 17 + 8 = 25.
        /// </summary>
        [ProtoMember(18, IsRequired = false, Name=@"MuteGroup1")]
        [DefaultValue(default(bool))]
        public bool MuteGroup1
        {
            get { return _MuteGroup1; }
            set { _MuteGroup1 = value; }
        }
        [ProtoMember(19, IsRequired = false, Name=@"MuteGroup2")]
        [DefaultValue(default(bool))]
        public bool MuteGroup2
        {
            get { return _MuteGroup2; }
            set { _MuteGroup2 = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(20, IsRequired = false, Name=@"MuteGroup3")]
        public bool MuteGroup3
        {
            get { return _MuteGroup3; }
            set { _MuteGroup3 = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(21, IsRequired = false, Name=@"MuteGroup4")]
        public bool MuteGroup4
        {
            get { return _MuteGroup4; }
            set { _MuteGroup4 = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(22, IsRequired = false, Name=@"MuteGroup5")]
        public bool MuteGroup5
        {
            get { return _MuteGroup5; }
            set { _MuteGroup5 = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(23, IsRequired = false, Name=@"MuteGroup6")]
        public bool MuteGroup6
        {
            get { return _MuteGroup6; }
            set { _MuteGroup6 = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(24, IsRequired = false, Name=@"MuteGroup7")]
        public bool MuteGroup7
        {
            get { return _MuteGroup7; }
            set { _MuteGroup7 = value; }
        }
        [ProtoMember(25, IsRequired = false, Name=@"MuteGroup8")]
        [DefaultValue(default(bool))]
        public bool MuteGroup8
        {
            get { return _MuteGroup8; }
            set { _MuteGroup8 = value; }
        }
        /// <summary>
        /// DCA tags follow the same scheme offset by eight, so DCAGroupN is tag 25 + N; for
        /// example, DCAGroup8 is 25 + 8 = 33.
        /// </summary>
        [ProtoMember(26, IsRequired = false, Name=@"DCAGroup1")]
        [DefaultValue(default(bool))]
        public bool DCAGroup1
        {
            get { return _DCAGroup1; }
            set { _DCAGroup1 = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(27, IsRequired = false, Name=@"DCAGroup2")]
        public bool DCAGroup2
        {
            get { return _DCAGroup2; }
            set { _DCAGroup2 = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(28, IsRequired = false, Name=@"DCAGroup3")]
        public bool DCAGroup3
        {
            get { return _DCAGroup3; }
            set { _DCAGroup3 = value; }
        }
        [ProtoMember(29, IsRequired = false, Name=@"DCAGroup4")]
        [DefaultValue(default(bool))]
        public bool DCAGroup4
        {
            get { return _DCAGroup4; }
            set { _DCAGroup4 = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(30, IsRequired = false, Name=@"DCAGroup5")]
        public bool DCAGroup5
        {
            get { return _DCAGroup5; }
            set { _DCAGroup5 = value; }
        }
        [ProtoMember(31, IsRequired = false, Name=@"DCAGroup6")]
        [DefaultValue(default(bool))]
        public bool DCAGroup6
        {
            get { return _DCAGroup6; }
            set { _DCAGroup6 = value; }
        }
        [ProtoMember(32, IsRequired = false, Name=@"DCAGroup7")]
        [DefaultValue(default(bool))]
        public bool DCAGroup7
        {
            get { return _DCAGroup7; }
            set { _DCAGroup7 = value; }
        }
        [ProtoMember(33, IsRequired = false, Name=@"DCAGroup8")]
        [DefaultValue(default(bool))]
        public bool DCAGroup8
        {
            get { return _DCAGroup8; }
            set { _DCAGroup8 = value; }
        }
        /// <summary>
        /// The four routing flags take tags 34 to 37 and, like the other bools, are written only
        /// when true.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(34, IsRequired = false, Name=@"InsertOn")]
        public bool InsertOn
        {
            get { return _InsertOn; }
            set { _InsertOn = value; }
        }
        [ProtoMember(35, IsRequired = false, Name=@"DirectOutOn")]
        [DefaultValue(default(bool))]
        public bool DirectOutOn
        {
            get { return _DirectOutOn; }
            set { _DirectOutOn = value; }
        }
        [DefaultValue(default(bool))]
        [ProtoMember(36, IsRequired = false, Name=@"ToStereoOn")]
        public bool ToStereoOn
        {
            get { return _ToStereoOn; }
            set { _ToStereoOn = value; }
        }
        [ProtoMember(37, IsRequired = false, Name=@"ToMonoOn")]
        [DefaultValue(default(bool))]
        public bool ToMonoOn
        {
            get { return _ToMonoOn; }
            set { _ToMonoOn = value; }
        }
        /// <summary>
        /// PatchIn is stored as a raw int with no mapping or range check in this class.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(38, IsRequired = false, Name=@"PatchIn")]
        public int PatchIn
        {
            get { return _PatchIn; }
            set { _PatchIn = value; }
        }
        /// <summary>
        /// The EQ block starts here and runs from tag 39 to tag 59.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(39, IsRequired = false, Name=@"EQHPFOn")]
        public bool EQHPFOn
        {
            get { return _EQHPFOn; }
            set { _EQHPFOn = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(40, IsRequired = false, Name=@"EQHPFFreq")]
        public int EQHPFFreq
        {
            get { return _EQHPFFreq; }
            set { _EQHPFFreq = value; }
        }
        [ProtoMember(41, IsRequired = false, Name=@"EQAtt")]
        [DefaultValue(default(int))]
        public int EQAtt
        {
            get { return _EQAtt; }
            set { _EQAtt = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(42, IsRequired = false, Name=@"EQType")]
        public int EQType
        {
            get { return _EQType; }
            set { _EQType = value; }
        }
        [ProtoMember(43, IsRequired = false, Name=@"EQOn")]
        [DefaultValue(default(bool))]
        public bool EQOn
        {
            get { return _EQOn; }
            set { _EQOn = value; }
        }
        [ProtoMember(44, IsRequired = false, Name=@"EQ1Type")]
        [DefaultValue(default(int))]
        public int EQ1Type
        {
            get { return _EQ1Type; }
            set { _EQ1Type = value; }
        }
        [ProtoMember(45, IsRequired = false, Name=@"EQ4Type")]
        [DefaultValue(default(int))]
        public int EQ4Type
        {
            get { return _EQ4Type; }
            set { _EQ4Type = value; }
        }
        [ProtoMember(46, IsRequired = false, Name=@"EQ1HPFOn")]
        [DefaultValue(default(bool))]
        public bool EQ1HPFOn
        {
            get { return _EQ1HPFOn; }
            set { _EQ1HPFOn = value; }
        }
        [ProtoMember(47, IsRequired = false, Name=@"EQ4LPFOn")]
        [DefaultValue(default(bool))]
        public bool EQ4LPFOn
        {
            get { return _EQ4LPFOn; }
            set { _EQ4LPFOn = value; }
        }
        /// <summary>
        /// Each parametric band takes three consecutive tags in Q, F, G order: band n uses 45 + 3n,
        /// 46 + 3n and 47 + 3n. Band 1 is therefore 48 to 50 and band 4 is 57 to 59.
        /// </summary>
        [ProtoMember(48, IsRequired = false, Name=@"EQ1Q")]
        [DefaultValue(default(int))]
        public int EQ1Q
        {
            get { return _EQ1Q; }
            set { _EQ1Q = value; }
        }
        [ProtoMember(49, IsRequired = false, Name=@"EQ1F")]
        [DefaultValue(default(int))]
        public int EQ1F
        {
            get { return _EQ1F; }
            set { _EQ1F = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(50, IsRequired = false, Name=@"EQ1G")]
        public int EQ1G
        {
            get { return _EQ1G; }
            set { _EQ1G = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(51, IsRequired = false, Name=@"EQ2Q")]
        public int EQ2Q
        {
            get { return _EQ2Q; }
            set { _EQ2Q = value; }
        }
        [ProtoMember(52, IsRequired = false, Name=@"EQ2F")]
        [DefaultValue(default(int))]
        public int EQ2F
        {
            get { return _EQ2F; }
            set { _EQ2F = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(53, IsRequired = false, Name=@"EQ2G")]
        public int EQ2G
        {
            get { return _EQ2G; }
            set { _EQ2G = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(54, IsRequired = false, Name=@"EQ3Q")]
        public int EQ3Q
        {
            get { return _EQ3Q; }
            set { _EQ3Q = value; }
        }
        [ProtoMember(55, IsRequired = false, Name=@"EQ3F")]
        [DefaultValue(default(int))]
        public int EQ3F
        {
            get { return _EQ3F; }
            set { _EQ3F = value; }
        }
        [ProtoMember(56, IsRequired = false, Name=@"EQ3G")]
        [DefaultValue(default(int))]
        public int EQ3G
        {
            get { return _EQ3G; }
            set { _EQ3G = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(57, IsRequired = false, Name=@"EQ4Q")]
        public int EQ4Q
        {
            get { return _EQ4Q; }
            set { _EQ4Q = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(58, IsRequired = false, Name=@"EQ4F")]
        public int EQ4F
        {
            get { return _EQ4F; }
            set { _EQ4F = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(59, IsRequired = false, Name=@"EQ4G")]
        public int EQ4G
        {
            get { return _EQ4G; }
            set { _EQ4G = value; }
        }
        /// <summary>
        /// The first dynamics block uses tags 60 to 69, in the same order as its backing fields.
        /// </summary>
        [ProtoMember(60, IsRequired = false, Name=@"Dyn0On")]
        [DefaultValue(default(bool))]
        public bool Dyn0On
        {
            get { return _Dyn0On; }
            set { _Dyn0On = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(61, IsRequired = false, Name=@"Dyn0Type")]
        public int Dyn0Type
        {
            get { return _Dyn0Type; }
            set { _Dyn0Type = value; }
        }
        [ProtoMember(62, IsRequired = false, Name=@"Dyn0Attack")]
        [DefaultValue(default(int))]
        public int Dyn0Attack
        {
            get { return _Dyn0Attack; }
            set { _Dyn0Attack = value; }
        }
        [ProtoMember(63, IsRequired = false, Name=@"Dyn0Range")]
        [DefaultValue(default(int))]
        public int Dyn0Range
        {
            get { return _Dyn0Range; }
            set { _Dyn0Range = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(64, IsRequired = false, Name=@"Dyn0Hold")]
        public int Dyn0Hold
        {
            get { return _Dyn0Hold; }
            set { _Dyn0Hold = value; }
        }
        /// <summary>
        /// Tag 65 is Decay here. The matching slot in the second block, tag 75, is Release, so code
        /// copying between blocks by position must handle this pair separately.
        /// </summary>
        [ProtoMember(65, IsRequired = false, Name=@"Dyn0Decay")]
        [DefaultValue(default(int))]
        public int Dyn0Decay
        {
            get { return _Dyn0Decay; }
            set { _Dyn0Decay = value; }
        }
        [ProtoMember(66, IsRequired = false, Name=@"Dyn0Ratio")]
        [DefaultValue(default(int))]
        public int Dyn0Ratio
        {
            get { return _Dyn0Ratio; }
            set { _Dyn0Ratio = value; }
        }
        [ProtoMember(67, IsRequired = false, Name=@"Dyn0Gain")]
        [DefaultValue(default(int))]
        public int Dyn0Gain
        {
            get { return _Dyn0Gain; }
            set { _Dyn0Gain = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(68, IsRequired = false, Name=@"Dyn0Knee")]
        public int Dyn0Knee
        {
            get { return _Dyn0Knee; }
            set { _Dyn0Knee = value; }
        }
        [ProtoMember(69, IsRequired = false, Name=@"Dyn0Threshold")]
        [DefaultValue(default(int))]
        public int Dyn0Threshold
        {
            get { return _Dyn0Threshold; }
            set { _Dyn0Threshold = value; }
        }
        /// <summary>
        /// The second dynamics block uses tags 70 to 79, ten above the first block member for
        /// member.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(70, IsRequired = false, Name=@"Dyn1On")]
        public bool Dyn1On
        {
            get { return _Dyn1On; }
            set { _Dyn1On = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(71, IsRequired = false, Name=@"Dyn1Type")]
        public int Dyn1Type
        {
            get { return _Dyn1Type; }
            set { _Dyn1Type = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(72, IsRequired = false, Name=@"Dyn1Attack")]
        public int Dyn1Attack
        {
            get { return _Dyn1Attack; }
            set { _Dyn1Attack = value; }
        }
        [ProtoMember(73, IsRequired = false, Name=@"Dyn1Range")]
        [DefaultValue(default(int))]
        public int Dyn1Range
        {
            get { return _Dyn1Range; }
            set { _Dyn1Range = value; }
        }
        [ProtoMember(74, IsRequired = false, Name=@"Dyn1Hold")]
        [DefaultValue(default(int))]
        public int Dyn1Hold
        {
            get { return _Dyn1Hold; }
            set { _Dyn1Hold = value; }
        }
        /// <summary>
        /// Tag 75 holds Release, where the first block's tag 65 holds Decay.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(75, IsRequired = false, Name=@"Dyn1Release")]
        public int Dyn1Release
        {
            get { return _Dyn1Release; }
            set { _Dyn1Release = value; }
        }
        [ProtoMember(76, IsRequired = false, Name=@"Dyn1Ratio")]
        [DefaultValue(default(int))]
        public int Dyn1Ratio
        {
            get { return _Dyn1Ratio; }
            set { _Dyn1Ratio = value; }
        }
        [ProtoMember(77, IsRequired = false, Name=@"Dyn1Gain")]
        [DefaultValue(default(int))]
        public int Dyn1Gain
        {
            get { return _Dyn1Gain; }
            set { _Dyn1Gain = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(78, IsRequired = false, Name=@"Dyn1Knee")]
        public int Dyn1Knee
        {
            get { return _Dyn1Knee; }
            set { _Dyn1Knee = value; }
        }
        [ProtoMember(79, IsRequired = false, Name=@"Dyn1Threshold")]
        [DefaultValue(default(int))]
        public int Dyn1Threshold
        {
            get { return _Dyn1Threshold; }
            set { _Dyn1Threshold = value; }
        }
        /// <summary>
        /// Tag 80, the last scalar. An empty HardName is not written.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(80, IsRequired = false, Name=@"HardName")]
        public string HardName
        {
            get { return _HardName; }
            set { _HardName = value; }
        }
        /// <summary>
        /// Repeated field 81 with no IsPacked setting, so each element is written as its own tag-81
        /// entry and an empty list writes nothing. Reading adds decoded items to this existing list
        /// instead of replacing it, so merging into an instance that already has sends appends to
        /// them.
        /// </summary>
        [ProtoMember(81, Name=@"SendToMix")]
        public List<int> SendToMix
        {
            // Returns the live list rather than a copy, so whatever a caller adds or removes is
            // exactly what gets serialized.
            get { return _SendToMix; }
        }
        /// <summary>
        /// SendToMixOn, SendToMixPre and SendToMixPan line up with SendToMix by index: entry i of
        /// each describes the same send. Their lengths stay aligned only if whoever fills them
        /// keeps them so.
        /// </summary>
        [ProtoMember(82, Name=@"SendToMixOn")]
        public List<bool> SendToMixOn
        {
            get { return _SendToMixOn; }
        }
        [ProtoMember(83, Name=@"SendToMixPre")]
        public List<bool> SendToMixPre
        {
            get { return _SendToMixPre; }
        }
        /// <summary>
        /// Pan values are ints, so a negative entry costs ten bytes on the wire.
        /// </summary>
        [ProtoMember(84, Name=@"SendToMixPan")]
        public List<int> SendToMixPan
        {
            get { return _SendToMixPan; }
        }
        /// <summary>
        /// Matrix sends use tags 85 to 88 with the same by-index layout as the mix sends at 81 to
        /// 84.
        /// </summary>
        [ProtoMember(85, Name=@"SendToMatrix")]
        public List<int> SendToMatrix
        {
            get { return _SendToMatrix; }
        }
        [ProtoMember(86, Name=@"SendToMatrixOn")]
        public List<bool> SendToMatrixOn
        {
            get { return _SendToMatrixOn; }
        }
        [ProtoMember(87, Name=@"SendToMatrixPre")]
        public List<bool> SendToMatrixPre
        {
            get { return _SendToMatrixPre; }
        }
        [ProtoMember(88, Name=@"SendToMatrixPan")]
        public List<int> SendToMatrixPan
        {
            get { return _SendToMatrixPan; }
        }
        /// <summary>
        /// Explicit interface member, reachable only through an IExtensible reference. protobuf-net
        /// calls it to read and to store fields it cannot map. The helper allocates the holder into
        /// extensionObject when createIfMissing is true and no holder exists yet.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
