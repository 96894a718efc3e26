using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Utils;
using asset;

/// <summary>Objects and UI: children, layers, sorting, alpha, scale, effects, pictures.</summary>
public partial class UtilTools
{
    /// <summary>A copy of the prefab under the parent, at the parent's origin and in its layer.</summary>
    public static GameObject AddChild(GameObject go, GameObject prefabGo)
    {
        return AddChild(go, prefabGo, Vector3.zero);
    }

    /// <summary>A copy of the prefab under the parent at a local position, in the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab, Vector3 position)
    {
        GameObject child = Object.Instantiate(prefab, parent.transform, false);
        child.transform.localPosition = position;
        child.transform.localRotation = Quaternion.identity;
        child.transform.localScale = Vector3.one;
        SetLayerRecursive(child, parent.layer);
        return child;
    }

    /// <summary>Puts every node below the node into its layer.</summary>
    public static void AddChildNodeLayer(Transform node)
    {
        SetLayerRecursive(node.gameObject, node.gameObject.layer);
    }

    public static void SetLayerRecursive(GameObject gObj, int layerIndex)
    {
        gObj.layer = layerIndex;
        foreach (Transform child in gObj.transform)
            SetLayerRecursive(child.gameObject, layerIndex);
    }

    public static void SetLayerRecursive(GameObject gObj, string layerName)
    {
        SetLayerRecursive(gObj, LayerMask.NameToLayer(layerName));
    }

    public static void SetActiveRecursive(GameObject rootObject, bool active)
    {
        rootObject.SetActive(active);
        foreach (Transform child in rootObject.transform)
            SetActiveRecursive(child.gameObject, active);
    }

    /// <summary>Draws every renderer below the effect in the render queue.</summary>
    public static void SetEffectRenderQueue(Transform trans, int queue)
    {
        foreach (Renderer r in trans.GetComponentsInChildren<Renderer>(true))
            foreach (Material m in r.sharedMaterials)
                if (m != null)
                    m.renderQueue = queue;
    }

    /// <summary>Sorts the object's renderers and canvases at the order.</summary>
    public static void SetSortingOrder(GameObject gameobject, int order)
    {
        foreach (Renderer r in gameobject.GetComponentsInChildren<Renderer>(true))
            r.sortingOrder = order;
        foreach (Canvas c in gameobject.GetComponentsInChildren<Canvas>(true))
        {
            c.overrideSorting = true;
            c.sortingOrder = order;
        }
    }

    /// <summary>Plays an effect again from its start, by turning it off and on.</summary>
    public static void ReplayEffect(Transform transform)
    {
        transform.gameObject.SetActive(false);
        transform.gameObject.SetActive(true);
    }

    public static void SetScale(GameObject gameobject, float scale)
    {
        gameobject.transform.localScale = Vector3.one * scale;
    }

    public static void SetImageAlpha(Image image, float a)
    {
        Color c = image.color;
        c.a = a;
        image.color = c;
    }

    /// <summary>Sets the alpha of the graphics on the object, and on the objects below it when includeChildren is set.</summary>
    public static void SetTransformAlpha(Transform trans, float a, bool includeChildren)
    {
        Graphic[] graphics = includeChildren ? trans.GetComponentsInChildren<Graphic>(true) : trans.gameObject.GetComponents<Graphic>();
        foreach (Graphic g in graphics)
        {
            Color c = g.color;
            c.a = a;
            g.color = c;
        }
    }

    /// <summary>Draws the canvas in front of the camera.</summary>
    public static void SetCanvasCamera(Canvas canvas, Camera camera)
    {
        canvas.renderMode = RenderMode.ScreenSpaceCamera;
        canvas.worldCamera = camera;
    }

    /// <summary>Whether touches stop at the object's UI, through a CanvasGroup on it.</summary>
    public static void SetBlocksRaycasts(GameObject rootObject, bool blocksRaycasts)
    {
        CanvasGroup group = rootObject.GetComponent<CanvasGroup>();
        if (group == null)
            group = rootObject.AddComponent<CanvasGroup>();
        group.blocksRaycasts = blocksRaycasts;
    }

    /// <summary>The direction from A to B in the x-y plane, in degrees from the x axis.</summary>
    public static float GetAngleBetweenAB(Transform A, Transform B)
    {
        Vector3 d = B.position - A.position;
        return Mathf.Atan2(d.y, d.x) * Mathf.Rad2Deg;
    }

    /// <summary>Sets each material's shader again from the shaders of this player (bundles built elsewhere carry stale ones).</summary>
    public static void UpdateShaders(GameObject go)
    {
        foreach (Renderer r in go.GetComponentsInChildren<Renderer>(true))
            foreach (Material m in r.sharedMaterials)
                if (m != null && m.shader != null)
                    m.shader = Shader.Find(m.shader.name);
    }

    /// <summary>Shows a picture (by its asset path) on the RawImage.</summary>
    public static void loadTexture(RawImage target, string path)
    {
        target.texture = Singleton<AssetManager>.getInstance().loadTexture(path);
    }

