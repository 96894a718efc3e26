/*
 * Pool inflation modes, INCREMENT as 0 and DOUBLE as 1.
 */
namespace RENNOTIA
{
    public enum PoolInflationType
    {
        INCREMENT = 0,
        DOUBLE = 1,
    }
}
