/// <summary>
/// Declares a static event whose handlers take one effect.EffectObject.
/// </summary>
public class EffectDelegate
{
	public delegate void OnEffectEvent(effect.EffectObject pEffectObject);
	public static event OnEffectEvent OnModelCreateEvent;
}
