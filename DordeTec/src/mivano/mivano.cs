/*
 * Declares the numeric codes that protobuf-net uses for channel parameters, channel types,
 * commands, GEQ parameters, general parameters and message types. Each enum has a ProtoContract
 * attribute, and each member has a ProtoEnum attribute whose Value repeats the member's own C#
 * constant. The constant is written in hex, so 0x2C is the Value 44 written beside it. The enums
 * hold no state and need no call order. Protobuf sends an enum as its integer, so renumbering a
 * member changes what a peer built against the old numbers decodes.
 */
using ProtoBuf;

namespace mivano
{
	/// <summary>
	/// Members run from 0x00 to 0x52 (0 to 82) with no gaps. A raw value can therefore be
	/// range-checked against CH_NONE and CH_METERPOST. A new member added as 0x53 leaves every
	/// existing code unchanged.
	/// </summary>
	[ProtoContract(Name = "ChParam")]
	public enum ChParam
	{
		/// <summary>
		/// An enum field never assigned in C# holds 0, so such a field reads as CH_NONE.
		/// </summary>
		[ProtoEnum(Name = "CH_NONE", Value=0)]
		CH_NONE = 0x00,
		[ProtoEnum(Name = "CH_HA", Value=1)]
		CH_HA = 0x01,
		[ProtoEnum(Name = "CH_PHANTOM", Value=2)]
		CH_PHANTOM = 0x02,
		[ProtoEnum(Name = "CH_PHASE", Value=3)]
		CH_PHASE = 0x03,
		[ProtoEnum(Name = "CH_FADER", Value=4)]
		CH_FADER = 0x04,
		[ProtoEnum(Name = "CH_RELATIVEHA", Value=5)]
		CH_RELATIVEHA = 0x05,
		[ProtoEnum(Name = "CH_RELATIVEFADER", Value=6)]
		CH_RELATIVEFADER = 0x06,
		[ProtoEnum(Name = "CH_ON", Value=7)]
		CH_ON = 0x07,
		[ProtoEnum(Name = "CH_CUE", Value=8)]
		CH_CUE = 0x08,
		[ProtoEnum(Name = "CH_NAME", Value=9)]
		CH_NAME = 0x09,
		/// <summary>
		/// From here the hex form no longer looks like the decimal Value: 0x0A is 10 and 0x0F is
		/// 15. When editing, keep the constant and the attribute Value equal.
		/// </summary>
		[ProtoEnum(Name = "CH_PAN", Value=10)]
		CH_PAN = 0x0A,
		[ProtoEnum(Name = "CH_BALANCE", Value=11)]
		CH_BALANCE = 0x0B,
		[ProtoEnum(Name = "CH_GROUP", Value=12)]
		CH_GROUP = 0x0C,
		[ProtoEnum(Name = "CH_PAIR", Value=13)]
		CH_PAIR = 0x0D,
		[ProtoEnum(Name = "CH_BUSTYPE", Value=14)]
		CH_BUSTYPE = 0x0E,
		[ProtoEnum(Name = "CH_PANLINK", Value=15)]
		CH_PANLINK = 0x0F,
		[ProtoEnum(Name = "CH_MUTEGROUP", Value=16)]
		CH_MUTEGROUP = 0x10,
		[ProtoEnum(Name = "CH_DCAGROUP", Value=17)]
		CH_DCAGROUP = 0x11,
		[ProtoEnum(Name = "CH_INSERTON", Value=18)]
		CH_INSERTON = 0x12,
		[ProtoEnum(Name = "CH_DIRECTOUTON", Value=19)]
		CH_DIRECTOUTON = 0x13,
		[ProtoEnum(Name = "CH_TOSTEREOON", Value=20)]
		CH_TOSTEREOON = 0x14,
		[ProtoEnum(Name = "CH_TOMONOON", Value=21)]
		CH_TOMONOON = 0x15,
		[ProtoEnum(Name = "CH_PATCHIN", Value=22)]
		CH_PATCHIN = 0x16,
		[ProtoEnum(Name = "CH_EQHPFON", Value=23)]
		CH_EQHPFON = 0x17,
		[ProtoEnum(Name = "CH_EQHPFFREQ", Value=24)]
		CH_EQHPFFREQ = 0x18,
		[ProtoEnum(Name = "CH_EQATT", Value=25)]
		CH_EQATT = 0x19,
		[ProtoEnum(Name = "CH_EQTYPE", Value=26)]
		CH_EQTYPE = 0x1A,
		[ProtoEnum(Name = "CH_EQON", Value=27)]
		CH_EQON = 0x1B,
		[ProtoEnum(Name = "CH_EQ1TYPE", Value=28)]
		CH_EQ1TYPE = 0x1C,
		[ProtoEnum(Name = "CH_EQ4TYPE", Value=29)]
		CH_EQ4TYPE = 0x1D,
		[ProtoEnum(Name = "CH_EQ1HPFON", Value=30)]
		CH_EQ1HPFON = 0x1E,
		[ProtoEnum(Name = "CH_EQ4LPFON", Value=31)]
		CH_EQ4LPFON = 0x1F,
		/// <summary>
		/// Each EQ band takes three consecutive codes in the order Q, F, G. Band n starts at 0x20 +
		/// 3·(n−1), so band 4 starts at 0x20 + 9 = 0x29, which is CH_EQ4Q.
		/// </summary>
		[ProtoEnum(Name = "CH_EQ1Q", Value=32)]
		CH_EQ1Q = 0x20,
		[ProtoEnum(Name = "CH_EQ1F", Value=33)]
		CH_EQ1F = 0x21,
		[ProtoEnum(Name = "CH_EQ1G", Value=34)]
		CH_EQ1G = 0x22,
		[ProtoEnum(Name = "CH_EQ2Q", Value=35)]
		CH_EQ2Q = 0x23,
		[ProtoEnum(Name = "CH_EQ2F", Value=36)]
		CH_EQ2F = 0x24,
		[ProtoEnum(Name = "CH_EQ2G", Value=37)]
		CH_EQ2G = 0x25,
		[ProtoEnum(Name = "CH_EQ3Q", Value=38)]
		CH_EQ3Q = 0x26,
		[ProtoEnum(Name = "CH_EQ3F", Value=39)]
		CH_EQ3F = 0x27,
		[ProtoEnum(Name = "CH_EQ3G", Value=40)]
		CH_EQ3G = 0x28,
		[ProtoEnum(Name = "CH_EQ4Q", Value=41)]
		CH_EQ4Q = 0x29,
		[ProtoEnum(Name = "CH_EQ4F", Value=42)]
		CH_EQ4F = 0x2A,
		[ProtoEnum(Name = "CH_EQ4G", Value=43)]
		CH_EQ4G = 0x2B,
		/// <summary>
		/// The four SENDTOMIX codes (0x2C to 0x2F) and the four SENDTOMATRIX codes (0x30 to 0x33)
		/// share one order. Each matrix code is the matching mix code plus 4, for example
		/// CH_SENDTOMIXON 45 and CH_SENDTOMATRIXON 49.
		/// </summary>
		[ProtoEnum(Name = "CH_SENDTOMIX", Value=44)]
		CH_SENDTOMIX = 0x2C,
		[ProtoEnum(Name = "CH_SENDTOMIXON", Value=45)]
		CH_SENDTOMIXON = 0x2D,
		[ProtoEnum(Name = "CH_SENDTOMIXPRE", Value=46)]
		CH_SENDTOMIXPRE = 0x2E,
		[ProtoEnum(Name = "CH_SENDTOMIXPAN", Value=47)]
		CH_SENDTOMIXPAN = 0x2F,
		[ProtoEnum(Name = "CH_SENDTOMATRIX", Value=48)]
		CH_SENDTOMATRIX = 0x30,
		[ProtoEnum(Name = "CH_SENDTOMATRIXON", Value=49)]
		CH_SENDTOMATRIXON = 0x31,
		[ProtoEnum(Name = "CH_SENDTOMATRIXPRE", Value=50)]
		CH_SENDTOMATRIXPRE = 0x32,
		[ProtoEnum(Name = "CH_SENDTOMATRIXPAN", Value=51)]
		CH_SENDTOMATRIXPAN = 0x33,
		/// <summary>
		/// The DYN0 group takes ten consecutive codes, 0x34 to 0x3D.
		/// </summary>
		[ProtoEnum(Name = "CH_DYN0ON", Value=52)]
		CH_DYN0ON = 0x34,
		[ProtoEnum(Name = "CH_DYN0TYPE", Value=53)]
		CH_DYN0TYPE = 0x35,
		[ProtoEnum(Name = "CH_DYN0ATTACK", Value=54)]
		CH_DYN0ATTACK = 0x36,
		[ProtoEnum(Name = "CH_DYN0RANGE", Value=55)]
		CH_DYN0RANGE = 0x37,
		[ProtoEnum(Name = "CH_DYN0HOLD", Value=56)]
		CH_DYN0HOLD = 0x38,
		[ProtoEnum(Name = "CH_DYN0DECAY", Value=57)]
		CH_DYN0DECAY = 0x39,
		[ProtoEnum(Name = "CH_DYN0RATIO", Value=58)]
		CH_DYN0RATIO = 0x3A,
		[ProtoEnum(Name = "CH_DYN0GAIN", Value=59)]
		CH_DYN0GAIN = 0x3B,
		[ProtoEnum(Name = "CH_DYN0KNEE", Value=60)]
		CH_DYN0KNEE = 0x3C,
		[ProtoEnum(Name = "CH_DYN0THRESHOLD", Value=61)]
		CH_DYN0THRESHOLD = 0x3D,
		/// <summary>
		/// The DYN1 group takes the next ten, 0x3E to 0x47. A member at the same offset in each
		/// group differs by 10, for example CH_DYN0ON 52 and CH_DYN1ON 62, or CH_DYN0THRESHOLD 61
		/// and CH_DYN1THRESHOLD 71.
		/// </summary>
		[ProtoEnum(Name = "CH_DYN1ON", Value=62)]
		CH_DYN1ON = 0x3E,
		[ProtoEnum(Name = "CH_DYN1TYPE", Value=63)]
		CH_DYN1TYPE = 0x3F,
		[ProtoEnum(Name = "CH_DYN1ATTACK", Value=64)]
		CH_DYN1ATTACK = 0x40,
		[ProtoEnum(Name = "CH_DYN1RANGE", Value=65)]
		CH_DYN1RANGE = 0x41,
		[ProtoEnum(Name = "CH_DYN1HOLD", Value=66)]
		CH_DYN1HOLD = 0x42,
		[ProtoEnum(Name = "CH_DYN1RELEASE", Value=67)]
		CH_DYN1RELEASE = 0x43,
		[ProtoEnum(Name = "CH_DYN1RATIO", Value=68)]
		CH_DYN1RATIO = 0x44,
		[ProtoEnum(Name = "CH_DYN1GAIN", Value=69)]
		CH_DYN1GAIN = 0x45,
		[ProtoEnum(Name = "CH_DYN1KNEE", Value=70)]
		CH_DYN1KNEE = 0x46,
		[ProtoEnum(Name = "CH_DYN1THRESHOLD", Value=71)]
		CH_DYN1THRESHOLD = 0x47,
		[ProtoEnum(Name = "CH_EQFLATTEN", Value=72)]
		CH_EQFLATTEN = 0x48,
		[ProtoEnum(Name = "CH_METERPRE", Value=73)]
		CH_METERPRE = 0x49,
		[ProtoEnum(Name = "CH_TYPE", Value=74)]
		CH_TYPE = 0x4A,
		[ProtoEnum(Name = "CH_HARDNAME", Value=75)]
		CH_HARDNAME = 0x4B,
		/// <summary>
		/// The meter codes are not one block. CH_METERPRE sits at 0x49, and the rest follow
		/// CH_HARDNAME from 0x4C to 0x52.
		/// </summary>
		[ProtoEnum(Name = "CH_METERDYN0IN", Value=76)]
		CH_METERDYN0IN = 0x4C,
		[ProtoEnum(Name = "CH_METERDYN1IN", Value=77)]
		CH_METERDYN1IN = 0x4D,
		[ProtoEnum(Name = "CH_METERDYN0GR", Value=78)]
		CH_METERDYN0GR = 0x4E,
		[ProtoEnum(Name = "CH_METERDYN1GR", Value=79)]
		CH_METERDYN1GR = 0x4F,
		[ProtoEnum(Name = "CH_METEREQIN", Value=80)]
		CH_METEREQIN = 0x50,
		[ProtoEnum(Name = "CH_METEREQOUT", Value=81)]
		CH_METEREQOUT = 0x51,
		[ProtoEnum(Name = "CH_METERPOST", Value=82)]
		CH_METERPOST = 0x52
	}
  
