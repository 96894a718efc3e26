/*
 * Factory contract returning a skill stage processor from each call.
 */
namespace battleServer.skill
{
    public interface IProcessorFactoryBase
    {
        SkillStageProcessorBase createProcessor();
    }
}
