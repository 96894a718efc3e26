// 数据配置类型
public enum ConfigDataType
{
    /// <summary>
    /// Values follow declaration order from 0, so inserting a member renumbers every later one.
    /// </summary>
    ModelElementConfig,                 //模型元素配置文件
    HeroData,					        //角色配置数据
    SkillBaseDataConfig,                //技能基本配置数据
    MagicEffectBaseDataConfig,          //技能魔法效果基本配置数据
};
