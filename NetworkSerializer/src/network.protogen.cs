// The network message contracts: one class for each type that NetworkSerializer registers. Each
// derives from Extensible so that the fields a Read does not know travel on as extension data.
// Only the fields that the code uses are declared; repeated ones are lists that are never replaced.
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
	public partial class AchievementUpdated : Extensible { }
	public partial class AddFriend : Extensible
	{
		/// <summary>
		/// On a new instance playerID is 0 and name is null, so a sender that fills in only one of
		/// the two leaves the other at that default.
		/// </summary>
		public long playerID;
		/// <summary>
		/// Nothing on this type checks length or content, so name can hold any string, including an
		/// empty one or null.
		/// </summary>
		public string name;
	}
	public partial class AddFriendResult : Extensible
	{
		/// <summary>
		/// status is a bare int with no enum attached, so its values get their meaning only from
		/// the code that reads them; a new instance holds 0.
		/// </summary>
		public int status;
		/// <summary>
		/// message starts as null, so code that shows it must handle a result that carries only a
		/// status.
		/// </summary>
		public string message;
	}
	public partial class Alert : Extensible { }
	public partial class AlertResult : Extensible { }
	public partial class ApplyEvent : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class BanClanMember : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class BanPlayer : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class BrushEnded : Extensible { }
	public partial class BrushMoved : Extensible { }
	public partial class BrushStarted : Extensible { }
	public partial class BuyBingo : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class BuyChangeClanName : Extensible { }
	public partial class BuyChangeClanNameColor : Extensible { }
	public partial class BuyChangeName : Extensible { }
	public partial class BuyChangeNameColor : Extensible { }
	public partial class BuyChangePetName : Extensible { }
	public partial class BuyItem : Extensible { }
	public partial class BuyItemResult : Extensible
	{
		/// <summary>
		/// This status and message pair repeats the one on AddFriendResult, but the two classes
		/// share no base type other than Extensible, so code that handles both must treat each type
		/// on its own.
		/// </summary>
		public int status;
		public string message;
	}
	public partial class BuyMaterialDeal : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class BuyMegaphone : Extensible { }
	public partial class BuyRandombox : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class BuyWillText : Extensible { }
	public partial class CancelWaitHideAndSeek : Extensible { }
	public partial class CancelWaitMafiaGame : Extensible { }
	public partial class CancelWaitRankGame : Extensible { }
	public partial class ChangeBingoBoard : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ChangeBingoFinalReward : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ChangeClanDesc : Extensible { }
	public partial class ChangeClanDescResult : Extensible { }
	public partial class ChangeClanNotice : Extensible { }
	public partial class ChangeClanNoticeResult : Extensible { }
	public partial class ChangeFarmIntroduction : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ChangeFarmSettings : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ChangeIntroduction : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ChatActive : Extensible { }
	public partial class Chats : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ChatSeen : Extensible { }
	public partial class ChatWrite : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class CheckedEdges : Extensible { }
	public partial class CheckSendGiftTo : Extensible { }
	public partial class CheckSendGiftToResult : Extensible { }
	public partial class ClanSay : Extensible { }
	public partial class ClearBossAttack : Extensible { }
	public partial class ClearCanvas : Extensible { }
	public partial class ClearChat : Extensible { }
	public partial class ClearFarm : Extensible { }
	public partial class ClearNextInitializationTime : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class CompleteGooglePlayAchievement : Extensible { }
	public partial class ComposeCubes : Extensible { }
	public partial class ComposeCubesResult : Extensible
	{
		/// <summary>
		/// Packet.Type has a member COMPOSE_CUBES_RESULT with value 312, but nothing in these
		/// classes links that value to this type.
		/// </summary>
		public int status;
		public string message;
	}
	public partial class CreateClan : Extensible { }
	public partial class CreateClanResult : Extensible { }
	public partial class CreateRoom : Extensible { }
	public partial class DeleteFarmGuestbook : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class DestroyClan : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class DoBossAttack : Extensible { }
	public partial class DoClanFeature : Extensible { }
	public partial class DoClanFeatureResult : Extensible { }
	public partial class EditRoom : Extensible { }
	public partial class EndedMoralEducation : Extensible { }
	public partial class EquipCube : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class FieldAttack : Extensible { }
	public partial class FieldAttacked : Extensible { }
	public partial class FieldUpdated : Extensible { }
	public partial class FireRoomEvent : Extensible { }
	public partial class FollowFriend : Extensible
	{
		/// <summary>
		/// FollowFriend carries only the target playerID, which is 0 until it is set.
		/// </summary>
		public long playerID;
	}
	public partial class FollowFriendResult : Extensible
	{
		/// <summary>
		/// FollowFriendResult has a message but no status field, unlike AddFriendResult, so success
		/// cannot be read from a status code here.
		/// </summary>
		public string message;
	}
	public partial class FoundHideAndSeek : Extensible { }
	public partial class FoundMafiaGame : Extensible { }
	public partial class FoundRankGame : Extensible { }
	public partial class GetAchievementReward : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetAchievements : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetBingo : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetClan : Extensible { }
	public partial class GetClanResult : Extensible { }
	public partial class GetCoinSupplyInfo : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetCoinSupplyReward : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetCollectingEvent : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetCubes : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetDailyAttendanceReward : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetEventDetails : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetFarmGuestbook : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetFarmRooms : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetFriendRecommendation : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetFriends : Extensible { }
	public partial class GetFriendsResult : Extensible
	{
		/// <summary>
		/// The readonly field holds the same list object for the life of the instance, so each
		/// result starts with its own empty, non-null list, and a reader fills or empties it with
		/// Add or Clear rather than by assignment.
		/// </summary>
		public readonly List<TPlayer> friends = new List<TPlayer>();
		/// <summary>
		/// followers is a separate list from friends, and nothing here stops the same TPlayer
		/// object from appearing in both.
		/// </summary>
		public readonly List<TPlayer> followers = new List<TPlayer>();
		/// <summary>
		/// allowFollowing is false on a new instance until a reader or sender sets it.
		/// </summary>
		public bool allowFollowing;
	}
	public partial class GetFurnitureReward : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetMailbox : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetMatchedPlayerCount : Extensible
	{
		public partial class Result : Extensible
		{
			/// <summary>
			/// count belongs to the nested type, which is reached as GetMatchedPlayerCount.Result;
			/// it is a signed int that starts at 0.
			/// </summary>
			public int count;
		}
	}
	public partial class GetPlayerInfo : Extensible { }
	public partial class GetPlayerInfoResult : Extensible { }
	public partial class GetPocketMoney : Extensible { }
	public partial class GetRecommendationReward : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetReplayMetaInfo : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GetRooms : Extensible { }
	public partial class GetRoomsResult : Extensible { }
	public partial class GetStats : Extensible { }
	public partial class GetStatsResult : Extensible { }
	public partial class GiveClan : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class GotCubePoint : Extensible { }
	public partial class GotGachaItems : Extensible { }
	public partial class GotMegaphone : Extensible { }
	public partial class InviteClan : Extensible { }
	public partial class InviteClanResult : Extensible { }
	public partial class InviteFriend : Extensible
	{
		/// <summary>
		/// InviteFriend carries only the target playerID; the matching result type carries only a
		/// message.
		/// </summary>
		public long playerID;
	}
	public partial class InviteFriendResult : Extensible
	{
		public string message;
	}
	public partial class JoinChat : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class JoinClan : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class JoinEvent : Extensible { }
	public partial class JoinEventResult : Extensible { }
	public partial class JoinPlayerFarm : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class JoinRoom : Extensible { }
	public partial class JoinRoomResult : Extensible { }
	public partial class LeaveChat : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class LeaveClan : Extensible { }
	public partial class LeaveClanResult : Extensible { }
	public partial class LeaveRoom : Extensible { }
	public partial class LeaveRoomResult : Extensible { }
	public partial class LikePlayer : Extensible
	{
		/// <summary>
		/// The request field is on the outer LikePlayer type, while its nested Result declares no
		/// fields of its own.
		/// </summary>
		public long playerID;
		public partial class Result : Extensible { }
	}
	public partial class Login : Extensible { }
	public partial class LoginEdge : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class LoginResult : Extensible { }
	public partial class MakePublic : Extensible { }
	public partial class MapObjectDetouched : Extensible { }
	public partial class MapObjectTouched : Extensible { }
	public partial class MessageFriend : Extensible
	{
		/// <summary>
		/// MessageFriend pairs the target playerID with the text to send; both keep their defaults,
		/// 0 and null, until they are assigned.
		/// </summary>
		public long playerID;
		public string text;
	}
	public partial class MessageFriendResult : Extensible
	{
		/// <summary>
		/// As with the other friend results that have no status field, the only field declared here
		/// is message.
		/// </summary>
		public string message;
	}
	public partial class MoveTile : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class OpenCube : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class OpenCubeSlot : Extensible
	{
		/// <summary>
		/// slot is on the outer request; the nested Result below has its own status and message, so
		/// the slot value is not returned in the result.
		/// </summary>
		public int slot;
		public partial class Result : Extensible
		{
			/// <summary>
			/// OpenCubeSlot.Result reuses the status and message pair seen on BuyItemResult, again
			/// as an unrelated type.
			/// </summary>
			public int status;
			public string message;
		}
	}
	public partial class OptionalItemSelected : Extensible
	{
		/// <summary>
		/// optionalItem is a long, while the selections that go with it are int indexes in the list
		/// below.
		/// </summary>
		public long optionalItem;
		/// <summary>
		/// List keeps the order in which indexes are added, and nothing here rejects duplicates or
		/// indexes that are out of range.
		/// </summary>
		public readonly List<int> selectedItemIndexes = new List<int>();
	}
	public partial class Packet : Extensible
	{
		/// <summary>
		/// Inside Packet, the simple name Type means the nested enum below and not System.Type. A
		/// new Packet has type 0, which matches no named member because the lowest value is 100.
		/// </summary>
		public Type type;
		/// <summary>
		/// id is a long and starts at 0 on a new Packet.
		/// </summary>
		public long id;
		/// <summary>
		/// The enum's underlying type is int, and every value is set explicitly. Unnamed values
		/// such as 116, 125 and 133 can still be cast to Type, but Enum.IsDefined returns false for
		/// them.
		/// </summary>
		public enum Type
		{
			/// <summary>
			/// Ping here is an enum member and is separate from the network.Ping class. Outside the
			/// enum it must be written as Type.Ping or Packet.Type.Ping.
			/// </summary>
			Ping = 100,
			Pong = 101,
			ServerUpdate = 102,
			ClientConnect = 103,
			ClientConnected = 104,
			ClientDisconnect = 105,
			ClientDisconnected = 106,
			PlayerUpdate = 107,
			PlayerDisconnected = 108,
			LocalPlayer = 109,
			ClientHasData = 110,
			ClientGetsData = 111,
			ConnectTest = 112,
			ConnectedTest = 113,
			ClientDeniedNamespace = 114,
			UpdateHumanType = 115,
			ServerReceivedAssets = 117,
			SelfMovementUpdate = 118,
			SelfUseItem = 119,
			Summon = 120,
			CustomScriptCommand = 121,
			ServerBlueprintScan = 122,
			SelfAttack = 123,
			ClientSpring = 124,
			PlayerSleeping = 126,
			SelfRespawn = 127,
			ModifyRefinery = 128,
			ClientViewChangeInventoryOwner = 129,
			ClientModifyContainer = 130,
			ClientViewModifySlot = 131,
			ClientViewRequestSlot = 132,
			ClientAttack = 134,
			ClientHurt = 135,
			ClientWantsBuildCode = 136,
			ServerReceiveBuildCode = 137,
			ClientPlaceAppliance = 138,
			ClientChatMessage = 139,
			ChatMessage = 140,
			ClientUseHolding = 141,
			ClientPickupItem = 142,
			ClientSpawnItem = 143,
			ClientConstructStructure = 144,
			ClientConstructRecipe = 145,
			ClientConstructDeriveUsed = 146,
			DebugInfo = 147,
			ClientRegisterReceive = 148,
			ClientRegisterSend = 149,
			ClientGrantClaim = 150,
			AdminUpdateRegions = 151,
			AdminCleanup = 152,
			ClientPlaceDoor = 153,
			ClientModifyAirlock = 154,
			RequestSleepingBagLocationList = 155,
			SleepingBagLocationList = 156,
			ServerCustomScriptCommand = 157,
			Moderation = 158,
			AdminWeatherUpdate = 159,
			ForceWeather = 160,
			AdminPlayerUpdate = 161,
			ClientActiveItem = 162,
			ClientUseItem = 163,
			LifetimeData = 164,
			RequestNetworkItem = 165,
			ClientDisassemble = 166,
			ClientActiveItemReload = 167,
			ServerSwapHolding = 168,
			ClientSwapItems = 169,
			ClientDropItem = 170,
			ClientTransferItem = 171,
			ClientUpdateOwnerShortCut = 172,
			UpdateVehicleRental = 173,
			UpdateVehicleDead = 174,
			NPCSpawn = 175,
			NPCKillDead = 176,
			NPCTakeDamage = 177,
			NPCTarget = 178,
			NPCContinueMoving = 179,
			NPCTargetMelee = 180,
			NPCTargetDistant = 181,
			ClientNetworkTest = 182,
			ServerNetworkTest = 183,
			ClientOpenWorkshopItem = 184,
			QueryGUIDResponses = 185,
			AnimalSpawn = 186,
			RespawnMainPlayer = 187,
			ReplicatorRequestDownload = 188,
			ReplicatorRequestUpload = 189,
			ResourceAddUpdate = 190,
			ResourceRemove = 191,
			ClientDestroyStructure = 192,
			SleepingBagRemove = 193,
			ClientRoadRequest = 194,
			ClientRoadReplace = 195,
			ClientTransferVehicle = 196,
			InvokeLoudSound = 197,
			ForceUpdateStructure = 198,
			ModifyBuildPermission = 199,
			ClientUpdateYaw = 200,
			ClientActiveDoor = 201,
			ClientActiveBinaryState = 202,
			ClientSignSave = 203,
			ClientSignEdit = 204,
			ClientDoorKeycodeInput = 205,
			ClientOpenConsole = 206,
			ClientVendingMachine = 207,
			ClientNextScreen = 208,
			ClientCancelScreen = 209,
			PlayerScores = 210,
			SendUser = 211,
			SendUserList = 212,
			/// <summary>
			/// These members are used by name exactly as they are declared, and their values
			/// continue the run from 213 to 216.
			/// </summary>
			SSupdSet = 213,
			SSupd = 214,
			SSdeny = 215,
			SSrequest = 216,
			ClientGetNetUser = 217,
			ClientLockStructure = 218,
			UnlockStructure = 219,
			ClientUpdateStructure = 220,
			ClientSendHook = 221,
			ServerReceiveHook = 222,
			GetServerStatusInfo = 223,
			GetServerStatus = 224,
			ClientBedTransfer = 225,
			ClientUserGroups = 226,
			TravelRequest = 227,
			TravelCancel = 228,
			TravelAccepted = 229,
			TravelCommitted = 230,
			TravelUpdate = 231,
			TravelData = 232,
			ClientAssignBed = 233,
			ClientRepair = 234,
			ServerBeginMount = 235,
			ServerEndMount = 236,
			ClientMountRequest = 237,
			AdminGiveCoins = 238,
			UpdateCoins = 239,
			PurchaseCoinModifier = 240,
			PurchaseWarp = 241,
			PurchaseExpire = 242,
			PurchaseRequest = 243,
			PurchaseCommit = 244,
			ClientLoadScreenProgress = 245,
			ClientLoadScreenFinalize = 246,
			ServerLoadScreenStart = 247,
			ServerLoadScreenFinalize = 248,
			Pack = 249,
			ClientPickupTeleport = 250,
			UpdateClaim = 251,
			PlayerDead = 252,
			ClientOpenSign = 253,
			SetPlayerLife = 254,
			/// <summary>
			/// This member is 255, the last value that fits in a byte. For example,
			/// (byte)Type.EffectRequest, whose value is 256, gives 0, so values from here on need
			/// at least 16 bits.
			/// </summary>
			ServerOpenWorkshopURL = 255,
			EffectRequest = 256,
			PlayerAim = 257,
			PlatformShareWorkShopRequest = 258,
			PlatformShareWorkShopResponse = 259,
			ClientBuildBarricade = 260,
			ClientBarricadeStash = 261,
			ClientClaimBed = 262,
			HitMarker = 263,
			RepackingArmor = 264,
			CancelRepackingArmor = 265,
			PreviewDye = 266,
			ClearPreviewDye = 267,
			DyeArmor = 268,
			RepackingArmorConfirm = 269,
			CancelDyeArmor = 270,
			PreviewIndieProduct = 271,
			ClearIndieProductPreview = 272,
			PurchaseIndieProduct = 273,
			AddIndieProductToInventory = 274,
			CancelPurchaseIndieProduct = 275,
			StartRepair = 276,
			CancelRepair = 277,
			ClientGathering = 278,
			ClientGatheringCancel = 279,
			ClientMeleeChangeState = 280,
			ClientMeleeHit = 281,
			ClientWish = 282,
			ServerWish = 283,
			ServerWishRemove = 284,
			SteamTextFilterRequest = 285,
			SteamTextFilterResponse = 286,
			ClientAimStatus = 287,
			RequestDatabaseVersion = 288,
			ReturnDatabaseVersion = 289,
			ClientTextFilterRequest = 290,
			ServerTextFilterResponse = 291,
			TicketResolverStart = 292,
			TicketResolverStep = 293,
			TicketResolverFinish = 294,
			ServerInventoryTicketValidity = 295,
			ClientVehicleStashData = 296,
			ClientBarricadeStorageData = 297,
			ClientStructureStorageData = 298,
			ClientStructureStorageExData = 299,
			/// <summary>
			/// ClientLoadScreenCancel, at 300, has the same value as ADD_FRIEND. Each value from
			/// 300 to 315 in this run is shared with one member of the block starting at
			/// ADD_FRIEND.
			/// </summary>
			ClientLoadScreenCancel = 300,
			ServerLoadScreenCanceled = 301,
			ClientSendOwnershipTicket = 302,
			UpdateLifeData = 303,
			ClientRequestPlayerPreferences = 304,
			ClientPlayerPreferences = 305,
			ClientShowboxItemImport = 306,
			ClientShowboxItemExport = 307,
			AdminShutdownServerVisual = 308,
			/// <summary>
			/// AdminPlayerList is 309, the same value as GetMatchedPlayerCount further down, so the
			/// two compare equal.
			/// </summary>
			AdminPlayerList = 309,
			ClientDirtyBehaviour = 310,
			ClientMethodCalls = 311,
			ClientReceivedResources = 312,
			ClientSubscribeWorkshopItem = 313,
			RequestMerchantPreview = 314,
			CancelMerchantPreview = 315,
			RequestPurchaseMerchant = 316,
			CancelPurchaseMerchant = 317,
			AddMerchantProductToInventory = 318,
			PluginKeyValueStoreResponse = 319,
			ServerDirtyBehaviour = 320,
			ServerMethodCalls = 321,
			ClientUpdateWorkstation = 322,
			/// <summary>
			/// Three runs of eight members use one type order: Boolean, Byte, UInt16, UInt32,
			/// Int32, Single, Vector3, Double. The runs start at 323, 331 and 339. For example,
			/// ClientExecuteUpdateMetadataInt32 is 331 + 4 = 335.
			/// </summary>
			ClientExecuteMetadataBoolean = 323,
			ClientExecuteMetadataByte = 324,
			ClientExecuteMetadataUInt16 = 325,
			ClientExecuteMetadataUInt32 = 326,
			ClientExecuteMetadataInt32 = 327,
			ClientExecuteMetadataSingle = 328,
			ClientExecuteMetadataVector3 = 329,
			ClientExecuteMetadataDouble = 330,
			/// <summary>
			/// The Update run starts at 331, which is 8 above the start of the run before it, so
			/// each member here is its counterpart's value plus 8.
			/// </summary>
			ClientExecuteUpdateMetadataBoolean = 331,
			ClientExecuteUpdateMetadataByte = 332,
			ClientExecuteUpdateMetadataUInt16 = 333,
			ClientExecuteUpdateMetadataUInt32 = 334,
			ClientExecuteUpdateMetadataInt32 = 335,
			ClientExecuteUpdateMetadataSingle = 336,
			ClientExecuteUpdateMetadataVector3 = 337,
			ClientExecuteUpdateMetadataDouble = 338,
			/// <summary>
			/// The Exception run starts at 339, which is 16 above the first run;
			/// ClientExecuteExceptionMetadataDouble is 339 + 7 = 346.
			/// </summary>
			ClientExecuteExceptionMetadataBoolean = 339,
			ClientExecuteExceptionMetadataByte = 340,
			ClientExecuteExceptionMetadataUInt16 = 341,
			ClientExecuteExceptionMetadataUInt32 = 342,
			ClientExecuteExceptionMetadataInt32 = 343,
			ClientExecuteExceptionMetadataSingle = 344,
			ClientExecuteExceptionMetadataVector3 = 345,
			ClientExecuteExceptionMetadataDouble = 346,
			CheckForVersionUpdate = 347,
			ClientCustomMenu = 348,
			ServerCustomMenu = 349,
			ClientCustomMenuButton = 350,
			ServerOpenModuleWhitelistUI = 351,
			ClientRequestModuleWhitelist = 352,
			ClientSendModuleWhitelist = 353,
			ServerSendModuleWhitelistResponse = 354,
			ClientOpenBinaryModuleWhitelistUI = 355,
			ClientSendBinaryModuleWhitelist = 356,
			ClientSendBinaryModuleWhitelistResponse = 357,
			ClientSetMissionCompleted = 358,
			ClientOpenMission = 359,
			ClientMissionStatus = 360,
			ServerForceSetMissionCompleted = 361,
			ServerPlayerReceiveCoroutine = 362,
			ClientPromoCode = 363,
			SteamAuthTicketValidity = 364,
			RequestShowboxItemExport = 365,
			FinishShowboxItemExport = 366,
			RequestShowboxItemImport = 367,
			FinishShowboxItemImport = 368,
			AddActiveGatherNode = 369,
			RemoveActiveGatherNode = 370,
			ClientSendPlayerPreferences = 371,
			/// <summary>
			/// This member, at 372, is the last one before the jump to 500, so values 373 to 499
			/// have no names.
			/// </summary>
			ServerSendPlayerPreferences = 372,
			/// <summary>
			/// The Entity members use their own block from 500 to 506, away from the 100 to 372
			/// range.
			/// </summary>
			EntityUpdatePosition = 500,
			EntityUpdateRotation = 501,
			EntityUpdateTransform = 502,
			EntityUpdateMetadata = 503,
			EntityMultiUpdateMetadata = 504,
			EntityUpdateMovement = 505,
			EntityMultiUpdateMovement = 506,
			/// <summary>
			/// ADD_FRIEND through BUY_MEGAPHONE reuse 300 to 315, which already belong to
			/// ClientLoadScreenCancel through CancelMerchantPreview. Each such pair compares equal,
			/// a switch cannot have case labels for both members of a pair, and ToString on such a
			/// value may return either name.
			/// </summary>
			ADD_FRIEND = 300,
			REMOVE_FRIEND = 301,
			FOLLOW_FRIEND = 302,
			INVITE_FRIEND = 303,
			MESSAGE_FRIEND = 304,
			GET_FRIENDS = 305,
			TOGGLE_FOLLOWING = 306,
			SEARCH_PLAYER = 307,
			LIKE_PLAYER = 308,
			/// <summary>
			/// This member has the same name as the GetMatchedPlayerCount class but lives in the
			/// enum's scope, so it must be qualified as Type.GetMatchedPlayerCount; its value, 309,
			/// also equals AdminPlayerList.
			/// </summary>
			GetMatchedPlayerCount = 309,
			UPDATE_PLAYER = 310,
			SEND_CENTER_LABEL = 311,
			COMPOSE_CUBES_RESULT = 312,
			WORLD_DISCONNECT = 313,
			ROOM_UPDATED = 314,
			BUY_MEGAPHONE = 315,
		}
	}
	public partial class Ping : Extensible { }
	public partial class PlayerJoined : Extensible { }
	public partial class PlayerLeft : Extensible { }
	public partial class PlayerUpdated : Extensible
	{
		/// <summary>
		/// player is null until it is assigned, and even then the TPlayer parts it holds may each
		/// be null.
		/// </summary>
		public TPlayer player;
	}
	public partial class PlayMoralEducation : Extensible { }
	public partial class PostFarmGuestbook : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ProgressStateUpdated : Extensible { }
	public partial class PutTile : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class PutWaterTile : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ReadMail : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class RecommendFriend : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class RefreshBottomBar : Extensible { }
	public partial class RemoveFriend : Extensible
	{
		/// <summary>
		/// RemoveFriend carries only playerID, while RemoveFriendResult below returns both status
		/// and message.
		/// </summary>
		public long playerID;
	}
	public partial class RemoveFriendResult : Extensible
	{
		/// <summary>
		/// status is again a bare int that starts at 0, and message starts as null.
		/// </summary>
		public int status;
		public string message;
	}
	public partial class RepairStateUpdated : Extensible { }
	public partial class RequestSelectionOptionalItem : Extensible { }
	public partial class RoomPlayerUpdated : Extensible { }
	public partial class RoomStateChanged : Extensible { }
	public partial class RoomUpdated : Extensible
	{
		/// <summary>
		/// room is null on a new instance; its players and teamResult are separate objects that a
		/// reader must check on their own.
		/// </summary>
		public TRoom room;
	}
	public partial class Say : Extensible { }
	public partial class SearchPlayer : Extensible
	{
		/// <summary>
		/// Nothing here limits keyword, so it can be empty or null.
		/// </summary>
		public string keyword;
	}
	public partial class SearchPlayerResult : Extensible
	{
		/// <summary>
		/// The matches come back as full TPlayer objects in a list that is never null on a new
		/// instance.
		/// </summary>
		public readonly List<TPlayer> players = new List<TPlayer>();
	}
	public partial class SellItem : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class SendCenterLabel : Extensible
	{
		/// <summary>
		/// Packet.Type has a SEND_CENTER_LABEL member with value 311, but nothing here ties it to
		/// this class.
		/// </summary>
		public string text;
	}
	public partial class SetClanRole : Extensible { }
	public partial class SetClanRoleResult : Extensible { }
	public partial class SetMainEdge : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class SetWillText : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ShowEventPopup : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ShowPocketMoneyPopup : Extensible { }
	public partial class ShowProgress : Extensible { }
	public partial class ShowTutorial : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class Signaling : Extensible { }
	public partial class Signup : Extensible { }
	public partial class SignupResult : Extensible { }
	public partial class SpawnCollectingObject : Extensible { }
	public partial class StartChat : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class StartGame : Extensible { }
	public partial class TAchievement : Extensible { }
	public partial class TakeRewardTile : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class TBingo : Extensible { }
	public partial class TBuff : Extensible { }
	public partial class TChat : Extensible { }
	public partial class TChatMessage : Extensible { }
	public partial class TChatUser : Extensible { }
	public partial class TClan : Extensible { }
	public partial class TClanFeature : Extensible { }
	public partial class TCube : Extensible
	{
		/// <summary>
		/// itemID and endedAt are longs that start at 0; this type does not convert endedAt to any
		/// date type.
		/// </summary>
		public long itemID;
		public long endedAt;
	}
	public partial class TEdge : Extensible { }
	public partial class Test : Extensible { }
	public partial class TEvent : Extensible { }
	public partial class TField : Extensible { }
	public partial class TFieldAttackData : Extensible { }
	public partial class TFieldData : Extensible { }
	public partial class TFieldLayer : Extensible { }
	public partial class TGuestbook : Extensible { }
	public partial class TIceServer : Extensible { }
	public partial class TItem : Extensible
	{
		/// <summary>
		/// TItem.dataID is a long, while TTile.dataID is an int, so copying an item's dataID into a
		/// tile needs an explicit cast, and values above int.MaxValue do not fit.
		/// </summary>
		public long dataID;
		public int count;
	}
	public partial class TMail : Extensible { }
	public partial class TMapObject : Extensible { }
	public partial class Toast : Extensible { }
	public partial class ToggleClanPush : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ToggleClanSubMaster : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ToggleFarmSecret : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class ToggleFollowing : Extensible
	{
		/// <summary>
		/// enabled is on the outer ToggleFollowing request and starts as false; its nested Result
		/// declares no fields.
		/// </summary>
		public bool enabled;
		public partial class Result : Extensible { }
	}
	public partial class TogglePush : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class TouchCollectingObject : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class TPetStat : Extensible { }
	public partial class TPlayer : Extensible
	{
		public long id;
		/// <summary>
		/// The @ prefix is needed because public and private are C# keywords; the fields are still
		/// named public and private.
		/// </summary>
		public TPlayerPublic @public;
		public TPlayerPrivate @private;
		public TPlayerFriend friend;
		public TPlayerGame game;
	}
	public partial class TPlayerClan : Extensible { }
	public partial class TPlayerDetails : Extensible { }
	public partial class TPlayerFriend : Extensible
	{
		/// <summary>
		/// statusText starts as null and bothFriend starts as false.
		/// </summary>
		public string statusText;
		public bool bothFriend;
	}
	public partial class TPlayerGame : Extensible
	{
		/// <summary>
		/// slot, dead and extPoints keep their defaults, 0, false and 0, until they are assigned;
		/// nothing here checks that slot is in range.
		/// </summary>
		public int slot;
		public bool dead;
		public int extPoints;
	}
	public partial class TPlayerPrivate : Extensible
	{
		/// <summary>
		/// Both balances are signed longs, so nothing in the type stops them from being negative.
		/// </summary>
		public long gameMoney;
		public long cashMoney;
	}
	public partial class TPlayerPublic : Extensible
	{
		public string name;
		public int level;
		/// <summary>
		/// The color is stored as a uint, like clanNameColor below and TUnit's nameColor and
		/// clanNameColor, so these values can be copied between them without a cast.
		/// </summary>
		public uint nameColor;
		/// <summary>
		/// The clanName and clanNameColor pair also appears on TUnit, where the same field names
		/// are used.
		/// </summary>
		public string clanName;
		public uint clanNameColor;
	}
	public partial class TPlayerStats : Extensible { }
	public partial class TrackAppInstalls : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class TrackScene : Extensible { }
	public partial class TReplayMetaInfo : Extensible { }
	public partial class TRoom : Extensible
	{
		/// <summary>
		/// mode is a bare int; players and teamResult are filled on their own, so a room can have
		/// players while teamResult is still null.
		/// </summary>
		public int mode;
		public readonly List<TPlayer> players = new List<TPlayer>();
		/// <summary>
		/// winText starts as null, and teamResult is a separate reference that is also null until
		/// set.
		/// </summary>
		public string winText;
		public TRoomTeamResult teamResult;
	}
	public partial class TRoomStub : Extensible { }
	public partial class TRoomTeamResult : Extensible
	{
		/// <summary>
		/// The list keeps rows in the order they are added, and nothing here sorts it by rank.
		/// </summary>
		public readonly List<TRoomTeamResultRow> teams = new List<TRoomTeamResultRow>();
	}
	public partial class TRoomTeamResultRow : Extensible
	{
		/// <summary>
		/// rank and score are plain ints with no checks, so two rows can have the same rank.
		/// </summary>
		public int rank;
		public string name;
		public int score;
		public int revive;
		/// <summary>
		/// isMine starts as false on every row, so a reader finds the local team only if a row had
		/// it set.
		/// </summary>
		public bool isMine;
	}
	public partial class TryUntangle : Extensible { }
	public partial class TServer : Extensible { }
	public partial class TSkill : Extensible
	{
		/// <summary>
		/// TSkill pairs a long dataID with count and cooltimeAt; TUnit.equipSkillDataID, by
		/// contrast, is an int.
		/// </summary>
		public long dataID;
		public int count;
		public long cooltimeAt;
	}
	public partial class TStat : Extensible
	{
		/// <summary>
		/// job, wins and loses are separate ints with no total field, so any ratio must be worked
		/// out by the reader; a record with 0 wins and 0 loses must be handled before dividing.
		/// </summary>
		public int job;
		public int wins;
		public int loses;
	}
	public partial class TTile : Extensible
	{
		/// <summary>
		/// The tile id is a string, unlike the long ids on TPlayer and TUnit.
		/// </summary>
		public string id;
		public int dataID;
		public int state;
		/// <summary>
		/// startAt and completeAt are uints here, while TUnit.completeAt is a long, so copying
		/// TUnit's value into these needs an explicit cast.
		/// </summary>
		public uint startAt;
		public uint completeAt;
		public int count;
	}
	public partial class TUnit : Extensible
	{
		/// <summary>
		/// TUnit holds a unit's full state in one object; its two lists start empty, and every
		/// other field starts at its type's default.
		/// </summary>
		public long id;
		public int type;
		public int state;
		public string name;
		public uint nameColor;
		public bool nameItalic;
		/// <summary>
		/// Position and direction are kept as separate float pairs, and nothing here normalizes
		/// dirX and dirY.
		/// </summary>
		public float posX;
		public float posY;
		public float dirX;
		public float dirY;
		/// <summary>
		/// hp and maxHP are independent ints, so nothing here keeps hp between 0 and maxHP.
		/// </summary>
		public int hp;
		public int maxHP;
		public int level;
		public int teamTag;
		public int moveSpeed;
		/// <summary>
		/// playerID and ownerPlayerID are separate longs, and both are 0 on a new unit.
		/// </summary>
		public long playerID;
		public int tag;
		public int visibleTag;
		public long dataID;
		/// <summary>
		/// onlyVisibleTo is a long that starts at 0.
		/// </summary>
		public long onlyVisibleTo;
		public bool dead;
		public bool moveEnabled;
		public bool touchable;
		public string clanName;
		public uint clanNameColor;
		public long nameTagID;
		public long unitTrailID;
		public long unitEffectID;
		public long emblemID;
		public long unitChatBalloonID;
		public long completeAt;
		public long ownerPlayerID;
		/// <summary>
		/// buffs and equipSkills are readonly, so their list objects stay the same for the life of
		/// the unit, and code updates their contents in place.
		/// </summary>
		public readonly List<TBuff> buffs = new List<TBuff>();
		/// <summary>
		/// equipSkillDataID is an int, while TSkill.dataID in equipSkills is a long, so comparing
		/// the two widens the int.
		/// </summary>
		public int equipSkillDataID;
		public readonly List<TSkill> equipSkills = new List<TSkill>();
		public bool umbrella;
		public bool indicateEnabled;
		public bool reverseControl;
		/// <summary>
		/// These flags all start as false on a new unit until they are assigned.
		/// </summary>
		public bool alwaysShowHP;
	}
	public partial class TVoiceDebugEchoRemoveMyVoices : Extensible { }
	public partial class TVoiceFrame : Extensible { }
	public partial class TVoiceInfo : Extensible { }
	public partial class TVoiceInfoData : Extensible { }
	public partial class TVoiceRemove : Extensible { }
	public partial class UnitAttacked : Extensible { }
	public partial class UnitJoined : Extensible { }
	public partial class UnitLeft : Extensible { }
	public partial class UnitMove : Extensible { }
	public partial class UnitPlayAction : Extensible { }
	public partial class UnitPulled : Extensible { }
	public partial class UnitPushed : Extensible { }
	public partial class UnitTouched : Extensible { }
	public partial class UnitUntouched : Extensible { }
	public partial class UnitUpdated : Extensible { }
	public partial class UpdateFarmGuestbook : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class UpdatePlayer : Extensible { }
	public partial class UpdatePushToken : Extensible { }
	public partial class UpgradeItem : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class UseCoupon : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class UseItem : Extensible { }
	public partial class UseItemResult : Extensible { }
	public partial class UseSkill : Extensible { }
	public partial class UseSkillResult : Extensible { }
	public partial class VoiceEvent : Extensible { }
	public partial class VoiceJoinRoom : Extensible
	{
		public partial class Result : Extensible { }
	}
	public partial class VoiceLeaveRoom : Extensible { }
	public partial class VoicePlayerJoined : Extensible { }
	public partial class VoicePlayerLeft : Extensible { }
	public partial class WaitHideAndSeek : Extensible { }
	public partial class WaitMafiaGame : Extensible { }
	public partial class WaitRankGame : Extensible { }
	public partial class WelcomeField : Extensible { }
}
