using UnityEngine;

/// <summary>The helpers the 3D battle calls (the [UtilTools] issue brings the rest of the class).</summary>
public partial class UtilTools
{
    /// <summary>The client's clock in seconds, with fractions.</summary>
    public static double GetCurrentTime()
    {
        return Time.realtimeSinceStartup;
    }

    public static void SetLayerRecursive(GameObject obj, int layer)
    {
        if (obj == null)
            return;
        foreach (Transform t in obj.GetComponentsInChildren<Transform>(true))
            t.gameObject.layer = layer;
    }

    /// <summary>Plays an effect object from its start again: hides it and shows it anew.</summary>
    public static void ReplayEffect(Transform trfm)
    {
        if (trfm == null)
            return;
        trfm.gameObject.SetActive(false);
        trfm.gameObject.SetActive(true);
    }

    /// <summary>Plays a sound from Resources on a short-lived source that ends after fDuration seconds, or stays when bLoop.</summary>
    public static void PlaySoundEffect(string strSound, float fDuration, bool bLoop)
    {
        AudioClip clip = string.IsNullOrEmpty(strSound) ? null : Resources.Load<AudioClip>(strSound);
        if (clip == null)
            return;
        GameObject obj = new GameObject("Sound_" + strSound);
        AudioSource source = obj.AddComponent<AudioSource>();
        source.clip = clip;
        source.loop = bLoop;
        if (!bLoop)
            Object.Destroy(obj, fDuration);
    }

    /// <summary>Makes a model at a place and size and hands it to onCreated.</summary>
    public static player.Model CreateModel(string idModel, Vector3 position, float fScale, player.ModelDelegate.onModelEvent onCreated)
    {
        player.Model model = new player.Model(idModel);
        model.createModel();
        model.setScale(fScale);
        model.ModelRootObj.transform.position = position;
        if (onCreated != null)
            onCreated(model);
        return model;
    }
}