	/// <summary>
	/// Members run from 0x00 to 0x12 (0 to 18) with no gaps, so CHTYPE_CLIP is the highest value
	/// defined.
	/// </summary>
	[ProtoContract(Name = "ChType")]
	public enum ChType
	{
		[ProtoEnum(Name = "CHTYPE_NONE", Value=0)]
		CHTYPE_NONE = 0x00,
		[ProtoEnum(Name = "CHTYPE_INPUT", Value=1)]
		CHTYPE_INPUT = 0x01,
		[ProtoEnum(Name = "CHTYPE_STIN", Value=2)]
		CHTYPE_STIN = 0x02,
		[ProtoEnum(Name = "CHTYPE_MIX", Value=3)]
		CHTYPE_MIX = 0x03,
		[ProtoEnum(Name = "CHTYPE_MATRIX", Value=4)]
		CHTYPE_MATRIX = 0x04,
		[ProtoEnum(Name = "CHTYPE_STEREO", Value=5)]
		CHTYPE_STEREO = 0x05,
		[ProtoEnum(Name = "CHTYPE_MONITOR", Value=6)]
		CHTYPE_MONITOR = 0x06,
		[ProtoEnum(Name = "CHTYPE_CUE", Value=7)]
		CHTYPE_CUE = 0x07,
		[ProtoEnum(Name = "CHTYPE_OSC", Value=8)]
		CHTYPE_OSC = 0x08,
		[ProtoEnum(Name = "CHTYPE_TB", Value=9)]
		CHTYPE_TB = 0x09,
		[ProtoEnum(Name = "CHTYPE_HA_IN", Value=10)]
		CHTYPE_HA_IN = 0x0A,
		[ProtoEnum(Name = "CHTYPE_MS_IN", Value=11)]
		CHTYPE_MS_IN = 0x0B,
		[ProtoEnum(Name = "CHTYPE_SLOT_IN", Value=12)]
		CHTYPE_SLOT_IN = 0x0C,
		[ProtoEnum(Name = "CHTYPE_SLOT_OUT", Value=13)]
		CHTYPE_SLOT_OUT = 0x0D,
		[ProtoEnum(Name = "CHTYPE_OMNI_OUT", Value=14)]
		CHTYPE_OMNI_OUT = 0x0E,
		[ProtoEnum(Name = "CHTYPE_D2TR_OUT", Value=15)]
		CHTYPE_D2TR_OUT = 0x0F,
		[ProtoEnum(Name = "CHTYPE_RACK", Value=16)]
		CHTYPE_RACK = 0x10,
		[ProtoEnum(Name = "CHTYPE_EFFECT", Value=17)]
		CHTYPE_EFFECT = 0x11,
		[ProtoEnum(Name = "CHTYPE_CLIP", Value=18)]
		CHTYPE_CLIP = 0x12
	}
  
