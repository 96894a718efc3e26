/*
 * Trajectory processor whose hit handling adds an extra effect. First, the common hit step creates
 * the trajectory-stage effect on the target. It then scans the caster's skill list and, for each
 * learned skill of type 3101002, applies magic effect type 31010031 at level 1 to the same target.
 */
using System.Collections.Generic;
using battleServer.player;
using Utils;

namespace battleServer.skill
{
    //司马懿技能3101002
    public class SiMaYiProcessorTrajectory_3101000 : CommonProcessorTrajectory
    {
        //公共成员
        public SiMaYiProcessorTrajectory_3101000()
            : base()
        {

        }

        public override void onHitTargetRequest(SkillDynamicObject data, int idTarget)
        {
            if (data == null)
                return;

            base.onHitTargetRequest(data, idTarget);

            int idOwner = data.idPlayer;
            PlayerDataBase playerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idOwner);
            if (playerData != null)
            {
                SkillDynamicDataManager dynamicMgr = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr;
                SkillMagicEffectDataManager magicMgr = Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr;

                List<int> skillList = playerData.SkillList;
                foreach (int uuidSkill in skillList)
                {
                    SkillDynamicObject skillDyn = dynamicMgr.getSkillDynObj(uuidSkill);
                    // A Level of 0 or lower is treated as not learned.
                    if (skillDyn != null && skillDyn.Level > 0)
                    {
                        if (skillDyn.idSkillType == 3101002)
                        {
                            // The effect is tied to the found skill's UUID, not to the trajectory
                            // skill, so deleting effects by that skill's id removes it.
                            magicMgr.addMagicEffect(data.idPlayer, skillDyn.UUID, idTarget, 31010031, 1);
                        }
                    }
                }
            }
        }
    }
}
