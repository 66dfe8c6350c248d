using System;
using System.Collections.Generic;

namespace UnityNetwork
{
	/// <summary>
	/// The one table of message numbers: each number the game sends or handles, the usercmd type of
	/// its body (for an HTTP request, the type of its reply), and per connection the handlers
	/// installed for them.
	///
	/// Numbers follow NetManager's ranges, 256 apart: team (TCP) from 0, battle from 256, chat from
	/// 512, chat forward from 768; HTTP requests from 1024. A TCP frame carries the whole number in
	/// two bytes; a UDP datagram carries battle messages only, in one byte, as the number minus 256.
	/// </summary>
	public class MessageData
	{
		public const int Team = 0;
		public const int Battle = 1 << 8;
		public const int Http = 4 << 8;

		// team server (TCP)
		public const int ClientHeartBeat = Team + 1;
		// battle server (UDP, or TCP)
		public const int MsgDeath = Battle + 1;
		// HTTP requests; the type is the reply's
		public const int ReqVipInfo = Http + 1;
		// lobby, login and social: team 10-99, battle 260-299, HTTP 1030-1099
		// team server: login with the key of RetTeamAddr; team and room creation; pushed notices
		public const int TeamLogin = Team + 10;
		public const int TeamLoginResult = Team + 11;
		public const int ReqCreateTeam = Team + 12;
		public const int RetCreateTeam = Team + 13;
		public const int ReqStartTeamGame = Team + 14;
		public const int RetTeamGameAddr = Team + 15;
		public const int ReqCreateBattle = Team + 16;
		public const int RetCreateBattle = Team + 17;
		public const int ReqCreateRoom = Team + 18;
		public const int RetIntoRoom = Team + 19;
		public const int RetPushMsg = Team + 20;
		// room server (TCP): login with a name and the room key, relife
		public const int MsgLogin = Battle + 4;
		public const int MsgLoginResult = Battle + 5;
		public const int MsgRelife = Battle + 6;
		// HTTP
		public const int ReqLogin = Http + 6;
		public const int ReqDetailInfoSelf = Http + 7;
		public const int ReqRelationStat = Http + 8;
		public const int ReqFollowList = Http + 9;
		public const int ReqRemarkList = Http + 10;
		public const int ReqSnsUserInfo = Http + 11;
		public const int ReqShopItems = Http + 12;
		public const int ReqCheckConnect = Http + 13;
		public const int ReqCorpInfo = Http + 14;
		public const int ReqNewBoxList = Http + 15;
		public const int ReqQuickTicket = Http + 16;
		public const int ReqTeamAddr = Http + 17;
		public const int ReqTeamOpenTime = Http + 18;
		public const int ReqRoomAddr = Http + 19;
		public const int ReqGLevelRankList = Http + 20;
		public const int ReqShareLink = Http + 26;
		// rank pages and relation pages: HTTP 1054-1073
		public const int ReqEatNumRankList = Http + 30;
		public const int ReqMvpNumRankList = Http + 31;
		public const int ReqFansNumRankList = Http + 32;
		public const int ReqFlowersRankList = Http + 33;
		public const int ReqStarsNumRankList = Http + 34;
		public const int ReqMedalRankList = Http + 35;
		public const int ReqLoveNumRankList = Http + 36;
		public const int ReqCorpCupRankList = Http + 37;
		public const int ReqCorpFansRankList = Http + 38;
		public const int ReqFansList = Http + 39;
		public const int ReqBlackList = Http + 40;
		public const int ReqBansList = Http + 41;
		// purchase and Facebook: HTTP 1120-1139
		public const int PayGetOrder = Http + 96;
		public const int ReqBindFB = Http + 97;
		public const int ReqChangePasswdFB = Http + 98;
		// album, ladder, shop, spectator: team 100-119, battle 300-319, HTTP 1140-1199
		// room server (TCP): the player list and watching a friend (login with the key of ReqWatchFriend)
		public const int ReqPlayerList = Battle + 44;
		public const int RetPlayerList = Battle + 45;
		public const int WatchLogin = Battle + 46;
		public const int WatchLoginResult = Battle + 47;
		// HTTP
		public const int ReqPhotoList = Http + 116;
		public const int ReqDelPhoto = Http + 117;
		public const int ReqPraisePhoto = Http + 118;
		public const int ReqDelPraisePhoto = Http + 119;
		public const int ReqShowPhoto = Http + 120;
		public const int ReqCheckReported = Http + 121;
		public const int ReqLadderInfo = Http + 122;
		public const int ReqUseGuardBar = Http + 123;
		public const int ReqFriendsList = Http + 124;
		public const int ReqWatchFriend = Http + 125;
		// sign-in and shop purchase: HTTP 1154-1163
		public const int ReqSigninInfo = Http + 130;
		public const int ReqAddSignin = Http + 131;
		public const int ReqBuyWidget = Http + 132;
		// survey, photo report and account rename: HTTP 1164-1173
		public const int ReqWenJuanAnswer = Http + 140;
		public const int ReqReport = Http + 141;
		public const int ReqChangeAccount = Http + 142;