	/// <summary>
	/// Values 5 to 8 have no member here. CMD_GETSYS is 4 and CMD_GOODBYE jumps to 9. A cast such
	/// as (CmdParam)6 still compiles, but Enum.IsDefined returns false for it.
	/// </summary>
	[ProtoContract(Name = "CmdParam")]
	public enum CmdParam
	{
		[ProtoEnum(Name = "CMD_NONE", Value=0)]
		CMD_NONE = 0x00,
		[ProtoEnum(Name = "CMD_SENDPARAM", Value=1)]
		CMD_SENDPARAM = 0x01,
		[ProtoEnum(Name = "CMD_SYNCPARAM", Value=2)]
		CMD_SYNCPARAM = 0x02,
		[ProtoEnum(Name = "CMD_SYNCCHANNEL", Value=3)]
		CMD_SYNCCHANNEL = 0x03,
		[ProtoEnum(Name = "CMD_GETSYS", Value=4)]
		CMD_GETSYS = 0x04,
		/// <summary>
		/// Every member from CMD_GOODBYE to CMD_RESYNC is numbered without gaps, running from 9 to
		/// 16 (0x10).
		/// </summary>
		[ProtoEnum(Name = "CMD_GOODBYE", Value=9)]
		CMD_GOODBYE = 0x09,
		[ProtoEnum(Name = "CMD_CHANNELSYNC", Value=10)]
		CMD_CHANNELSYNC = 0x0A,
		[ProtoEnum(Name = "CMD_BUSSYNC", Value=11)]
		CMD_BUSSYNC = 0x0B,
		[ProtoEnum(Name = "CMD_GEQSYNC", Value=12)]
		CMD_GEQSYNC = 0x0C,
		[ProtoEnum(Name = "CMD_RACKSYNC", Value=13)]
		CMD_RACKSYNC = 0x0D,
		[ProtoEnum(Name = "CMD_OUTPORTSYNC", Value=14)]
		CMD_OUTPORTSYNC = 0x0E,
		[ProtoEnum(Name = "CMD_MUTEMASTERSYNC", Value=15)]
		CMD_MUTEMASTERSYNC = 0x0F,
		[ProtoEnum(Name = "CMD_RESYNC", Value=16)]
		CMD_RESYNC = 0x10
	}
  
