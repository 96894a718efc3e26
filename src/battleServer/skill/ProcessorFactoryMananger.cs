/*
 * Chooses which processor handles each stage of each skill type. The constructor installs one
 * default factory per stage, and initialize adds per-skill-type overrides into one dictionary per
 * stage. getStageProcessor first looks for an override for the skill type in that stage's
 * dictionary and otherwise falls back to the stage default. It builds a fresh processor on every
 * call. Overrides only apply to lookups made after initialize has run.
 */
using System.Collections.Generic;
using battleBaseDefine;

namespace battleServer.skill
{
    /// <summary>
    /// 技能阶段处理工厂管理类
    /// </summary>
    public class ProcessorFactoryMananger
    {
        //公共方法

        //构造函数
        public ProcessorFactoryMananger()
        {
            // Every stage that getStageProcessor can resolve needs an entry here, since the
            // fallback indexes this dictionary directly by stage.
            _dictDefaultProcessors[ESkillStage.eStart] = new ProcessorFactory<CommonProcessorStart>();
            _dictDefaultProcessors[ESkillStage.eSinging] = new ProcessorFactory<CommonProcessorSing>();
            _dictDefaultProcessors[ESkillStage.eCast] = new ProcessorFactory<CommonProcessorCast>();
            _dictDefaultProcessors[ESkillStage.eTrajectory] = new ProcessorFactory<CommonProcessorTrajectory>();
            _dictDefaultProcessors[ESkillStage.eEnd] = new ProcessorFactory<CommonProcessorEnd>();
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void initialize()
        {
            //1 冲锋类技能
            addFactory(3100202, ESkillStage.eEnd, new ProcessorFactory<AssaultSkillProcessorEnd>());    //吕布《方天画戟》
            addFactory(3100204, ESkillStage.eEnd, new ProcessorFactory<AssaultSkillProcessorEnd>());    //吕布《天崩地裂》
            addFactory(3200201, ESkillStage.eEnd, new ProcessorFactory<AssaultSkillProcessorEnd>());    //貂蝉《魅魂缭绕》
            addFactory(3100501, ESkillStage.eEnd, new ProcessorFactory<AssaultSkillProcessorEnd>());    //姜维《天水归心》
            addFactory(3200504, ESkillStage.eEnd, new ProcessorFactory<AssaultSkillProcessorEnd>());    //甄宓《天启》
            addFactory(3300502, ESkillStage.eEnd, new ProcessorFactory<AssaultSkillProcessorEnd>());    //关羽《威震华夏》
            addFactory(3300504, ESkillStage.eEnd, new ProcessorFactory<AssaultSkillProcessorEnd>());    //关羽《熊崩虎裂》
            addFactory(3300102, ESkillStage.eEnd, new ProcessorFactory<AssaultSkillProcessorEnd>());    //貂蝉《独舞琵琶》

            //2 七星攻城斗将
            addFactory(3900101, ESkillStage.eEnd, new ProcessorFactory<MonsterGodSkillProcessorEnd>());    //七智星神
            addFactory(3900201, ESkillStage.eEnd, new ProcessorFactory<MonsterGodSkillProcessorEnd>());    //七力星神
            addFactory(3900301, ESkillStage.eEnd, new ProcessorFactory<MonsterGodSkillProcessorEnd>());    //七统星神
        }
        // 添加技能处理者生成工厂
        public void addFactory(int idSkillType, ESkillStage eStage, IProcessorFactoryBase processor)
        {
            Dictionary<int, IProcessorFactoryBase> pProcessorDicts = null;
            // The stage selects one of the five per-stage dictionaries; a stage outside the switch
            // leaves it null and the registration is silently dropped.
            switch (eStage)
            {
                case ESkillStage.eStart:
                    pProcessorDicts = _dictFactoriesStart;
                    break;
                case ESkillStage.eSinging:
                    pProcessorDicts = _dictFactoriesSing;
                    break;
                case ESkillStage.eCast:
                    pProcessorDicts = _dictFactoriesCast;
                    break;
                case ESkillStage.eTrajectory:
                    pProcessorDicts = _dictFactoriesTrajectory;
                    break;
                case ESkillStage.eEnd:
                    pProcessorDicts = _dictFactoriesEnd;
                    break;
            }
            // The first factory registered for a skill type and stage wins: later calls with the
            // same pair, including a second initialize, change nothing.
            if (pProcessorDicts != null)
            {
                //不覆盖已存在的处理者
                if (!pProcessorDicts.ContainsKey(idSkillType))
                    pProcessorDicts[idSkillType] = processor;
            }
        }

        // 根据类型获取
        public SkillStageProcessorBase getStageProcessor(int idSkillType, ESkillStage eStage)
        {
            // Same stage-to-dictionary mapping as addFactory; both switches have to stay in step
            // when a stage is added.
            Dictionary<int, IProcessorFactoryBase> pProcessorDicts = null;
            switch (eStage)
            {
                case ESkillStage.eStart:
                    pProcessorDicts = _dictFactoriesStart;
                    break;
                case ESkillStage.eSinging:
                    pProcessorDicts = _dictFactoriesSing;
                    break;
                case ESkillStage.eCast:
                    pProcessorDicts = _dictFactoriesCast;
                    break;
                case ESkillStage.eTrajectory:
                    pProcessorDicts = _dictFactoriesTrajectory;
                    break;
                case ESkillStage.eEnd:
                    pProcessorDicts = _dictFactoriesEnd;
                    break;
                default:
                    // Only stages outside the five handled cases reach this log.
                    Utils.LogSys.LogError(System.String.Format("技能【{0}】阶段【{1}】不存在！！！！", idSkillType, (int)eStage));
                    break;
            }

            //在自定义工厂中存在
            if(pProcessorDicts != null && pProcessorDicts.ContainsKey(idSkillType))
            {
                // Example: skill type 3100202 at eEnd finds its override and gets an
                // AssaultSkillProcessorEnd, while the same type at eStart has no override and gets
                // a CommonProcessorStart from the defaults.
                return pProcessorDicts[idSkillType].createProcessor();
            }
            //在默认工厂中存在
            return _dictDefaultProcessors[eStage].createProcessor();
        }

        //保护成员
        // 技能阶段 - 默认技能处理者生成工厂
        private Dictionary<ESkillStage, IProcessorFactoryBase> _dictDefaultProcessors = new Dictionary<ESkillStage, IProcessorFactoryBase>();
        //私有类型
        private Dictionary<int, IProcessorFactoryBase> _dictFactoriesStart = new Dictionary<int, IProcessorFactoryBase>();     //技能开始阶段特定技能类型对应处理者生成工厂
        /// <summary>
        /// Each per-stage dictionary maps a skill type id to its override factory; addFactory and
        /// getStageProcessor select among them with matching switches.
        /// </summary>
        private Dictionary<int, IProcessorFactoryBase> _dictFactoriesSing = new Dictionary<int, IProcessorFactoryBase>();       // 吟唱
        private Dictionary<int, IProcessorFactoryBase> _dictFactoriesCast = new Dictionary<int, IProcessorFactoryBase>();       // 施法
        private Dictionary<int, IProcessorFactoryBase> _dictFactoriesTrajectory = new Dictionary<int, IProcessorFactoryBase>();//飞行轨迹
        private Dictionary<int, IProcessorFactoryBase> _dictFactoriesEnd = new Dictionary<int, IProcessorFactoryBase>();       //技能结束阶段特定技能类型对应处理者生成工厂
    }
}
