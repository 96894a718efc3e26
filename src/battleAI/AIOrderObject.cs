/*
 * Class with no members.
 */
namespace battleAI
{
    public class AIOrderObject
    {
    }
}