		private static readonly Dictionary<int, Type> types = new Dictionary<int, Type>
		{
			{ ClientHeartBeat, typeof(usercmd.ClientHeartBeat) },
			{ MsgDeath, typeof(usercmd.MsgDeath) },
			{ ReqVipInfo, typeof(usercmd.RetVipInfo) },
			// lobby, login and social
			{ TeamLogin, typeof(usercmd.MsgLogin) },
			{ TeamLoginResult, typeof(usercmd.MsgLoginResult) },
			{ ReqCreateTeam, typeof(usercmd.ReqCreateTeam) },
			{ RetCreateTeam, typeof(usercmd.RetCreateTeam) },
			{ ReqStartTeamGame, typeof(usercmd.ReqStartGame) },
			{ RetTeamGameAddr, typeof(usercmd.RetTeamAddr) },
			{ ReqCreateBattle, typeof(usercmd.ReqCreateBattle) },
			{ RetCreateBattle, typeof(usercmd.RetCreateBattle) },
			{ ReqCreateRoom, typeof(usercmd.ReqJoinTRoom) },
			{ RetIntoRoom, typeof(usercmd.RetIntoRoom) },
			{ RetPushMsg, typeof(usercmd.RetPushMsgCmd) },
			{ MsgLogin, typeof(usercmd.MsgLogin) },
			{ MsgLoginResult, typeof(usercmd.MsgLoginResult) },
			{ MsgRelife, typeof(usercmd.MsgRelife) },
			{ ReqLogin, typeof(usercmd.RetLoginMsg) },
			{ ReqDetailInfoSelf, typeof(usercmd.RetDetailInfo) },
			{ ReqRelationStat, typeof(usercmd.RetRelationStat) },
			{ ReqFollowList, typeof(usercmd.RetFriendList) },
			{ ReqRemarkList, typeof(usercmd.RetRemarkList) },
			{ ReqSnsUserInfo, typeof(usercmd.SnsUserInfo) },
			{ ReqShopItems, typeof(usercmd.RetWidgetShop) },
			{ ReqCheckConnect, typeof(usercmd.RetCheckConnect) },
			{ ReqCorpInfo, typeof(usercmd.CorpInfo) },
			{ ReqNewBoxList, typeof(usercmd.RetNewBoxList) },
			{ ReqQuickTicket, typeof(usercmd.RetQuickTicket) },
			{ ReqTeamAddr, typeof(usercmd.RetTeamAddr) },
			{ ReqTeamOpenTime, typeof(usercmd.ReqCheckTeam) },
			{ ReqRoomAddr, typeof(usercmd.RetTeamAddr) },
			{ ReqGLevelRankList, typeof(usercmd.RetGLevelRankList) },
			{ ReqShareLink, typeof(usercmd.RetTeamAddr) },
			// rank pages and relation pages
			{ ReqEatNumRankList, typeof(usercmd.RetEatNumRankList) },
			{ ReqMvpNumRankList, typeof(usercmd.RetMvpNumRankList) },
			{ ReqFansNumRankList, typeof(usercmd.RetFansNumRankList) },
			{ ReqFlowersRankList, typeof(usercmd.RetFlowersRankList) },
			{ ReqStarsNumRankList, typeof(usercmd.RetStarsNumRankList) },
			{ ReqMedalRankList, typeof(usercmd.RetMedalRankList) },
			{ ReqLoveNumRankList, typeof(usercmd.RetLoveNumRankList) },
			{ ReqCorpCupRankList, typeof(usercmd.CorpList) },
			{ ReqCorpFansRankList, typeof(usercmd.CorpList) },
			{ ReqFansList, typeof(usercmd.RetFansList) },
			{ ReqBlackList, typeof(usercmd.RetBlackList) },
			{ ReqBansList, typeof(usercmd.RetBanInfoList) },
			// purchase and Facebook
			{ PayGetOrder, typeof(usercmd.ReqGetOrder) },
			{ ReqBindFB, typeof(usercmd.RetErrorMsg) },
			{ ReqChangePasswdFB, typeof(usercmd.RetResetPassword) },
			// album, ladder, shop, spectator
			{ ReqPlayerList, typeof(usercmd.PlayerInRoom) },
			{ RetPlayerList, typeof(usercmd.PlayerInRoom) },
			{ WatchLogin, typeof(usercmd.MsgLogin) },
			{ WatchLoginResult, typeof(usercmd.RetTReConnect) },
			{ ReqPhotoList, typeof(usercmd.RetPhotoList) },
			{ ReqDelPhoto, typeof(usercmd.RetErrorMsg) },
			{ ReqPraisePhoto, typeof(usercmd.RetErrorMsg) },
			{ ReqDelPraisePhoto, typeof(usercmd.RetErrorMsg) },
			{ ReqShowPhoto, typeof(usercmd.RetErrorMsg) },
			{ ReqCheckReported, typeof(usercmd.IsReportMsg) },
			{ ReqLadderInfo, typeof(usercmd.RetLadderInfoList) },
			{ ReqUseGuardBar, typeof(usercmd.RetErrorMsg) },
			{ ReqFriendsList, typeof(usercmd.RetFriendList) },
			{ ReqWatchFriend, typeof(usercmd.RetTeamAddr) },
			// sign-in and shop purchase
			{ ReqSigninInfo, typeof(usercmd.SigninInfo) },
			{ ReqAddSignin, typeof(usercmd.RetAddSignin) },
			{ ReqBuyWidget, typeof(usercmd.RetWidgetShop) },
			// survey, photo report and account rename
			{ ReqWenJuanAnswer, typeof(usercmd.RetErrorMsg) },
			{ ReqReport, typeof(usercmd.RetErrorMsg) },
			{ ReqChangeAccount, typeof(usercmd.RetErrorMsg) },
		};