    /// <summary>Loads the picture's bundle, then shows the picture on the RawImage and calls back.</summary>
    public static void loadTextureWithCallBack(RawImage target, string path, UnityAction call)
    {
        Singleton<AssetManager>.getInstance().loadAssetAsync(path, delegate (bool bSuccess, task.TaskBase tb)
        {
            if (target != null)
                loadTexture(target, path);
            if (call != null)
                call();
        });
    }

    /// <summary>Loads a picture ahead, so that showing it later finds it loaded.</summary>
    public static void PreloadTexture(string texName)
    {
        Singleton<AssetManager>.getInstance().loadTexture(texName);
    }

    /// <summary>Shows a picture on the object's Image (as a sprite) or RawImage.</summary>
    public static void SetImage(GameObject gObj, string texName)
    {
        Image image = gObj.GetComponent<Image>();
        if (image != null)
            image.sprite = Singleton<AssetManager>.getInstance().loadAsset<Sprite>(texName);
        RawImage rawImage = gObj.GetComponent<RawImage>();
        if (rawImage != null)
            loadTexture(rawImage, texName);
    }

    /// <summary>Sets a text whose spaces do not break lines (they become no-break spaces).</summary>
    public static void ReplaceSpaceText(Text targetText, string text)
    {
        targetText.text = text.Replace(" ", "\u00A0");
    }

    /// <summary>The colours of the item qualities 1 to 6: white, green, blue, purple, orange, red; white for any other.</summary>
    private static readonly Color[] s_qualityColors =
    {
        Color.white, new Color32(0x5c, 0xe6, 0x5c, 0xff), new Color32(0x3d, 0xa8, 0xff, 0xff),
        new Color32(0xc8, 0x5c, 0xff, 0xff), new Color32(0xff, 0xa2, 0x2e, 0xff), new Color32(0xff, 0x45, 0x45, 0xff),
    };

    public static Color GetQualityColor(int quality)
    {
        return quality >= 1 && quality <= s_qualityColors.Length ? s_qualityColors[quality - 1] : Color.white;
    }

    /// <summary>The colour of a quality's glow effect: its colour, half transparent.</summary>
    public static Color GetQualityEffectColor(int quality)
    {
        Color c = GetQualityColor(quality);
        c.a = 0.5f;
        return c;
    }

    public static void SetLabelQualityColor(Text lbl, string text, int quality)
    {
        lbl.text = text;
        lbl.color = GetQualityColor(quality);
    }

    /// <summary>Greys the UI graphics of the object (and of the objects below it when includeChildren is set) with grayMat.</summary>
    public static void SetGray(GameObject rootObject, bool includeChildren)
    {
        if (grayMat == null)
            grayMat = new Material(Shader.Find("UI/Gray"));
        foreach (Graphic g in Graphics(rootObject, includeChildren))
            g.material = grayMat;
    }

    /// <summary>Gives the graphics SetGray greyed their own material back.</summary>
    public static void RevertGray(GameObject rootObject, bool includeChildren)
    {
        foreach (Graphic g in Graphics(rootObject, includeChildren))
            g.material = null;
    }

    private static Graphic[] Graphics(GameObject rootObject, bool includeChildren)
    {
        return includeChildren ? rootObject.GetComponentsInChildren<Graphic>(true) : rootObject.GetComponents<Graphic>();
    }

    public static void OnClickListener(GameObject target, UnityAction call)
    {
        target.GetComponent<Button>().onClick.AddListener(call);
    }

    public static void RemoveOnClickListener(GameObject target, UnityAction call)
    {
        target.GetComponent<Button>().onClick.RemoveListener(call);
    }

    /// <summary>Whether the pointer is on the UI.</summary>
    public static bool ClickUI()
    {
        return EventSystem.current != null && EventSystem.current.Raycast(Input.mousePosition).gameObject != null;
    }

    /// <summary>Whether the pointer is on the screen and not on the UI: where a touch reaches the scene.</summary>
    public static bool ClickInValidArea()
    {
        Vector3 p = Input.mousePosition;
        return p.x >= 0 && p.y >= 0 && p.x < Screen.width && p.y < Screen.height && !ClickUI();
    }

    public static Vector2 GetScreenSize()
    {
        return new Vector2(Screen.width, Screen.height);
    }

    /// <summary>The height of the view in pixels.</summary>
    public static int GetCurViewHeight()
    {
        return Screen.height;
    }

    /// <summary>The width in pixels that the Text's text takes.</summary>
    public static int CalculateLengthOfText(Text value)
    {
        return Mathf.CeilToInt(value.preferredWidth);
    }

    /// <summary>Sets the text, cut short with "..." when it is wider than the Text.</summary>
    public static void SetTextWithEllipsis(Text text, string str)
    {
        text.text = str;
        float width = text.rectTransform.rect.width;
        if (text.preferredWidth <= width)
            return;
        for (int n = str.Length - 1; n >= 0; n--)
        {
            text.text = str.Substring(0, n) + "...";
            if (text.preferredWidth <= width)
                return;
        }
    }
}
