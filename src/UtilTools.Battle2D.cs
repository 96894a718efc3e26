using UnityEngine;

/// <summary>
/// The UtilTools members the 2D battle calls.
/// </summary>
public partial class UtilTools
{
    public static void SetLayerRecursive(GameObject gObj, int layerIndex)
    {
        gObj.layer = layerIndex;
        foreach (Transform child in gObj.transform)
        {
            SetLayerRecursive(child.gameObject, layerIndex);
        }
    }

    /// <summary>
    /// Sets the order on every renderer and canvas in the object and its children.
    /// </summary>
    public static void SetSortingOrder(GameObject gameobject, int order)
    {
        foreach (Renderer r in gameobject.GetComponentsInChildren<Renderer>(true))
        {
            r.sortingOrder = order;
        }
        foreach (Canvas c in gameobject.GetComponentsInChildren<Canvas>(true))
        {
            c.sortingOrder = order;
        }
    }

    /// <summary>
    /// Plays an effect again from its start: the object is switched off and on, so its effects
    /// start over.
    /// </summary>
    public static void ReplayEffect(Transform transform)
    {
        transform.gameObject.SetActive(false);
        transform.gameObject.SetActive(true);
    }
}