		/// <summary>
		/// The body type of a message number, or null when the table has none.
		/// </summary>
		public static Type TypeOf (int msgNo)
		{
			Type t;
			return types.TryGetValue (msgNo, out t) ? t : null;
		}

		private readonly Dictionary<int, Action<object>> handlers = new Dictionary<int, Action<object>> ();

		/// <summary>
		/// Installs (or replaces) this connection's handler for a message number.
		/// </summary>
		public void Register<T> (int msgNo, Action<T> handler)
		{
			lock (handlers)
			{
				handlers[msgNo] = o => handler ((T)o);
			}
		}

		/// <summary>
		/// Set on the UDP connection's table, whose one-byte ids are battle numbers minus 256.
		/// </summary>
		public bool Udp;

		/// <summary>
		/// The number a received id stands for: on the UDP table the id + 256, else the id itself.
		/// </summary>
		public int Resolve (int msg)
		{
			return Udp ? msg + Battle : msg;
		}

		/// <summary>
		/// Runs the handler for msgNo with the decoded body; a number with no handler is dropped.
		/// </summary>
		public void Run (int msgNo, object body)
		{
			Action<object> h;
			lock (handlers)
			{
				handlers.TryGetValue (msgNo, out h);
			}
			if (h != null)
				h (body);
			else
				Debuger.Log ("[NET] no handler for message " + msgNo);
		}
	}
}
