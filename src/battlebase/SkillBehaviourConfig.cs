/*
 * SkillBehaviourData holds per-skill presentation settings for the start, sing, cast, trajectory
 * and hit stages: animation ids, effect names and their binding points. SkillBehaviourConfig maps
 * a skill type id to one of these records, and its indexer returns null for an unknown id, so
 * callers must check the result. String fields start as empty strings, while the two animation
 * lists stay null until assigned.
 */
using System.Collections.Generic;


namespace battlebase{
    public class SkillBehaviourData 
    {
        /// <summary>
        /// 起手动作
        /// </summary>
        public List<int> listStartAnims;
        /// <summary>
        /// 起手动画
        /// </summary>
        public string strStartEffect = string.Empty;
        /// <summary>
        /// 起手动画绑定点
        /// </summary>
        public string strStartEffectBp = string.Empty;

        /// <summary>
        /// Defaults to ePlayer when not set.
        /// </summary>
        public EBattleEffectType eStartEffectType = EBattleEffectType.ePlayer;

        /// <summary>
        /// 咏唱动作
        /// </summary>
        public int nSingAnim;
        /// <summary>
        /// 咏唱动画
        /// </summary>
        public string strSingEffect = string.Empty;
        /// <summary>
        /// 咏唱动画绑定点
        /// </summary>
        public string strSingEffectBp = string.Empty;
        /// <summary>
        /// 施法动作
        /// </summary>
        public List<int> listCastAnims;
        /// <summary>
        /// 施法动画
        /// </summary>
        public string strCastEffect = string.Empty;
        /// <summary>
        /// 施法动画绑定点
        /// </summary>
        public string strCastEffectBp = string.Empty;
        public bool bCastLoop;

        /// <summary>
        /// 0=瞬时,1=直线,2=抛物线
        /// </summary>
        public int nTrajType;
        /// <summary>
        /// 弹道速度
        /// </summary>
        public float fTrajSpeed;
        /// <summary>
        /// 弹道动画
        /// </summary>
        public string strTrajEffect = string.Empty;
        /// <summary>
        /// 弹道动画起始绑定点
        /// </summary>
        public string strTrajEffectStartBp = string.Empty;


        /// <summary>
        /// 命中动画
        /// </summary>
        public string strHittedEffect =string.Empty;
        /// <summary>
        /// 命中动作
        /// </summary>
        public int nHittedAnim;
        /// <summary>
        /// 命中动画绑定点
        /// </summary>
        public string strHittedEffectBp = string.Empty;

        public int nHitBonusEffect;


        public SkillBehaviourData()
        {
        }

    }

    public class SkillBehaviourConfig
    {
        /// <summary>
        /// Keyed by skill type id and read only through the indexer.
        /// </summary>
        private Dictionary<int, SkillBehaviourData> _dictSkillBehaviourData = new Dictionary<int, SkillBehaviourData>();

        public SkillBehaviourConfig()
        {
        }

        /// <summary>
        /// Checks ContainsKey before indexing, so a missing id returns null instead of throwing
        /// KeyNotFoundException.
        /// </summary>
        public SkillBehaviourData this[int idSkillType]
        {
            get
            {
                if (_dictSkillBehaviourData.ContainsKey(idSkillType))
                {
                    return this._dictSkillBehaviourData[idSkillType];
                }
                return null;
            }
        }

        public void initialize()
        {

        }
    }
}
