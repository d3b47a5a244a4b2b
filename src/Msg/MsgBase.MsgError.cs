/*
 * Defines the shared result and error codes for the Msg protocol, serialized by protobuf-net as a
 * single enum. Each member carries a ProtoEnum attribute whose Name matches the member and whose
 * Value matches its C# constant, so the code on the wire equals the integer the program compares
 * against. Codes are grouped into numeric blocks, mostly by hundreds above 10000, with each
 * block's names sharing a theme such as item, match battle, room or auth. The numbers are the
 * contract with every peer that reads these messages, so existing values must not be renumbered or
 * reused.
 */
namespace Msg
{
	/// <summary>
	/// ProtoContract names the enum MsgError in any schema that protobuf-net builds from this type.
	/// Serializable lets the type take part in .NET runtime serialization as well as protobuf.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgError")]
	public enum MsgError
	{
		/// <summary>
		/// Invalid is the only negative code. Protobuf encodes negative enum values as 64-bit
		/// varints, so -1 takes ten bytes on the wire, while 0 and 1 take one byte each.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"Invalid", Value=-1)]
		Invalid = -1,
		/// <summary>
		/// Faild has the value 0, so default(MsgError) and any newly constructed field of this type
		/// hold Faild, not Invalid, until something is assigned.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"Faild", Value=0)]
		Faild = 0,
		/// <summary>
		/// Success is 1 and is the only member whose name marks a plain success. Every other member
		/// differs from it by value, so an equality test against Success treats all of them alike.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
		Success = 1,
		/// <summary>
		/// The 2xx block runs from 204 to 210 with no gaps. Any value from 128 upward, this one
		/// included, takes two varint bytes, and that holds up to 16383, which covers every code in
		/// this enum.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"PasswordError", Value=204)]
		PasswordError = 204,
		[global::ProtoBuf.ProtoEnum(Name=@"RoomIsEmpty", Value=205)]
		RoomIsEmpty = 205,
		[global::ProtoBuf.ProtoEnum(Name=@"PasswordWrongful", Value=206)]
		PasswordWrongful = 206,
		[global::ProtoBuf.ProtoEnum(Name=@"VersionError", Value=207)]
		VersionError = 207,
		[global::ProtoBuf.ProtoEnum(Name=@"OtherDeviceLogin", Value=208)]
		OtherDeviceLogin = 208,
		[global::ProtoBuf.ProtoEnum(Name=@"RecvMsgTimeOut", Value=209)]
		RecvMsgTimeOut = 209,
		[global::ProtoBuf.ProtoEnum(Name=@"PingTimeOut", Value=210)]
		PingTimeOut = 210,
		/// <summary>
		/// The 100xx block runs from 10001 to 10031 but skips 10006 and 10007. Casting either
		/// number to MsgError gives a value with no name: Enum.IsDefined returns false for it and
		/// ToString returns the digits.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ParamError", Value=10001)]
		ParamError = 10001,
		[global::ProtoBuf.ProtoEnum(Name=@"LoadCfgError", Value=10002)]
		LoadCfgError = 10002,
		[global::ProtoBuf.ProtoEnum(Name=@"NotFindTheUser", Value=10003)]
		NotFindTheUser = 10003,
		[global::ProtoBuf.ProtoEnum(Name=@"ConditionLimit", Value=10004)]
		ConditionLimit = 10004,
		[global::ProtoBuf.ProtoEnum(Name=@"EnterWorldError", Value=10005)]
		EnterWorldError = 10005,
		[global::ProtoBuf.ProtoEnum(Name=@"ServerPlayerCountFull", Value=10008)]
		ServerPlayerCountFull = 10008,
		[global::ProtoBuf.ProtoEnum(Name=@"NotAcceptNewRequest", Value=10009)]
		NotAcceptNewRequest = 10009,
		[global::ProtoBuf.ProtoEnum(Name=@"IsInMatchLadder", Value=10010)]
		IsInMatchLadder = 10010,
		[global::ProtoBuf.ProtoEnum(Name=@"IsInMatchRoom", Value=10011)]
		IsInMatchRoom = 10011,
		[global::ProtoBuf.ProtoEnum(Name=@"IsInMatchBattle", Value=10012)]
		IsInMatchBattle = 10012,
		[global::ProtoBuf.ProtoEnum(Name=@"KickedOutOfRoom", Value=10013)]
		KickedOutOfRoom = 10013,
		[global::ProtoBuf.ProtoEnum(Name=@"CancelAccont", Value=10014)]
		CancelAccont = 10014,
		[global::ProtoBuf.ProtoEnum(Name=@"DBError", Value=10015)]
		DBError = 10015,
		[global::ProtoBuf.ProtoEnum(Name=@"ExceptionError", Value=10016)]
		ExceptionError = 10016,
		[global::ProtoBuf.ProtoEnum(Name=@"PkStageSubmitError", Value=10017)]
		PkStageSubmitError = 10017,
		[global::ProtoBuf.ProtoEnum(Name=@"GMIsInvaild", Value=10018)]
		GMIsInvaild = 10018,
		[global::ProtoBuf.ProtoEnum(Name=@"PasswordErrorCountLimit", Value=10019)]
		PasswordErrorCountLimit = 10019,
		[global::ProtoBuf.ProtoEnum(Name=@"PkStageSubmitTextureError", Value=10020)]
		PkStageSubmitTextureError = 10020,
		[global::ProtoBuf.ProtoEnum(Name=@"FindObjectIsEmpty", Value=10021)]
		FindObjectIsEmpty = 10021,
		[global::ProtoBuf.ProtoEnum(Name=@"GMAddStoryError", Value=10022)]
		GMAddStoryError = 10022,
		[global::ProtoBuf.ProtoEnum(Name=@"PlayerNotExist", Value=10023)]
		PlayerNotExist = 10023,
		[global::ProtoBuf.ProtoEnum(Name=@"HasSameNameStage", Value=10024)]
		HasSameNameStage = 10024,
		[global::ProtoBuf.ProtoEnum(Name=@"ModuleDisable", Value=10025)]
		ModuleDisable = 10025,
		[global::ProtoBuf.ProtoEnum(Name=@"MotifHasSameName", Value=10026)]
		MotifHasSameName = 10026,
		[global::ProtoBuf.ProtoEnum(Name=@"StepNotEnough", Value=10027)]
		StepNotEnough = 10027,
		[global::ProtoBuf.ProtoEnum(Name=@"TimeNotEnough", Value=10028)]
		TimeNotEnough = 10028,
		[global::ProtoBuf.ProtoEnum(Name=@"StageProgressErr", Value=10029)]
		StageProgressErr = 10029,
		[global::ProtoBuf.ProtoEnum(Name=@"HasSameNameStory", Value=10030)]
		HasSameNameStory = 10030,
		[global::ProtoBuf.ProtoEnum(Name=@"StageConditionErr", Value=10031)]
		StageConditionErr = 10031,
		/// <summary>
		/// Codes 10100 to 10106 form one block whose names refer to the bag, items and costs.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"BagFull", Value=10100)]
		BagFull = 10100,
		[global::ProtoBuf.ProtoEnum(Name=@"ItemIsNotEnough", Value=10101)]
		ItemIsNotEnough = 10101,
		[global::ProtoBuf.ProtoEnum(Name=@"ItemIsEmpty", Value=10102)]
		ItemIsEmpty = 10102,
		[global::ProtoBuf.ProtoEnum(Name=@"ItemTypeLimit", Value=10103)]
		ItemTypeLimit = 10103,
		[global::ProtoBuf.ProtoEnum(Name=@"MaxBagNum", Value=10104)]
		MaxBagNum = 10104,
		[global::ProtoBuf.ProtoEnum(Name=@"NotHasEnoughCost", Value=10105)]
		NotHasEnoughCost = 10105,
		[global::ProtoBuf.ProtoEnum(Name=@"NotHasEnoughDiamond", Value=10106)]
		NotHasEnoughDiamond = 10106,
		/// <summary>
		/// Codes 10201 to 10203 form a short block beside the room and battle codes in 10011 and
		/// 10012, which are separate members with separate values.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"HasMatchRoom", Value=10201)]
		HasMatchRoom = 10201,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchRoomFull", Value=10202)]
		MatchRoomFull = 10202,
		[global::ProtoBuf.ProtoEnum(Name=@"InBattle", Value=10203)]
		InBattle = 10203,
		/// <summary>
		/// The 1025x block covers relations, friend and black lists, from 10251 to 10255.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"RelationExist", Value=10251)]
		RelationExist = 10251,
		[global::ProtoBuf.ProtoEnum(Name=@"FriendCountLimit", Value=10252)]
		FriendCountLimit = 10252,
		[global::ProtoBuf.ProtoEnum(Name=@"MySelfLimit", Value=10253)]
		MySelfLimit = 10253,
		[global::ProtoBuf.ProtoEnum(Name=@"ApplyAlreadySend", Value=10254)]
		ApplyAlreadySend = 10254,
		[global::ProtoBuf.ProtoEnum(Name=@"BlackCountLimit", Value=10255)]
		BlackCountLimit = 10255,
		/// <summary>
		/// Codes 10270 to 10277 sit in the same hundred as the relation block, starting at 10270,
		/// and mix money, purchase limits and story lookups.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"NotEnoughMoney", Value=10270)]
		NotEnoughMoney = 10270,
		[global::ProtoBuf.ProtoEnum(Name=@"ItemBuyLimit", Value=10271)]
		ItemBuyLimit = 10271,
		[global::ProtoBuf.ProtoEnum(Name=@"StoryNotExist", Value=10272)]
		StoryNotExist = 10272,
		[global::ProtoBuf.ProtoEnum(Name=@"StageNotExist", Value=10273)]
		StageNotExist = 10273,
		[global::ProtoBuf.ProtoEnum(Name=@"StoryBattleCreateTickError", Value=10274)]
		StoryBattleCreateTickError = 10274,
		[global::ProtoBuf.ProtoEnum(Name=@"StoryIsNotMyDownload", Value=10275)]
		StoryIsNotMyDownload = 10275,
		[global::ProtoBuf.ProtoEnum(Name=@"StoryIsNotHasRecord", Value=10276)]
		StoryIsNotHasRecord = 10276,
		[global::ProtoBuf.ProtoEnum(Name=@"StoryIsNotSurvivalType", Value=10277)]
		StoryIsNotSurvivalType = 10277,
		/// <summary>
		/// The 103xx block is the largest, running without gaps from 10301 to 10326, and covers
		/// match battles, story and stage battles, resets and sharing.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattleIsNotExist", Value=10301)]
		MatchBattleIsNotExist = 10301,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattleStateLess", Value=10302)]
		MatchBattleStateLess = 10302,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattleContestantIsMax", Value=10303)]
		MatchBattleContestantIsMax = 10303,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattlePlayerIsContains", Value=10304)]
		MatchBattlePlayerIsContains = 10304,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattlePassWordError", Value=10305)]
		MatchBattlePassWordError = 10305,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattlePlayerNotContains", Value=10306)]
		MatchBattlePlayerNotContains = 10306,
		/// <summary>
		/// These three members differ only by their trailing digit and value, so callers must tell
		/// them apart by the exact code.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattleCancelError1", Value=10307)]
		MatchBattleCancelError1 = 10307,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattleCancelError2", Value=10308)]
		MatchBattleCancelError2 = 10308,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattleCancelError3", Value=10309)]
		MatchBattleCancelError3 = 10309,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattleCreateTickError", Value=10310)]
		MatchBattleCreateTickError = 10310,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattleSignUpTickError", Value=10311)]
		MatchBattleSignUpTickError = 10311,
		[global::ProtoBuf.ProtoEnum(Name=@"CreateBattleLimit", Value=10312)]
		CreateBattleLimit = 10312,
		[global::ProtoBuf.ProtoEnum(Name=@"StoryBattleEnd", Value=10313)]
		StoryBattleEnd = 10313,
		[global::ProtoBuf.ProtoEnum(Name=@"CoverEmpty", Value=10314)]
		CoverEmpty = 10314,
		[global::ProtoBuf.ProtoEnum(Name=@"StoryBattleCreateError", Value=10315)]
		StoryBattleCreateError = 10315,
		[global::ProtoBuf.ProtoEnum(Name=@"MatchBattleEnd", Value=10316)]
		MatchBattleEnd = 10316,
		[global::ProtoBuf.ProtoEnum(Name=@"NotCreate", Value=10317)]
		NotCreate = 10317,
		[global::ProtoBuf.ProtoEnum(Name=@"ReplayCostErr", Value=10318)]
		ReplayCostErr = 10318,
		[global::ProtoBuf.ProtoEnum(Name=@"StageBattleEnd", Value=10319)]
		StageBattleEnd = 10319,
		[global::ProtoBuf.ProtoEnum(Name=@"BattleResetNumErr", Value=10320)]
		BattleResetNumErr = 10320,
		[global::ProtoBuf.ProtoEnum(Name=@"BattleResetErr", Value=10321)]
		BattleResetErr = 10321,
		[global::ProtoBuf.ProtoEnum(Name=@"OpenShareErr", Value=10322)]
		OpenShareErr = 10322,
		[global::ProtoBuf.ProtoEnum(Name=@"ShareResetLimitErr", Value=10323)]
		ShareResetLimitErr = 10323,
		[global::ProtoBuf.ProtoEnum(Name=@"BuyResetNumLimitErr", Value=10324)]
		BuyResetNumLimitErr = 10324,
		[global::ProtoBuf.ProtoEnum(Name=@"BattleNotPlay", Value=10325)]
		BattleNotPlay = 10325,
		[global::ProtoBuf.ProtoEnum(Name=@"ShouldBeReset", Value=10326)]
		ShouldBeReset = 10326,
		/// <summary>
		/// The 104xx block covers sign-up state, from 10401 to 10403.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"OfficialBattleNotOpen", Value=10401)]
		OfficialBattleNotOpen = 10401,
		[global::ProtoBuf.ProtoEnum(Name=@"AlreadySignUp", Value=10402)]
		AlreadySignUp = 10402,
		[global::ProtoBuf.ProtoEnum(Name=@"NotSignUp", Value=10403)]
		NotSignUp = 10403,
		/// <summary>
		/// The 105xx block has a single member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ResetTimesLimit", Value=10501)]
		ResetTimesLimit = 10501,
		/// <summary>
		/// The 106xx block covers rooms, from 10601 to 10606. These room codes are separate from
		/// RoomIsEmpty (205) and KickedOutOfRoom (10013).
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"IsNotLeader", Value=10601)]
		IsNotLeader = 10601,
		[global::ProtoBuf.ProtoEnum(Name=@"IsNotAllReady", Value=10602)]
		IsNotAllReady = 10602,
		[global::ProtoBuf.ProtoEnum(Name=@"KickRoomNotEnoughCost", Value=10603)]
		KickRoomNotEnoughCost = 10603,
		[global::ProtoBuf.ProtoEnum(Name=@"UpdateRoomInfoError", Value=10604)]
		UpdateRoomInfoError = 10604,
		[global::ProtoBuf.ProtoEnum(Name=@"RoomNotExists", Value=10605)]
		RoomNotExists = 10605,
		[global::ProtoBuf.ProtoEnum(Name=@"RoomNotIn", Value=10606)]
		RoomNotIn = 10606,
		/// <summary>
		/// Despite the endings of their names, these two codes are their own values, 10701 and
		/// 10702, and not Success (1).
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"AddBlackListSucces", Value=10701)]
		AddBlackListSucces = 10701,
		[global::ProtoBuf.ProtoEnum(Name=@"AddFrindSendSucces", Value=10702)]
		AddFrindSendSucces = 10702,
		/// <summary>
		/// Seven members that share a stem and are numbered 1 to 7 match codes 10801 to 10807 in
		/// order, so the suffix always equals the code minus 10800.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"JDCardIsInvaild1", Value=10801)]
		JDCardIsInvaild1 = 10801,
		[global::ProtoBuf.ProtoEnum(Name=@"JDCardIsInvaild2", Value=10802)]
		JDCardIsInvaild2 = 10802,
		[global::ProtoBuf.ProtoEnum(Name=@"JDCardIsInvaild3", Value=10803)]
		JDCardIsInvaild3 = 10803,
		[global::ProtoBuf.ProtoEnum(Name=@"JDCardIsInvaild4", Value=10804)]
		JDCardIsInvaild4 = 10804,
		[global::ProtoBuf.ProtoEnum(Name=@"JDCardIsInvaild5", Value=10805)]
		JDCardIsInvaild5 = 10805,
		[global::ProtoBuf.ProtoEnum(Name=@"JDCardIsInvaild6", Value=10806)]
		JDCardIsInvaild6 = 10806,
		[global::ProtoBuf.ProtoEnum(Name=@"JDCardIsInvaild7", Value=10807)]
		JDCardIsInvaild7 = 10807,
		/// <summary>
		/// Every member in the 109xx block has the Auth prefix, from 10901 to 10909.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"AuthCommentErr", Value=10901)]
		AuthCommentErr = 10901,
		[global::ProtoBuf.ProtoEnum(Name=@"AuthCreateRoomErr", Value=10902)]
		AuthCreateRoomErr = 10902,
		[global::ProtoBuf.ProtoEnum(Name=@"AuthCreateMatchBattleErr", Value=10903)]
		AuthCreateMatchBattleErr = 10903,
		[global::ProtoBuf.ProtoEnum(Name=@"AuthCreateStoryBattleErr", Value=10904)]
		AuthCreateStoryBattleErr = 10904,
		[global::ProtoBuf.ProtoEnum(Name=@"AuthSubmitStageErr", Value=10905)]
		AuthSubmitStageErr = 10905,
		[global::ProtoBuf.ProtoEnum(Name=@"AuthSubmitStotyErr", Value=10906)]
		AuthSubmitStotyErr = 10906,
		[global::ProtoBuf.ProtoEnum(Name=@"AuthSubmitPkStotyErr", Value=10907)]
		AuthSubmitPkStotyErr = 10907,
		[global::ProtoBuf.ProtoEnum(Name=@"AuthChallenageErr", Value=10908)]
		AuthChallenageErr = 10908,
		[global::ProtoBuf.ProtoEnum(Name=@"AuthRecommendErr", Value=10909)]
		AuthRecommendErr = 10909,
		/// <summary>
		/// PassWordError (11001) and PasswordError (204) are separate members whose names differ
		/// only in letter case. Any lookup by name that ignores case can confuse them.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"PassWordError", Value=11001)]
		PassWordError = 11001,
		[global::ProtoBuf.ProtoEnum(Name=@"PayeeInfoError", Value=11002)]
		PayeeInfoError = 11002,
		/// <summary>
		/// This is the last member, so it has no trailing comma. A new code needs its own unused
		/// number, the same in the ProtoEnum Value as in the C# constant, because the attribute
		/// Value is what goes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"PayeeError", Value=11003)]
		PayeeError = 11003
	}
	
}
