/*
 * Generic factory that builds a new processor of type T on every createProcessor call, using the
 * parameterless constructor that the new() constraint requires.
 */
namespace battleServer.skill
{
    public class ProcessorFactory<T> : IProcessorFactoryBase where T : SkillStageProcessorBase, new()
    {
        public ProcessorFactory() { }

        //实现创建技能处理器
        public SkillStageProcessorBase createProcessor()
        {
            return new T();
        }
    }
}
