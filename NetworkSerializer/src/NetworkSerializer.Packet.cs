/*
 * Decodes one network.Packet from a protocol-buffer stream by reading field headers until the
 * reader reports the end of the message. Field 1 carries the packet kind as an integer that a
 * fixed table maps onto network.Packet.Type, and any value outside that table aborts the read with
 * an exception. Field 2 carries the 64-bit id. Every other field number is stored on the packet as
 * extension data rather than dropped. The packet is created the first time a field needs it, or
 * after the loop if the message is empty, so a packet is always returned. A caller may pass an
 * existing packet, and the stream is then merged into it.
 */
using network;
using ProtoBuf;
using ProtoBuf.Compiler;
using ProtoBuf.Meta;
using System;
#pragma warning disable CS1591, CS0612, CS3021
    public sealed partial class NetworkSerializer : TypeModel
    {
        #region Read methods
        /// <summary>
        /// Reads fields in whatever order they appear on the wire and applies each one as it
        /// arrives. When a field number repeats, the later value overwrites the earlier one. A
        /// non-null instance is filled in place and returned; with null, a fresh packet is built. A
        /// field absent from the stream leaves the packet's existing value untouched, so merging a
        /// stream that holds only field 2 into a packet keeps that packet's type and changes only
        /// its id.
        /// </summary>
        private static network.Packet Read(network.Packet instance, ProtoReader source)
        {
            // Declared outside the loop and given the enum's default value only to meet C#'s
            // definite-assignment rule. On every path that stores it, the inner switch has already
            // set it, or has thrown before the store. None of the wire values accepted there is 0.
            network.Packet.Type fieldtype = default(network.Packet.Type);
            // ReadFieldHeader returns the field number of the next field and records that field's
            // wire type for the following ReadInt32, ReadInt64 or AppendExtensionData call. It
            // returns 0 once the message or the current sub-message is exhausted, and that ends
            // the loop.
            int field;
            // Example for a two-field message: header byte 0x08 is field 1 with varint wire type
            // ((1 << 3) | 0), and 0x64 is 100. Header byte 0x10 is field 2 ((2 << 3) | 0), and
            // 0x07 is 7. The loop runs twice, with field = 1 and then field = 2. The third header read
            // returns 0, leaving a packet of kind Ping with id 7.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // Dispatches on field number only. Each branch must consume its field's payload
                // before looping, or the next ReadFieldHeader would start in the middle of a
                // value.
                switch (field)
                {
                    // Every branch repeats the null check because the wire order is not fixed.
                    // Whichever field comes first, the type, the id or an unknown field, must
                    // create the packet before it can store its value.
                    case 1:
                        if (instance == null)
                        {
                            instance = new network.Packet();
                            // Records the newly built packet with the reader right after
                            // construction and before any field value is applied. The object the
                            // reader tracks and the one this method returns are therefore the
                            // same.
                            ProtoReader.NoteObject(instance, source);
                        }
                        int wireValue;
                        // The kind arrives as a plain integer that is decoded according to the
                        // header's wire type. The raw value is kept in wireValue so the default
                        // branch can report exactly which number had no match.
                        switch (wireValue = source.ReadInt32())
                        {
                            // Wire values 100 to 115 form an unbroken run: 100 gives Ping, 101
                            // gives Pong, and so on in order up to 115. Values from 100 to 127
                            // each fit in a single varint byte.
                            case 100:
                                fieldtype = network.Packet.Type.Ping;
                                break;
                            case 101:
                                fieldtype = network.Packet.Type.Pong;
                                break;
                            case 102:
                                fieldtype = network.Packet.Type.ServerUpdate;
                                break;
                            case 103:
                                fieldtype = network.Packet.Type.ClientConnect;
                                break;
                            case 104:
                                fieldtype = network.Packet.Type.ClientConnected;
                                break;
                            case 105:
                                fieldtype = network.Packet.Type.ClientDisconnect;
                                break;
                            case 106:
                                fieldtype = network.Packet.Type.ClientDisconnected;
                                break;
                            case 107:
                                fieldtype = network.Packet.Type.PlayerUpdate;
                                break;
                            case 108:
                                fieldtype = network.Packet.Type.PlayerDisconnected;
                                break;
                            case 109:
                                fieldtype = network.Packet.Type.LocalPlayer;
                                break;
                            case 110:
                                fieldtype = network.Packet.Type.ClientHasData;
                                break;
                            case 111:
                                fieldtype = network.Packet.Type.ClientGetsData;
                                break;
                            case 112:
                                fieldtype = network.Packet.Type.ConnectTest;
                                break;
                            case 113:
                                fieldtype = network.Packet.Type.ConnectedTest;
                                break;
                            case 114:
                                fieldtype = network.Packet.Type.ClientDeniedNamespace;
                                break;
                            case 115:
                                fieldtype = network.Packet.Type.UpdateHumanType;
                                break;
                            // The run jumps from 115 to 117. A 116 on the wire has no case, falls
                            // to the default branch and throws. Within the accepted range, a gap
                            // behaves exactly like an out-of-range value.
                            case 117:
                                fieldtype = network.Packet.Type.ServerReceivedAssets;
                                break;
                            case 118:
                                fieldtype = network.Packet.Type.SelfMovementUpdate;
                                break;
                            case 119:
                                fieldtype = network.Packet.Type.SelfUseItem;
                                break;
                            case 120:
                                fieldtype = network.Packet.Type.Summon;
                                break;
                            case 121:
                                fieldtype = network.Packet.Type.CustomScriptCommand;
                                break;
                            case 122:
                                fieldtype = network.Packet.Type.ServerBlueprintScan;
                                break;
                            case 123:
                                fieldtype = network.Packet.Type.SelfAttack;
                                break;
                            case 124:
                                fieldtype = network.Packet.Type.ClientSpring;
                                break;
                            // 125 is skipped in the same way, so 124 maps to ClientSpring and 126
                            // to PlayerSleeping. A stream carrying 125 is rejected, not rounded to
                            // a neighbouring kind.
                            case 126:
                                fieldtype = network.Packet.Type.PlayerSleeping;
                                break;
                            case 127:
                                fieldtype = network.Packet.Type.SelfRespawn;
                                break;
                            // 128 is the first accepted kind that needs two varint bytes on the
                            // wire: 0x80 0x01. The low seven bits are 0 with the continuation bit
                            // set, and then 128 >> 7 = 1. Every accepted kind is at most 506,
                            // below 16384, so field 1 never takes more than two payload bytes for
                            // a valid kind.
                            case 128:
                                fieldtype = network.Packet.Type.ModifyRefinery;
                                break;
                            case 129:
                                fieldtype = network.Packet.Type.ClientViewChangeInventoryOwner;
                                break;
                            case 130:
                                fieldtype = network.Packet.Type.ClientModifyContainer;
                                break;
                            case 131:
                                fieldtype = network.Packet.Type.ClientViewModifySlot;
                                break;
                            case 132:
                                fieldtype = network.Packet.Type.ClientViewRequestSlot;
                                break;
                            // Another single gap: 133 has no case, so 132 maps to
                            // ClientViewRequestSlot and 134 maps to ClientAttack.
                            case 134:
                                fieldtype = network.Packet.Type.ClientAttack;
                                break;
                            case 135:
                                fieldtype = network.Packet.Type.ClientHurt;
                                break;
                            case 136:
                                fieldtype = network.Packet.Type.ClientWantsBuildCode;
                                break;
                            case 137:
                                fieldtype = network.Packet.Type.ServerReceiveBuildCode;
                                break;
                            case 138:
                                fieldtype = network.Packet.Type.ClientPlaceAppliance;
                                break;
                            case 139:
                                fieldtype = network.Packet.Type.ClientChatMessage;
                                break;
                            case 140:
                                fieldtype = network.Packet.Type.ChatMessage;
                                break;
                            case 141:
                                fieldtype = network.Packet.Type.ClientUseHolding;
                                break;
                            case 142:
                                fieldtype = network.Packet.Type.ClientPickupItem;
                                break;
                            case 143:
                                fieldtype = network.Packet.Type.ClientSpawnItem;
                                break;
                            case 144:
                                fieldtype = network.Packet.Type.ClientConstructStructure;
                                break;
                            case 145:
                                fieldtype = network.Packet.Type.ClientConstructRecipe;
                                break;
                            case 146:
                                fieldtype = network.Packet.Type.ClientConstructDeriveUsed;
                                break;
                            case 147:
                                fieldtype = network.Packet.Type.DebugInfo;
                                break;
                            // From 134 onward the table runs without a gap through 372, so every
                            // integer in that span resolves to exactly one kind. Inserting or
                            // renumbering a case here changes how existing streams decode.
                            case 148:
                                fieldtype = network.Packet.Type.ClientRegisterReceive;
                                break;
                            case 149:
                                fieldtype = network.Packet.Type.ClientRegisterSend;
                                break;
                            case 150:
                                fieldtype = network.Packet.Type.ClientGrantClaim;
                                break;
                            case 151:
                                fieldtype = network.Packet.Type.AdminUpdateRegions;
                                break;
                            case 152:
                                fieldtype = network.Packet.Type.AdminCleanup;
                                break;
                            case 153:
                                fieldtype = network.Packet.Type.ClientPlaceDoor;
                                break;
                            case 154:
                                fieldtype = network.Packet.Type.ClientModifyAirlock;
                                break;
                            case 155:
                                fieldtype = network.Packet.Type.RequestSleepingBagLocationList;
                                break;
                            case 156:
                                fieldtype = network.Packet.Type.SleepingBagLocationList;
                                break;
                            case 157:
                                fieldtype = network.Packet.Type.ServerCustomScriptCommand;
                                break;
                            case 158:
                                fieldtype = network.Packet.Type.Moderation;
                                break;
                            case 159:
                                fieldtype = network.Packet.Type.AdminWeatherUpdate;
                                break;
                            case 160:
                                fieldtype = network.Packet.Type.ForceWeather;
                                break;
                            case 161:
                                fieldtype = network.Packet.Type.AdminPlayerUpdate;
                                break;
                            case 162:
                                fieldtype = network.Packet.Type.ClientActiveItem;
                                break;
                            case 163:
                                fieldtype = network.Packet.Type.ClientUseItem;
                                break;
                            case 164:
                                fieldtype = network.Packet.Type.LifetimeData;
                                break;
                            case 165:
                                fieldtype = network.Packet.Type.RequestNetworkItem;
                                break;
                            case 166:
                                fieldtype = network.Packet.Type.ClientDisassemble;
                                break;
                            case 167:
                                fieldtype = network.Packet.Type.ClientActiveItemReload;
                                break;
                            case 168:
                                fieldtype = network.Packet.Type.ServerSwapHolding;
                                break;
                            case 169:
                                fieldtype = network.Packet.Type.ClientSwapItems;
                                break;
                            case 170:
                                fieldtype = network.Packet.Type.ClientDropItem;
                                break;
                            case 171:
                                fieldtype = network.Packet.Type.ClientTransferItem;
                                break;
                            case 172:
                                fieldtype = network.Packet.Type.ClientUpdateOwnerShortCut;
                                break;
                            case 173:
                                fieldtype = network.Packet.Type.UpdateVehicleRental;
                                break;
                            case 174:
                                fieldtype = network.Packet.Type.UpdateVehicleDead;
                                break;
                            case 175:
                                fieldtype = network.Packet.Type.NPCSpawn;
                                break;
                            case 176:
                                fieldtype = network.Packet.Type.NPCKillDead;
                                break;
                            case 177:
                                fieldtype = network.Packet.Type.NPCTakeDamage;
                                break;
                            case 178:
                                fieldtype = network.Packet.Type.NPCTarget;
                                break;
                            case 179:
                                fieldtype = network.Packet.Type.NPCContinueMoving;
                                break;
                            case 180:
                                fieldtype = network.Packet.Type.NPCTargetMelee;
                                break;
                            case 181:
                                fieldtype = network.Packet.Type.NPCTargetDistant;
                                break;
                            case 182:
                                fieldtype = network.Packet.Type.ClientNetworkTest;
                                break;
                            case 183:
                                fieldtype = network.Packet.Type.ServerNetworkTest;
                                break;
                            case 184:
                                fieldtype = network.Packet.Type.ClientOpenWorkshopItem;
                                break;
                            case 185:
                                fieldtype = network.Packet.Type.QueryGUIDResponses;
                                break;
                            case 186:
                                fieldtype = network.Packet.Type.AnimalSpawn;
                                break;
                            case 187:
                                fieldtype = network.Packet.Type.RespawnMainPlayer;
                                break;
                            case 188:
                                fieldtype = network.Packet.Type.ReplicatorRequestDownload;
                                break;
                            case 189:
                                fieldtype = network.Packet.Type.ReplicatorRequestUpload;
                                break;
                            case 190:
                                fieldtype = network.Packet.Type.ResourceAddUpdate;
                                break;
                            case 191:
                                fieldtype = network.Packet.Type.ResourceRemove;
                                break;
                            case 192:
                                fieldtype = network.Packet.Type.ClientDestroyStructure;
                                break;
                            case 193:
                                fieldtype = network.Packet.Type.SleepingBagRemove;
                                break;
                            case 194:
                                fieldtype = network.Packet.Type.ClientRoadRequest;
                                break;
                            case 195:
                                fieldtype = network.Packet.Type.ClientRoadReplace;
                                break;
                            case 196:
                                fieldtype = network.Packet.Type.ClientTransferVehicle;
                                break;
                            case 197:
                                fieldtype = network.Packet.Type.InvokeLoudSound;
                                break;
                            case 198:
                                fieldtype = network.Packet.Type.ForceUpdateStructure;
                                break;
                            case 199:
                                fieldtype = network.Packet.Type.ModifyBuildPermission;
                                break;
                            // Varint example in the middle of the table: 200 encodes as 0xC8 0x01,
                            // since 200 - 128 = 72 = 0x48 with the continuation bit set, and 200
                            // >> 7 = 1. The reader then hands back 200, and this case selects
                            // ClientUpdateYaw.
                            case 200:
                                fieldtype = network.Packet.Type.ClientUpdateYaw;
                                break;
                            case 201:
                                fieldtype = network.Packet.Type.ClientActiveDoor;
                                break;
                            case 202:
                                fieldtype = network.Packet.Type.ClientActiveBinaryState;
                                break;
                            case 203:
                                fieldtype = network.Packet.Type.ClientSignSave;
                                break;
                            case 204:
                                fieldtype = network.Packet.Type.ClientSignEdit;
                                break;
                            case 205:
                                fieldtype = network.Packet.Type.ClientDoorKeycodeInput;
                                break;
                            case 206:
                                fieldtype = network.Packet.Type.ClientOpenConsole;
                                break;
                            case 207:
                                fieldtype = network.Packet.Type.ClientVendingMachine;
                                break;
                            case 208:
                                fieldtype = network.Packet.Type.ClientNextScreen;
                                break;
                            case 209:
                                fieldtype = network.Packet.Type.ClientCancelScreen;
                                break;
                            case 210:
                                fieldtype = network.Packet.Type.PlayerScores;
                                break;
                            case 211:
                                fieldtype = network.Packet.Type.SendUser;
                                break;
                            case 212:
                                fieldtype = network.Packet.Type.SendUserList;
                                break;
                            case 213:
                                fieldtype = network.Packet.Type.SSupdSet;
                                break;
                            case 214:
                                fieldtype = network.Packet.Type.SSupd;
                                break;
                            case 215:
                                fieldtype = network.Packet.Type.SSdeny;
                                break;
                            case 216:
                                fieldtype = network.Packet.Type.SSrequest;
                                break;
                            case 217:
                                fieldtype = network.Packet.Type.ClientGetNetUser;
                                break;
                            case 218:
                                fieldtype = network.Packet.Type.ClientLockStructure;
                                break;
                            case 219:
                                fieldtype = network.Packet.Type.UnlockStructure;
                                break;
                            case 220:
                                fieldtype = network.Packet.Type.ClientUpdateStructure;
                                break;
                            case 221:
                                fieldtype = network.Packet.Type.ClientSendHook;
                                break;
                            case 222:
                                fieldtype = network.Packet.Type.ServerReceiveHook;
                                break;
                            case 223:
                                fieldtype = network.Packet.Type.GetServerStatusInfo;
                                break;
                            case 224:
                                fieldtype = network.Packet.Type.GetServerStatus;
                                break;
                            case 225:
                                fieldtype = network.Packet.Type.ClientBedTransfer;
                                break;
                            case 226:
                                fieldtype = network.Packet.Type.ClientUserGroups;
                                break;
                            case 227:
                                fieldtype = network.Packet.Type.TravelRequest;
                                break;
                            case 228:
                                fieldtype = network.Packet.Type.TravelCancel;
                                break;
                            case 229:
                                fieldtype = network.Packet.Type.TravelAccepted;
                                break;
                            case 230:
                                fieldtype = network.Packet.Type.TravelCommitted;
                                break;
                            case 231:
                                fieldtype = network.Packet.Type.TravelUpdate;
                                break;
                            case 232:
                                fieldtype = network.Packet.Type.TravelData;
                                break;
                            case 233:
                                fieldtype = network.Packet.Type.ClientAssignBed;
                                break;
                            case 234:
                                fieldtype = network.Packet.Type.ClientRepair;
                                break;
                            case 235:
                                fieldtype = network.Packet.Type.ServerBeginMount;
                                break;
                            case 236:
                                fieldtype = network.Packet.Type.ServerEndMount;
                                break;
                            case 237:
                                fieldtype = network.Packet.Type.ClientMountRequest;
                                break;
                            case 238:
                                fieldtype = network.Packet.Type.AdminGiveCoins;
                                break;
                            case 239:
                                fieldtype = network.Packet.Type.UpdateCoins;
                                break;
                            case 240:
                                fieldtype = network.Packet.Type.PurchaseCoinModifier;
                                break;
                            case 241:
                                fieldtype = network.Packet.Type.PurchaseWarp;
                                break;
                            case 242:
                                fieldtype = network.Packet.Type.PurchaseExpire;
                                break;
                            case 243:
                                fieldtype = network.Packet.Type.PurchaseRequest;
                                break;
                            case 244:
                                fieldtype = network.Packet.Type.PurchaseCommit;
                                break;
                            case 245:
                                fieldtype = network.Packet.Type.ClientLoadScreenProgress;
                                break;
                            case 246:
                                fieldtype = network.Packet.Type.ClientLoadScreenFinalize;
                                break;
                            case 247:
                                fieldtype = network.Packet.Type.ServerLoadScreenStart;
                                break;
                            case 248:
                                fieldtype = network.Packet.Type.ServerLoadScreenFinalize;
                                break;
                            case 249:
                                fieldtype = network.Packet.Type.Pack;
                                break;
                            case 250:
                                fieldtype = network.Packet.Type.ClientPickupTeleport;
                                break;
                            case 251:
                                fieldtype = network.Packet.Type.UpdateClaim;
                                break;
                            case 252:
                                fieldtype = network.Packet.Type.PlayerDead;
                                break;
                            case 253:
                                fieldtype = network.Packet.Type.ClientOpenSign;
                                break;
                            case 254:
                                fieldtype = network.Packet.Type.SetPlayerLife;
                                break;
                            case 255:
                                fieldtype = network.Packet.Type.ServerOpenWorkshopURL;
                                break;
                            case 256:
                                fieldtype = network.Packet.Type.EffectRequest;
                                break;
                            case 257:
                                fieldtype = network.Packet.Type.PlayerAim;
                                break;
                            case 258:
                                fieldtype = network.Packet.Type.PlatformShareWorkShopRequest;
                                break;
                            case 259:
                                fieldtype = network.Packet.Type.PlatformShareWorkShopResponse;
                                break;
                            case 260:
                                fieldtype = network.Packet.Type.ClientBuildBarricade;
                                break;
                            case 261:
                                fieldtype = network.Packet.Type.ClientBarricadeStash;
                                break;
                            case 262:
                                fieldtype = network.Packet.Type.ClientClaimBed;
                                break;
                            case 263:
                                fieldtype = network.Packet.Type.HitMarker;
                                break;
                            case 264:
                                fieldtype = network.Packet.Type.RepackingArmor;
                                break;
                            case 265:
                                fieldtype = network.Packet.Type.CancelRepackingArmor;
                                break;
                            case 266:
                                fieldtype = network.Packet.Type.PreviewDye;
                                break;
                            case 267:
                                fieldtype = network.Packet.Type.ClearPreviewDye;
                                break;
                            case 268:
                                fieldtype = network.Packet.Type.DyeArmor;
                                break;
                            case 269:
                                fieldtype = network.Packet.Type.RepackingArmorConfirm;
                                break;
                            case 270:
                                fieldtype = network.Packet.Type.CancelDyeArmor;
                                break;
                            case 271:
                                fieldtype = network.Packet.Type.PreviewIndieProduct;
                                break;
                            case 272:
                                fieldtype = network.Packet.Type.ClearIndieProductPreview;
                                break;
                            case 273:
                                fieldtype = network.Packet.Type.PurchaseIndieProduct;
                                break;
                            case 274:
                                fieldtype = network.Packet.Type.AddIndieProductToInventory;
                                break;
                            case 275:
                                fieldtype = network.Packet.Type.CancelPurchaseIndieProduct;
                                break;
                            case 276:
                                fieldtype = network.Packet.Type.StartRepair;
                                break;
                            case 277:
                                fieldtype = network.Packet.Type.CancelRepair;
                                break;
                            case 278:
                                fieldtype = network.Packet.Type.ClientGathering;
                                break;
                            case 279:
                                fieldtype = network.Packet.Type.ClientGatheringCancel;
                                break;
                            case 280:
                                fieldtype = network.Packet.Type.ClientMeleeChangeState;
                                break;
                            case 281:
                                fieldtype = network.Packet.Type.ClientMeleeHit;
                                break;
                            case 282:
                                fieldtype = network.Packet.Type.ClientWish;
                                break;
                            case 283:
                                fieldtype = network.Packet.Type.ServerWish;
                                break;
                            case 284:
                                fieldtype = network.Packet.Type.ServerWishRemove;
                                break;
                            case 285:
                                fieldtype = network.Packet.Type.SteamTextFilterRequest;
                                break;
                            case 286:
                                fieldtype = network.Packet.Type.SteamTextFilterResponse;
                                break;
                            case 287:
                                fieldtype = network.Packet.Type.ClientAimStatus;
                                break;
                            case 288:
                                fieldtype = network.Packet.Type.RequestDatabaseVersion;
                                break;
                            case 289:
                                fieldtype = network.Packet.Type.ReturnDatabaseVersion;
                                break;
                            case 290:
                                fieldtype = network.Packet.Type.ClientTextFilterRequest;
                                break;
                            case 291:
                                fieldtype = network.Packet.Type.ServerTextFilterResponse;
                                break;
                            case 292:
                                fieldtype = network.Packet.Type.TicketResolverStart;
                                break;
                            case 293:
                                fieldtype = network.Packet.Type.TicketResolverStep;
                                break;
                            case 294:
                                fieldtype = network.Packet.Type.TicketResolverFinish;
                                break;
                            case 295:
                                fieldtype = network.Packet.Type.ServerInventoryTicketValidity;
                                break;
                            case 296:
                                fieldtype = network.Packet.Type.ClientVehicleStashData;
                                break;
                            case 297:
                                fieldtype = network.Packet.Type.ClientBarricadeStorageData;
                                break;
                            case 298:
                                fieldtype = network.Packet.Type.ClientStructureStorageData;
                                break;
                            case 299:
                                fieldtype = network.Packet.Type.ClientStructureStorageExData;
                                break;
                            // Worked encoding for this value: 300 is sent as 0xAC 0x02. The low
                            // seven bits are 44 = 0x2C, plus the continuation bit, and 300 >> 7 =
                            // 2. The reader rebuilds 2 * 128 + 44 = 300, and this case selects
                            // ClientLoadScreenCancel.
                            case 300:
                                fieldtype = network.Packet.Type.ClientLoadScreenCancel;
                                break;
                            case 301:
                                fieldtype = network.Packet.Type.ServerLoadScreenCanceled;
                                break;
                            case 302:
                                fieldtype = network.Packet.Type.ClientSendOwnershipTicket;
                                break;
                            case 303:
                                fieldtype = network.Packet.Type.UpdateLifeData;
                                break;
                            case 304:
                                fieldtype = network.Packet.Type.ClientRequestPlayerPreferences;
                                break;
                            case 305:
                                fieldtype = network.Packet.Type.ClientPlayerPreferences;
                                break;
                            case 306:
                                fieldtype = network.Packet.Type.ClientShowboxItemImport;
                                break;
                            case 307:
                                fieldtype = network.Packet.Type.ClientShowboxItemExport;
                                break;
                            case 308:
                                fieldtype = network.Packet.Type.AdminShutdownServerVisual;
                                break;
                            case 309:
                                fieldtype = network.Packet.Type.AdminPlayerList;
                                break;
                            case 310:
                                fieldtype = network.Packet.Type.ClientDirtyBehaviour;
                                break;
                            case 311:
                                fieldtype = network.Packet.Type.ClientMethodCalls;
                                break;
                            case 312:
                                fieldtype = network.Packet.Type.ClientReceivedResources;
                                break;
                            case 313:
                                fieldtype = network.Packet.Type.ClientSubscribeWorkshopItem;
                                break;
                            case 314:
                                fieldtype = network.Packet.Type.RequestMerchantPreview;
                                break;
                            case 315:
                                fieldtype = network.Packet.Type.CancelMerchantPreview;
                                break;
                            case 316:
                                fieldtype = network.Packet.Type.RequestPurchaseMerchant;
                                break;
                            case 317:
                                fieldtype = network.Packet.Type.CancelPurchaseMerchant;
                                break;
                            case 318:
                                fieldtype = network.Packet.Type.AddMerchantProductToInventory;
                                break;
                            case 319:
                                fieldtype = network.Packet.Type.PluginKeyValueStoreResponse;
                                break;
                            case 320:
                                fieldtype = network.Packet.Type.ServerDirtyBehaviour;
                                break;
                            case 321:
                                fieldtype = network.Packet.Type.ServerMethodCalls;
                                break;
                            case 322:
                                fieldtype = network.Packet.Type.ClientUpdateWorkstation;
                                break;
                            // Values 323 to 346 form three groups of eight, each in the order
                            // Boolean, Byte, UInt16, UInt32, Int32, Single, Vector3, Double. For a
                            // value v in that range, (v - 323) / 8 picks the group and (v - 323) %
                            // 8 picks the type within it.
                            case 323:
                                fieldtype = network.Packet.Type.ClientExecuteMetadataBoolean;
                                break;
                            case 324:
                                fieldtype = network.Packet.Type.ClientExecuteMetadataByte;
                                break;
                            case 325:
                                fieldtype = network.Packet.Type.ClientExecuteMetadataUInt16;
                                break;
                            case 326:
                                fieldtype = network.Packet.Type.ClientExecuteMetadataUInt32;
                                break;
                            case 327:
                                fieldtype = network.Packet.Type.ClientExecuteMetadataInt32;
                                break;
                            case 328:
                                fieldtype = network.Packet.Type.ClientExecuteMetadataSingle;
                                break;
                            case 329:
                                fieldtype = network.Packet.Type.ClientExecuteMetadataVector3;
                                break;
                            case 330:
                                fieldtype = network.Packet.Type.ClientExecuteMetadataDouble;
                                break;
                            // Second group of eight begins here at 331, exactly 8 above the first
                            // group's start at 323. Example: 337 - 323 = 14 gives group 1,
                            // position 6, so ClientExecuteUpdateMetadataVector3, matching 329 in
                            // the first group plus 8.
                            case 331:
                                fieldtype = network.Packet.Type.ClientExecuteUpdateMetadataBoolean;
                                break;
                            case 332:
                                fieldtype = network.Packet.Type.ClientExecuteUpdateMetadataByte;
                                break;
                            case 333:
                                fieldtype = network.Packet.Type.ClientExecuteUpdateMetadataUInt16;
                                break;
                            case 334:
                                fieldtype = network.Packet.Type.ClientExecuteUpdateMetadataUInt32;
                                break;
                            case 335:
                                fieldtype = network.Packet.Type.ClientExecuteUpdateMetadataInt32;
                                break;
                            case 336:
                                fieldtype = network.Packet.Type.ClientExecuteUpdateMetadataSingle;
                                break;
                            case 337:
                                fieldtype = network.Packet.Type.ClientExecuteUpdateMetadataVector3;
                                break;
                            case 338:
                                fieldtype = network.Packet.Type.ClientExecuteUpdateMetadataDouble;
                                break;
                            // Third group begins at 339. Example: 341 - 323 = 18 gives group 2,
                            // position 2, so ClientExecuteExceptionMetadataUInt16. Keeping the
                            // three groups in parallel order is what lets that arithmetic hold for
                            // every value from 323 to 346.
                            case 339:
                                fieldtype = network.Packet.Type.ClientExecuteExceptionMetadataBoolean;
                                break;
                            case 340:
                                fieldtype = network.Packet.Type.ClientExecuteExceptionMetadataByte;
                                break;
                            case 341:
                                fieldtype = network.Packet.Type.ClientExecuteExceptionMetadataUInt16;
                                break;
                            case 342:
                                fieldtype = network.Packet.Type.ClientExecuteExceptionMetadataUInt32;
                                break;
                            case 343:
                                fieldtype = network.Packet.Type.ClientExecuteExceptionMetadataInt32;
                                break;
                            case 344:
                                fieldtype = network.Packet.Type.ClientExecuteExceptionMetadataSingle;
                                break;
                            case 345:
                                fieldtype = network.Packet.Type.ClientExecuteExceptionMetadataVector3;
                                break;
                            case 346:
                                fieldtype = network.Packet.Type.ClientExecuteExceptionMetadataDouble;
                                break;
                            // After the three groups, the single-kind mapping resumes at 347 and
                            // continues without gaps up to 372.
                            case 347:
                                fieldtype = network.Packet.Type.CheckForVersionUpdate;
                                break;
                            case 348:
                                fieldtype = network.Packet.Type.ClientCustomMenu;
                                break;
                            case 349:
                                fieldtype = network.Packet.Type.ServerCustomMenu;
                                break;
                            case 350:
                                fieldtype = network.Packet.Type.ClientCustomMenuButton;
                                break;
                            case 351:
                                fieldtype = network.Packet.Type.ServerOpenModuleWhitelistUI;
                                break;
                            case 352:
                                fieldtype = network.Packet.Type.ClientRequestModuleWhitelist;
                                break;
                            case 353:
                                fieldtype = network.Packet.Type.ClientSendModuleWhitelist;
                                break;
                            case 354:
                                fieldtype = network.Packet.Type.ServerSendModuleWhitelistResponse;
                                break;
                            case 355:
                                fieldtype = network.Packet.Type.ClientOpenBinaryModuleWhitelistUI;
                                break;
                            case 356:
                                fieldtype = network.Packet.Type.ClientSendBinaryModuleWhitelist;
                                break;
                            case 357:
                                fieldtype = network.Packet.Type.ClientSendBinaryModuleWhitelistResponse;
                                break;
                            case 358:
                                fieldtype = network.Packet.Type.ClientSetMissionCompleted;
                                break;
                            case 359:
                                fieldtype = network.Packet.Type.ClientOpenMission;
                                break;
                            case 360:
                                fieldtype = network.Packet.Type.ClientMissionStatus;
                                break;
                            case 361:
                                fieldtype = network.Packet.Type.ServerForceSetMissionCompleted;
                                break;
                            case 362:
                                fieldtype = network.Packet.Type.ServerPlayerReceiveCoroutine;
                                break;
                            case 363:
                                fieldtype = network.Packet.Type.ClientPromoCode;
                                break;
                            case 364:
                                fieldtype = network.Packet.Type.SteamAuthTicketValidity;
                                break;
                            case 365:
                                fieldtype = network.Packet.Type.RequestShowboxItemExport;
                                break;
                            case 366:
                                fieldtype = network.Packet.Type.FinishShowboxItemExport;
                                break;
                            case 367:
                                fieldtype = network.Packet.Type.RequestShowboxItemImport;
                                break;
                            case 368:
                                fieldtype = network.Packet.Type.FinishShowboxItemImport;
                                break;
                            case 369:
                                fieldtype = network.Packet.Type.AddActiveGatherNode;
                                break;
                            case 370:
                                fieldtype = network.Packet.Type.RemoveActiveGatherNode;
                                break;
                            case 371:
                                fieldtype = network.Packet.Type.ClientSendPlayerPreferences;
                                break;
                            // 372 is the last kind in the contiguous run. Every value from 373
                            // through 499 has no case and falls to the default branch.
                            case 372:
                                fieldtype = network.Packet.Type.ServerSendPlayerPreferences;
                                break;
                            // The table resumes at 500 with a short run of seven entity updates
                            // ending at 506. 500 is sent as 0xF4 0x03: the low seven bits are 0x74
                            // with the continuation bit set, and 500 >> 7 = 3. Any value of 507 or
                            // more, and any negative value, is rejected.
                            case 500:
                                fieldtype = network.Packet.Type.EntityUpdatePosition;
                                break;
                            case 501:
                                fieldtype = network.Packet.Type.EntityUpdateRotation;
                                break;
                            case 502:
                                fieldtype = network.Packet.Type.EntityUpdateTransform;
                                break;
                            case 503:
                                fieldtype = network.Packet.Type.EntityUpdateMetadata;
                                break;
                            case 504:
                                fieldtype = network.Packet.Type.EntityMultiUpdateMetadata;
                                break;
                            case 505:
                                fieldtype = network.Packet.Type.EntityUpdateMovement;
                                break;
                            case 506:
                                fieldtype = network.Packet.Type.EntityMultiUpdateMovement;
                                break;
                            // Reached for every value not listed above, including the gaps 116,
                            // 125, 133 and 373 to 499, values below 100 and values above 506.
                            // ThrowEnumException raises an exception naming network.Packet.Type
                            // and the offending number. The packet's type is therefore never set
                            // to an unlisted value, and the break after the call is not reached.
                            default:
                                source.ThrowEnumException(typeof(network.Packet.Type), wireValue);
                                break;
                        }
                        // Runs only after a case matched. If field 1 appears twice, for example
                        // 100 and then 101, this store runs twice and the packet ends up as Pong.
                        instance.type = fieldtype;
                        // Returns straight to the next field header. The type field is fully
                        // consumed by ReadInt32, so no further skipping is needed.
                        continue;
                    // Field 2, the packet id. The same lazy creation as field 1 applies, so an id
                    // that precedes the type on the wire still lands on the same object.
                    case 2:
                        if (instance == null)
                        {
                            instance = new network.Packet();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // ReadInt64 decodes the id according to the wire type recorded by the
                        // preceding header. A repeated field 2 overwrites the earlier id, so the
                        // last one wins.
                        instance.id = source.ReadInt64();
                        continue;
                    // Any field number other than 1 or 2 lands here. Examples are a field added by
                    // a peer that knows more fields, or an unexpected number such as 3.
                    default:
                        if (instance == null)
                        {
                            instance = new network.Packet();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // AppendExtensionData takes the current field's raw data off the stream
                        // and attaches it to the packet, which requires Packet to implement
                        // protobuf-net's IExtensible. The unknown field therefore moves the reader
                        // past itself instead of stalling the loop, and it travels with the packet
                        // instead of being lost.
                        source.AppendExtensionData(instance);
                        // Leaves only the inner switch, not the while loop, so reading carries on
                        // with the next header just as the continue statements do in the
                        // known-field branches.
                        break;
                }
            }
            // The loop can end without any field creating the packet, for example for a
            // zero-length message or one that is cut off right at a field boundary. This final
            // check still produces a default packet with no type or id applied, so callers never
            // receive null.
            if (instance == null)
            {
                instance = new network.Packet();
                ProtoReader.NoteObject(instance, source);
            }
            // Returns either the instance that was passed in, now updated, or the packet built
            // during the read. In both cases it is the object that was recorded with the reader.
            return instance;
        }
        #endregion
        #region Write methods
        /// <summary>
        /// Writes the kind as its wire number under field 1, always, so that a reader's table sees
        /// it even for the enum's first value. The id follows as field 2 only when it is nonzero,
        /// then any extension data, such as a payload carried at the kind's own field number.
        /// </summary>
        private static void Write(network.Packet instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(network.Packet))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(network.Packet), instance.GetType());
            }
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)instance.type, dest);
            if (instance.id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(instance.id, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        #endregion
    }
#pragma warning restore CS1591, CS0612, CS3021