	/// <summary>
	/// Members run from 0 to 7 with no gaps, from GEQ_NONE to GEQ_SOURCE.
	/// </summary>
	[ProtoContract(Name = "GEQParam")]
	public enum GEQParam
	{
		[ProtoEnum(Name = "GEQ_NONE", Value=0)]
		GEQ_NONE = 0x00,
		[ProtoEnum(Name = "GEQ_TYPE", Value=1)]
		GEQ_TYPE = 0x01,
		[ProtoEnum(Name = "GEQ_BANDSAVAIL", Value=2)]
		GEQ_BANDSAVAIL = 0x02,
		[ProtoEnum(Name = "GEQ_LINK", Value=3)]
		GEQ_LINK = 0x03,
		[ProtoEnum(Name = "GEQ_LINKLR", Value=4)]
		GEQ_LINKLR = 0x04,
		[ProtoEnum(Name = "GEQ_ON", Value=5)]
		GEQ_ON = 0x05,
		[ProtoEnum(Name = "GEQ_BAND", Value=6)]
		GEQ_BAND = 0x06,
		[ProtoEnum(Name = "GEQ_SOURCE", Value=7)]
		GEQ_SOURCE = 0x07
	}
  
	/// <summary>
	/// Value 4 has no member. GEN_METERS is 3, and the next member, GEN_OUT_NONE, is 5.
	/// </summary>
	[ProtoContract(Name = "GenParam")]
	public enum GenParam
	{
		[ProtoEnum(Name = "GEN_NONE", Value=0)]
		GEN_NONE = 0x00,
		[ProtoEnum(Name = "GEN_MUTEMASTER", Value=1)]
		GEN_MUTEMASTER = 0x01,
		[ProtoEnum(Name = "GEN_SELCHANNEL", Value=2)]
		GEN_SELCHANNEL = 0x02,
		[ProtoEnum(Name = "GEN_METERS", Value=3)]
		GEN_METERS = 0x03,
		/// <summary>
		/// The GEN_OUT_ members form their own block from 5 to 12. GEN_OUT_NONE opens the block and
		/// GEN_OUT_ALL closes it, so an offset of n into the block is 5 + n.
		/// </summary>
		[ProtoEnum(Name = "GEN_OUT_NONE", Value=5)]
		GEN_OUT_NONE = 0x05,
		[ProtoEnum(Name = "GEN_OUT_DELAYON", Value=6)]
		GEN_OUT_DELAYON = 0x06,
		[ProtoEnum(Name = "GEN_OUT_DELAYTIME", Value=7)]
		GEN_OUT_DELAYTIME = 0x07,
		[ProtoEnum(Name = "GEN_OUT_PHASE", Value=8)]
		GEN_OUT_PHASE = 0x08,
		[ProtoEnum(Name = "GEN_OUT_ATT", Value=9)]
		GEN_OUT_ATT = 0x09,
		[ProtoEnum(Name = "GEN_OUT_NAME", Value=10)]
		GEN_OUT_NAME = 0x0A,
		[ProtoEnum(Name = "GEN_OUT_COUNT", Value=11)]
		GEN_OUT_COUNT = 0x0B,
		[ProtoEnum(Name = "GEN_OUT_ALL", Value=12)]
		GEN_OUT_ALL = 0x0C
	}
  
