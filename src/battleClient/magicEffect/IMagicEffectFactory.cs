/*
 * Factory contract producing a magic-effect behaviour object from each call.
 */
namespace battleClient.magicEffect
{
    public interface IMagicEffectFactory
    {
        MagicEffectBaseBehaviour createMagicEffectBehObject();
    }
}
