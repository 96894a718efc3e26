/*
 * Abstract, memberless base type for the data objects that tree nodes hold.
 */
namespace battleAI
{
    public abstract class AIDataObject
    {
        protected AIDataObject()
        {

        }
    }
}
