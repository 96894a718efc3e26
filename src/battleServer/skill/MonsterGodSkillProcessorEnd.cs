/*
 * End-stage processor that ProcessorFactoryMananger.initialize registers for three monster skill
 * types. Its request handling runs the common end-stage steps of CommonProcessorEnd, which
 * complete and reset the skill and fire SKILL_END.
 */
using battleServer.player;
using battleServer.database;
using Utils;

namespace battleServer.skill
{
    //星神怪物技能结束阶段
    public class MonsterGodSkillProcessorEnd : CommonProcessorEnd
    {
        //公共成员
        public MonsterGodSkillProcessorEnd()
            : base()
        {

        }

        //请求处理
        public override void onRequest(SkillDynamicObject data)
        {
            base.onRequest(data);

            int idOwner = data.idPlayer;
            PlayerDataBase playerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idOwner);
            if (playerData != null)
            {
                
            }
        }
    }
}
