/*
 * Ends charge-type skills. The common end-stage work runs first and completes the skill. The
 * caster's player data is then looked up, and every active magic effect on that player whose
 * configured state type is eMove or eDamageImmunity is deleted.
 * ProcessorFactoryMananger.initialize maps several skill types to this end processor.
 */
using battleServer.player;
using battleServer.database;
using Utils;

namespace battleServer.skill
{
    //冲锋类技能
    public class AssaultSkillProcessorEnd : CommonProcessorEnd
    {
        //公共成员
        public AssaultSkillProcessorEnd()
            : base()
        {

        }

        //请求处理
        public override void onRequest(SkillDynamicObject data)
        {
            // Runs first, so the removals below happen after SKILL_END has already been fired.
            base.onRequest(data);

            int idOwner = data.idPlayer;
            PlayerDataBase playerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idOwner);
            if (playerData != null)
            {
                SkillMagicEffectDataManager magicMgr = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;
                int[] magicList = playerData.MagicEffectsArray;
                foreach (int uuidMagicEffect in magicList)
                {
                    SkillDynamicMagicEffectObject dynMagicEffectObj = magicMgr.getDynMagicEffectObj(uuidMagicEffect);
                    if (dynMagicEffectObj != null)
                    {
                        if (dynMagicEffectObj.CfgData.idStateType == (int)ESkillStateCode.eMove ||
                            dynMagicEffectObj.CfgData.idStateType == (int)ESkillStateCode.eDamageImmunity
                            )
                        {
                            // Deleting through the manager also detaches the effect from its
                            // targets and fires DEL_MAGIC_EFFECT.
                            magicMgr.delDynMagicEffectObj(uuidMagicEffect);
                        }
                    }
                }
            }
        }
    }
}
