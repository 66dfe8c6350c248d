/*
 * Protocol message contracts that protobuf-net serializes through attributes; apart from get/set
 * and list access, no class here has any behaviour of its own. The types nest: MsgLoginResult
 * carries lists of MsgPlayer and MsgBall, MsgTop carries MsgPlayer, MsgAddPlayer wraps one
 * MsgPlayer, MsgScene groups BallEat, MsgBall, BallScore and BallMove entries with removed ids
 * under one frame number, and MsgSceneUdpMove groups UdpBallMove entries. Each class keeps its own
 * extension object so that fields with undeclared tags survive a read followed by a write. No call
 * order is needed beyond building an object before serializing it.
 */
using System;

namespace usercmd
{
    /// <summary>
    /// Tags run from 1 to 24 but skip 10, 11 and 20, so incoming data that uses those numbers lands
    /// in the extension object instead of a property. On the wire only the tag number counts; the
    /// Name strings matter just for schema output, so renaming a property keeps compatibility but
    /// renumbering breaks it.
    /// </summary>
    [System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgLoginResult")]
	public class MsgLoginResult : ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net creates instances on read through this parameterless constructor, after the
		/// field initializers have run, so optional fields missing from the data keep their initial
		/// "" or 0.
		/// </summary>
		public MsgLoginResult() {}
		
		//是否成功
		private bool _ok;
		/// <summary>
		/// IsRequired = true makes protobuf-net write the field even at its default, so ok = false
		/// still costs two bytes: the key 0x08 and the value 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="ok", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool ok
		{
			get { return _ok; }
			set { _ok = value; }
		}
		//主要的Id
		private ulong _id;
		/// <summary>
		/// TwosComplement on a ulong is a plain varint, so size grows with value: 300 encodes as
		/// 0xAC 0x02 after the key, while values of 2^63 or more take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong id
		{
			get { return _id; }
			set { _id = value; }
		}
		//名称
		private string _name = "";
		/// <summary>
		/// Because the default is "", an empty name is skipped on write and an absent one reads
		/// back as "", so the property is null only if a caller assigns null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		//场景中的所有玩家
		private readonly System.Collections.Generic.List<MsgPlayer> _others = new System.Collections.Generic.List<MsgPlayer>();
		/// <summary>
		/// The list is created once and has no setter, so it is never null and protobuf-net appends
		/// decoded entries to it; merging twice into the same instance accumulates players rather
		/// than replacing them.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, Name="others", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<MsgPlayer> others
		{
			get { return _others; }
		}
		//场景中的球
		private readonly System.Collections.Generic.List<MsgBall> _balls = new System.Collections.Generic.List<MsgBall>();
		/// <summary>
		/// balls follows the same append-only rule as others; each MsgBall is written as its own
		/// length-delimited sub-message under tag 5.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, Name="balls", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<MsgBall> balls
		{
			get { return _balls; }
		}
		//当前游戏时间
		private uint _time;
		/// <summary>
		/// Required, so time is on the wire even when it is 0, unlike the optional fields further
		/// down.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint time
		{
			get { return _time; }
			set { _time = value; }
		}
		//当前游戏帧
		private uint _frame;
		/// <summary>
		/// frame is also required; a frame of 0 costs two bytes (key 0x38, value 0x00).
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name="frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint frame
		{
			get { return _frame; }
			set { _frame = value; }
		}
		//这个人是不是玩家本人
		private uint _Local;
		/// <summary>
		/// Local is a uint and required here, whereas MsgPlayer's lower-case local is optional at
		/// tag 3, so the two do not share defaults or tags.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name="Local", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Local
		{
			get { return _Local; }
			set { _Local = value; }
		}
		//玩家头上称号
		private uint _tname;
		/// <summary>
		/// With IsRequired = false and a default of 0, a tname of 0 is never written and an absent
		/// one reads as 0, so a receiver cannot tell "sent 0" from "not sent".
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name="tname", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint tname
		{
			get { return _tname; }
			set { _tname = value; }
		}
		//LifeNum
		private uint _LifeNum;
		/// <summary>
		/// The tag jumps from 9 to 12 here, and the remaining fields continue from 12 upward.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name="LifeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint LifeNum
		{
			get { return _LifeNum; }
			set { _LifeNum = value; }
		}
		//Objects
		private readonly System.Collections.Generic.List<uint> _Objects = new System.Collections.Generic.List<uint>();
		/// <summary>
		/// Each element of Objects is its own varint under tag 13; an empty list adds nothing to
		/// the output.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(13, Name="Objects", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> Objects
		{
			get { return _Objects; }
		}
		//NameSkin
		private uint _NameSkin;
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name="NameSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint NameSkin
		{
			get { return _NameSkin; }
			set { _NameSkin = value; }
		}
		//WatcherId
		private ulong _WatcherId;
		/// <summary>
		/// WatcherId is required, so it is written even when 0, unlike the optional fields around
		/// it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = true, Name="WatcherId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong WatcherId
		{
			get { return _WatcherId; }
			set { _WatcherId = value; }
		}
		//RoomName
		private string _RoomName = "";
		/// <summary>
		/// RoomName uses the same "" default as name: empty is omitted and absence reads back as
		/// "".
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name="RoomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string RoomName
		{
			get { return _RoomName; }
			set { _RoomName = value; }
		}
		//SoundId
		private uint _SoundId;
		[global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name="SoundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint SoundId
		{
			get { return _SoundId; }
			set { _SoundId = value; }
		}
		//IsSpeaked
		private bool _IsSpeaked;
		/// <summary>
		/// For an optional bool with a default of false, only true is ever written; false and
		/// absent are the same to a reader.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name="IsSpeaked", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool IsSpeaked
		{
			get { return _IsSpeaked; }
			set { _IsSpeaked = value; }
		}
		//IsUdp
		private bool _IsUdp;
		/// <summary>
		/// IsUdp has the same rule: only a true value reaches the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name="IsUdp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool IsUdp
		{
			get { return _IsUdp; }
			set { _IsUdp = value; }
		}
		//UnCoop
		private uint _UnCoop;
		/// <summary>
		/// The tag goes from 19 to 21; tag 20 is not declared, so it can only arrive through the
		/// extension object.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name="UnCoop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint UnCoop
		{
			get { return _UnCoop; }
			set { _UnCoop = value; }
		}
		//VipLevel
		private uint _VipLevel;
		/// <summary>
		/// VipLevel and VipCard are optional uints with a default of 0, so a 0 value costs no
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name="VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint VipLevel
		{
			get { return _VipLevel; }
			set { _VipLevel = value; }
		}
		//VipCard
		private uint _VipCard;
		[global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name="VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint VipCard
		{
			get { return _VipCard; }
			set { _VipCard = value; }
		}
		//Corp
		private UCorpInfo _Corp = null;
		/// <summary>
		/// A null Corp writes nothing. A set Corp is written as a length-delimited sub-message
		/// under tag 24, and it stays null after a read when tag 24 is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name="Corp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public UCorpInfo Corp
		{
			get { return _Corp; }
			set { _Corp = value; }
		}
		/// <summary>
		/// Holds any fields whose tags the contract does not declare, so a read followed by a write
		/// keeps them.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Delegates to protobuf-net, which allocates the store into the field by ref only when
		/// createIfMissing is true.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Every field is optional or a list, so an instance with no players and all counters at 0
	/// encodes to zero bytes, leaving only any extension data.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgTop")]
	public class MsgTop : ProtoBuf.IExtensible
	{
		public MsgTop() {}
		
		//玩家列表
		private readonly System.Collections.Generic.List<MsgPlayer> _players = new System.Collections.Generic.List<MsgPlayer>();
		/// <summary>
		/// This holds the same MsgPlayer type that MsgLoginResult.others uses, written under tag 1
		/// here instead of tag 4; the list is never null and is appended to on read.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="players", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<MsgPlayer> players
		{
			get { return _players; }
		}
		//观察总数
		private uint _WatchNum;
		/// <summary>
		/// WatchNum and EndTime are skipped on write when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="WatchNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint WatchNum
		{
			get { return _WatchNum; }
			set { _WatchNum = value; }
		}
		//退出游戏时间
		private uint _EndTime;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint EndTime
		{
			get { return _EndTime; }
			set { _EndTime = value; }
		}
		//自己的排名
		private uint _Rank;
		/// <summary>
		/// A Rank of 0 is skipped on write, so it reads back the same as an absent rank.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint Rank
		{
			get { return _Rank; }
			set { _Rank = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//球消息定义
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgBall")]
	public class MsgBall : ProtoBuf.IExtensible
	{
		/// <summary>
		/// id, type, x and y are required; own, score, color, nx and ny are optional and vanish
		/// from the output when 0.
		/// </summary>
		public MsgBall() {}
		
		private uint _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _type;
		/// <summary>
		/// type is a signed int in varint form, so negatives are sign-extended to 64 bits: -1 takes
		/// ten bytes, while 1 takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// The initializer 0 matches DefaultValue((ulong)0). If the two ever differed, a value
		/// equal to the DefaultValue would be skipped on write and then read back as the
		/// initializer.
		/// </summary>
		private ulong _own = 0;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="own", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute((ulong)0)]
		public ulong own
		{
			get { return _own; }
			set { _own = value; }
		}
		private uint _score;
		/// <summary>
		/// score and color are optional with a default of 0, so balls with 0 in either field carry
		/// no bytes for it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint score
		{
			get { return _score; }
			set { _score = value; }
		}
		private uint _color;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint color
		{
			get { return _color; }
			set { _color = value; }
		}
		private int _x;
		/// <summary>
		/// x and y are required signed ints, so negative coordinates cost ten bytes each, while
		/// small positive ones cost one or two.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name="x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		private int _y;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name="y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}
		private int _nx = 0;
		/// <summary>
		/// nx and ny are optional here, so a MsgBall with nx = 0 omits it, whereas BallMove
		/// declares the same names as required and always writes them.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="nx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int nx
		{
			get { return _nx; }
			set { _nx = value; }
		}
		private int _ny = 0;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name="ny", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int ny
		{
			get { return _ny; }
			set { _ny = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//球移动
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="BallMove")]
	public class BallMove : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Every field is required, so each BallMove always writes all five values, even zeros. It
		/// repeats MsgBall's id, x, y, nx and ny under different tag numbers (1 to 5 here, versus 1
		/// and 6 to 9 there).
		/// </summary>
		public BallMove() {}
		
		private uint _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _x;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		private int _y;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}
		private int _nx;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name="nx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nx
		{
			get { return _nx; }
			set { _nx = value; }
		}
		private int _ny;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name="ny", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ny
		{
			get { return _ny; }
			set { _ny = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//球吃球
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="BallEat")]
	public class BallEat : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Both values are required uints, so each BallEat always writes two varint fields, even
		/// when a value is 0.
		/// </summary>
		public BallEat() {}
		
		private uint _source;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint source
		{
			get { return _source; }
			set { _source = value; }
		}
		private uint _target;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint target
		{
			get { return _target; }
			set { _target = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//球分数
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="BallScore")]
	public class BallScore : ProtoBuf.IExtensible
	{
		/// <summary>
		/// score is required here but optional in MsgBall, so a BallScore of 0 is still written.
		/// </summary>
		public BallScore() {}
		
		private uint _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _score;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint score
		{
			get { return _score; }
			set { _score = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//场景消息组成
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgScene")]
	public class MsgScene : ProtoBuf.IExtensible
	{
		/// <summary>
		/// With all five lists empty the message still carries the required frame; frame 5, for
		/// example, encodes as 0x30 0x05, because the key (6 &lt;&lt; 3) | 0 is 48.
		/// </summary>
		public MsgScene() {}
		
		//多个事件
		private readonly System.Collections.Generic.List<BallEat> _eats = new System.Collections.Generic.List<BallEat>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="eats", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<BallEat> eats
		{
			get { return _eats; }
		}
		private readonly System.Collections.Generic.List<MsgBall> _adds = new System.Collections.Generic.List<MsgBall>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name="adds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<MsgBall> adds
		{
			get { return _adds; }
		}
		private readonly System.Collections.Generic.List<BallScore> _score = new System.Collections.Generic.List<BallScore>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name="score", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<BallScore> score
		{
			get { return _score; }
		}
		private readonly System.Collections.Generic.List<BallMove> _moves = new System.Collections.Generic.List<BallMove>();
		[global::ProtoBuf.ProtoMemberAttribute(4, Name="moves", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<BallMove> moves
		{
			// This getter works like the others and simply returns the single list instance.
			get {
				return _moves;
			}
		}
		private readonly System.Collections.Generic.List<uint> _removes = new System.Collections.Generic.List<uint>();
		/// <summary>
		/// removes has no IsPacked setting, so each id carries its own tag 5 key byte; three ids
		/// cost three key bytes plus their varints.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, Name="removes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> removes
		{
			get { return _removes; }
		}
		private uint _frame;
		/// <summary>
		/// frame is the only required field in MsgScene.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name="frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint frame
		{
			get { return _frame; }
			set { _frame = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// MsgPlayer is shared by MsgLoginResult.others, MsgTop.players and MsgAddPlayer.player. Its
	/// tags skip 5, 6 and 10, and its numbers differ from the same-named fields in MsgLoginResult.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgPlayer")]
	public class MsgPlayer : ProtoBuf.IExtensible
	{
		public MsgPlayer() {}
		
		private ulong _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// name has no initializer, so it is null until it is set or read, unlike
		/// MsgLoginResult.name, which starts as "".
		/// </summary>
		private string _name;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// The initializer 0 here matches DefaultValue((uint)0), so a value that is absent on read
		/// and a value that is skipped on write agree.
		/// </summary>
		private uint _local = 0;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="local", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute((uint)0)]
		public uint local
		{
			get { return _local; }
			set { _local = value; }
		}
		private uint _tname = 0;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="tname", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute((uint)0)]
		public uint tname
		{
			get { return _tname; }
			set { _tname = value; }
		}
		private uint _LifeNum = 0;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="LifeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute((uint)0)]
		public uint LifeNum
		{
			get { return _LifeNum; }
			set { _LifeNum = value; }
		}
		/// <summary>
		/// Objects uses tag 8 here but tag 13 in MsgLoginResult; each element is written with its
		/// own key.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _Objects = new System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMemberAttribute(8, Name="Objects", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> Objects
		{
			get { return _Objects; }
		}
		private uint _NameSkin = 0;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name="NameSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute((uint)0)]
		public uint NameSkin
		{
			get { return _NameSkin; }
			set { _NameSkin = value; }
		}
		private uint _VipLevel = 0;
		/// <summary>
		/// The tag jumps from 9 to 11 here, and tag 10 is not declared.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name="VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute((uint)0)]
		public uint VipLevel
		{
			get { return _VipLevel; }
			set { _VipLevel = value; }
		}
		private uint _VipCard = 0;
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name="VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute((uint)0)]
		public uint VipCard
		{
			get { return _VipCard; }
			set { _VipCard = value; }
		}
		/// <summary>
		/// Corp behaves like MsgLoginResult.Corp but uses tag 13; a null value is not written.
		/// </summary>
		private UCorpInfo _Corp = null;
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name="Corp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public UCorpInfo Corp
		{
			get { return _Corp; }
			set { _Corp = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgAddPlayer")]
	public class MsgAddPlayer : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The single required MsgPlayer is written as a length-delimited sub-message under tag 1.
		/// </summary>
		public MsgAddPlayer() {}
		
		private MsgPlayer _player;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="player", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public MsgPlayer player
		{
			get { return _player; }
			set { _player = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgRemovePlayer")]
	public class MsgRemovePlayer : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The only field is a required ulong id, the same type as MsgPlayer.id and MsgUdpLogin.id.
		/// </summary>
		public MsgRemovePlayer() {}
		
		private ulong _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong id
		{
			get { return _id; }
			set { _id = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//移动消息
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgMove")]
	public class MsgMove : ProtoBuf.IExtensible
	{
		/// <summary>
		/// way and power are required signed ints, so a negative value of either encodes in ten
		/// bytes.
		/// </summary>
		public MsgMove() {}
		
		private int _way;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="way", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int way
		{
			get { return _way; }
			set { _way = value; }
		}
		private int _power;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int power
		{
			get { return _power; }
			set { _power = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgUdpLogin")]
	public class MsgUdpLogin : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The id is required, so even an id of 0 encodes as 0x08 0x00.
		/// </summary>
		public MsgUdpLogin() {}
		
		private ulong _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong id
		{
			get { return _id; }
			set { _id = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgUdpMove")]
	public class MsgUdpMove : ProtoBuf.IExtensible
	{
		/// <summary>
		/// power is a uint here, while MsgMove.power is a signed int, so the two cannot hold the
		/// same range of values.
		/// </summary>
		public MsgUdpMove() {}
		
		private ulong _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _power;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint power
		{
			get { return _power; }
			set { _power = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="UdpBallMove")]
	public class UdpBallMove : ProtoBuf.IExtensible
	{
		public UdpBallMove() {}
		
		/// <summary>
		/// id is a required uint written as a varint, so its size varies with its value.
		/// </summary>
		private uint _id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private ulong _pos;
		/// <summary>
		/// FixedSize writes pos as fixed64, always eight bytes after the key 0x11 ((2 &lt;&lt; 3) |
		/// 1 is 17), or nine bytes in total, whatever its value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="pos", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgSceneUdpMove")]
	public class MsgSceneUdpMove : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The only field is the list, so an instance with no balls encodes to zero bytes.
		/// </summary>
		public MsgSceneUdpMove() {}
		
		/// <summary>
		/// Each UdpBallMove goes under tag 1 as its own sub-message; the list is never null and is
		/// appended to on read.
		/// </summary>
		private readonly System.Collections.Generic.List<UdpBallMove> _balls = new System.Collections.Generic.List<UdpBallMove>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="balls", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<UdpBallMove> balls
		{
			get { return _balls; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgBreak")]
	public class MsgBreak : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The only field is optional, so a BeBreak of 0 produces an empty message.
		/// </summary>
		public MsgBreak() {}
		
		private uint _BeBreak;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="BeBreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint BeBreak
		{
			get { return _BeBreak; }
			set { _BeBreak = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgFeed")]
	public class MsgFeed : ProtoBuf.IExtensible
	{
		/// <summary>
		/// MsgFeed declares no fields, so it encodes to zero bytes; only data kept in the extension
		/// object can add to that.
		/// </summary>
		public MsgFeed() {}
		
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[System.Serializable]
	[ProtoBuf.ProtoContractAttribute(Name="MsgRelife")]
	public class MsgRelife : ProtoBuf.IExtensible
	{
		/// <summary>
		/// All four fields are optional with defaults, so a fresh instance encodes to zero bytes,
		/// and only a non-empty name or nonzero values are written.
		/// </summary>
		public MsgRelife() {}
		
		private string _name = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private uint _time;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint time
		{
			get { return _time; }
			set { _time = value; }
		}
		private uint _frame;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint frame
		{
			get { return _frame; }
			set { _frame = value; }
		}
		/// <summary>
		/// The initializer default(uint) equals the DefaultValue, so a skipped field and an absent
		/// field read back alike.
		/// </summary>
		private uint _NameSkin = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="NameSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint NameSkin
		{
			get { return _NameSkin; }
			set { _NameSkin = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