	/// <summary>
	/// Values 4, 7 and 8 have no member, so MsgType defines seven codes in the range 0 to 9.
	/// </summary>
	[ProtoContract(Name = "MsgType")]
	public enum MsgType
	{
		[ProtoEnum(Name = "MSG_OK", Value=0)]
		MSG_OK = 0x00,
		[ProtoEnum(Name = "MSG_FAIL", Value=1)]
		MSG_FAIL = 0x01,
		[ProtoEnum(Name = "MSG_AUTH", Value=2)]
		MSG_AUTH = 0x02,
		[ProtoEnum(Name = "MSG_DENIED", Value=3)]
		MSG_DENIED = 0x03,
		/// <summary>
		/// MSG_CONSOLE_ONLINE (5) and MSG_CONSOLE_OFFLINE (6) are the only adjacent pair after the
		/// gap at 4. MSG_BCAST stands alone at 9.
		/// </summary>
		[ProtoEnum(Name = "MSG_CONSOLE_ONLINE", Value=5)]
		MSG_CONSOLE_ONLINE = 0x05,
		[ProtoEnum(Name = "MSG_CONSOLE_OFFLINE", Value=6)]
		MSG_CONSOLE_OFFLINE = 0x06,
		[ProtoEnum(Name = "MSG_BCAST", Value=9)]
		MSG_BCAST = 0x09
	}
	  
}
