using UnityEngine;
using Utils;
using sound;
using asset;

/// <summary>Music and sound effects, played by curSoundEffect. A sound is named by its asset path, e.g. "Sounds/BGM/login", and loaded by the AssetManager.</summary>
public partial class UtilTools
{
    /// <summary>Loops the music; false when there is no such sound.</summary>
    public static bool SetBgm(string bgmResName)
    {
        AudioClip clip = LoadSound(bgmResName);
        if (clip == null)
            return false;
        SoundEffect().PlayBgm(clip);
        return true;
    }

    public static void StopBGM()
    {
        SoundEffect().StopBgm();
    }

    public static void PlaySoundEffect(string assetPath, float fVolume, bool loop)
    {
        PlaySoundEffect(assetPath, fVolume, loop, 0f, null, 1, 0f);
    }

    /// <summary>Plays an effect (see QuanoRia_SoundEffect.PlayEffect); null when there is no such sound.</summary>
    public static AudioSource PlaySoundEffect(string assetPath, float fVolume, bool loop, float fDelayTime, GameObject followTarget, int speed, float fadeOutTime)
    {
        AudioClip clip = LoadSound(assetPath);
        if (clip == null)
            return null;
        return SoundEffect().PlayEffect(clip, fVolume, loop, fDelayTime, followTarget, speed, fadeOutTime);
    }

    /// <summary>Plays an effect loopCounts times over (until CloseAllSoundEffect when loopCounts is 0 or less).</summary>
    public static void PlaySoundEffectLoop(string path, int loopCounts, float fDelayTime)
    {
        AudioClip clip = LoadSound(path);
        if (clip != null)
            SoundEffect().PlayEffect(clip, 1f, true, fDelayTime, null, 1, 0f, loopCounts);
    }

    public static void CloseAllSoundEffect()
    {
        SoundEffect().StopAllEffects();
    }

    private static QuanoRia_SoundEffect SoundEffect()
    {
        if (curSoundEffect == null)
        {
            GameObject go = new GameObject("SoundEffect");
            Object.DontDestroyOnLoad(go);
            curSoundEffect = go.AddComponent<QuanoRia_SoundEffect>();
        }
        return curSoundEffect;
    }

    private static AudioClip LoadSound(string assetPath)
    {
        AudioClip clip = Singleton<AssetManager>.getInstance().loadAsset<AudioClip>(assetPath);
        if (clip == null)
            LogSys.LogWarning("UtilTools: no sound " + assetPath);
        return clip;
    }
}
