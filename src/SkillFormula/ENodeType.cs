/*
 * Two formula node kinds, calc and exec, numbered 0 and 1.
 */
namespace SkillFormula
{
    public enum ENodeType
    {
        calc,
        exec,
    }
}
