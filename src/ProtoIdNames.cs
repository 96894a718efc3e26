/*
 * Maps each listed ProtoID to a string name in one static dictionary, filled when the class is
 * first used. Every name is "Msg." followed by the enum member's own name. Every Request entry
 * carries the CS_ prefix and every Response entry the SC_ prefix. The entries cover activity,
 * battle, account, role, hero, item, award, mail, server info and hint messages. A ProtoID not
 * listed has no entry, so the indexer throws KeyNotFoundException for it while TryGetValue returns
 * false.
 */
using System.Collections.Generic;


/// <summary>
/// Only a static holder: the map is a public, non-readonly field, so any caller can replace it or
/// add and remove entries at runtime.
/// </summary>
public class ProtoIdNames
{
    /// <summary>
    /// The collection initializer calls Add once per pair. Listing the same ProtoID twice therefore
    /// makes Add throw ArgumentException during static initialization, which reaches the caller as
    /// a TypeInitializationException. New pairs follow the same form, for example
    /// ProtoID.CS_CTickRequest maps to "Msg.CS_CTickRequest".
    /// </summary>
    public static Dictionary<ProtoID, string> protoIdNames = new Dictionary<ProtoID, string>
    {
        {ProtoID.SC_CActivityInfoResponse, "Msg.SC_CActivityInfoResponse"},
{ProtoID.CS_CBattleEnterRequest, "Msg.CS_CBattleEnterRequest"},
{ProtoID.CS_CBattleExitRequest, "Msg.CS_CBattleExitRequest"},
{ProtoID.CS_CBattleClearRequest, "Msg.CS_CBattleClearRequest"},
{ProtoID.CS_CBattleBoxAwardRequest, "Msg.CS_CBattleBoxAwardRequest"},
{ProtoID.SC_CBattleEnterResponse, "Msg.SC_CBattleEnterResponse"},
{ProtoID.SC_CBattleExitResponse, "Msg.SC_CBattleExitResponse"},
{ProtoID.SC_CBattleStageInfoResponse, "Msg.SC_CBattleStageInfoResponse"},
{ProtoID.SC_CBattleStageInfoListResponse, "Msg.SC_CBattleStageInfoListResponse"},
{ProtoID.CS_CAccountLoginRequest, "Msg.CS_CAccountLoginRequest"},
{ProtoID.CS_CTickRequest, "Msg.CS_CTickRequest"},
{ProtoID.CS_CRoleRenameRequest, "Msg.CS_CRoleRenameRequest"},
{ProtoID.CS_CRoleSelectHeadRequest, "Msg.CS_CRoleSelectHeadRequest"},
{ProtoID.CS_CRoleSignatureRequest, "Msg.CS_CRoleSignatureRequest"},
{ProtoID.CS_CRoleCertificationRequest, "Msg.CS_CRoleCertificationRequest"},
{ProtoID.SC_CLoginOkResponse, "Msg.SC_CLoginOkResponse"},
{ProtoID.SC_CRoleDataResponse, "Msg.SC_CRoleDataResponse"},
{ProtoID.SC_CTickResponse, "Msg.SC_CTickResponse"},
{ProtoID.CS_CHeroUnlockRequest, "Msg.CS_CHeroUnlockRequest"},
{ProtoID.CS_CHeroUpRequest, "Msg.CS_CHeroUpRequest"},
{ProtoID.CS_CHeroDownRequest, "Msg.CS_CHeroDownRequest"},
{ProtoID.CS_CHeroUpgradeRequest, "Msg.CS_CHeroUpgradeRequest"},
{ProtoID.CS_CHeroStarRequest, "Msg.CS_CHeroStarRequest"},
{ProtoID.CS_CHeroDelRequest, "Msg.CS_CHeroDelRequest"},
{ProtoID.CS_CHeroTreasureRequest, "Msg.CS_CHeroTreasureRequest"},
{ProtoID.CS_CHeroEquipUpRequest, "Msg.CS_CHeroEquipUpRequest"},
{ProtoID.CS_CHeroEquipDownRequest, "Msg.CS_CHeroEquipDownRequest"},
{ProtoID.CS_CHeroBreakRequest, "Msg.CS_CHeroBreakRequest"},
{ProtoID.CS_CHeroTreasureTransformRequest, "Msg.CS_CHeroTreasureTransformRequest"},
{ProtoID.CS_CHeroTreasureTransformSaveRequest, "Msg.CS_CHeroTreasureTransformSaveRequest"},
{ProtoID.SC_CHeroBattleResponse, "Msg.SC_CHeroBattleResponse"},
{ProtoID.SC_CHeroInfoResponse, "Msg.SC_CHeroInfoResponse"},
{ProtoID.SC_CHeroListResponse, "Msg.SC_CHeroListResponse"},
{ProtoID.SC_CHeroTreasureTransformResponse, "Msg.SC_CHeroTreasureTransformResponse"},
{ProtoID.CS_CItemUseRequest, "Msg.CS_CItemUseRequest"},
{ProtoID.CS_CItemSynthesisRequest, "Msg.CS_CItemSynthesisRequest"},
{ProtoID.SC_CItemListResponse, "Msg.SC_CItemListResponse"},
{ProtoID.SC_CItemAddResponse, "Msg.SC_CItemAddResponse"},
{ProtoID.SC_CItemUpdateResponse, "Msg.SC_CItemUpdateResponse"},
{ProtoID.SC_CAwardShowResponse, "Msg.SC_CAwardShowResponse"},
{ProtoID.CS_CMailAwardRequest, "Msg.CS_CMailAwardRequest"},
{ProtoID.CS_CMailReadRequest, "Msg.CS_CMailReadRequest"},
{ProtoID.CS_CMailDelRequest, "Msg.CS_CMailDelRequest"},
{ProtoID.SC_CMailListResponse, "Msg.SC_CMailListResponse"},
{ProtoID.SC_CMailAddResponse, "Msg.SC_CMailAddResponse"},
{ProtoID.SC_CMailDelResponse, "Msg.SC_CMailDelResponse"},
{ProtoID.SC_CMailUpdateResponse, "Msg.SC_CMailUpdateResponse"},
{ProtoID.CS_CServerInfoRequest, "Msg.CS_CServerInfoRequest"},
{ProtoID.SC_CHintResponse, "Msg.SC_CHintResponse"},
{ProtoID.SC_CServerInfoResponse, "Msg.SC_CServerInfoResponse"},

    };
}
