/*
 * Darkens a UI Image or RawImage by swapping in a copied material and setting its color to a grey
 * value, where 0 is black and 1 is normal, either at once or in timed steps. Awake picks the
 * graphic and installs either a material shared by every instance or one of its own. ToHighLight,
 * ToReverse and FromTo set a target and a step direction, and Update moves fValue toward the
 * target every 0.05 seconds and applies it through SetHightLight. Static state is shared by all
 * instances and by the static Set and Reverse helpers.
 */
using UnityEngine;
using UnityEngine.UI;
using SLua;


//用来使图片高亮
[DisallowMultipleComponent]
[CustomLuaClass]
public class HighLightMono : MonoBehaviour {
    /// <summary>
    /// The Image is tried first, and raw_sprite is looked up only when there is no Image, so at
    /// most one of the two is used.
    /// </summary>
    private Image sprite;
    private RawImage raw_sprite;


    //fValue为0时，显示黑色，为1时显示正常
    public float fValue;
    private Color tmpColor;
	/// <summary>
	/// Created once from the first graphic seen and then shared, so setting its color tints every
	/// graphic that uses it at the same moment.
	/// </summary>
	static private Material tmpCommonMat;
	/// <summary>
	/// Captured once from the first graphic that reaches Awake or SetOne; every later restore
	/// assigns this same material to every graphic.
	/// </summary>
	static private Material reverseMat;


    /// <summary>
    /// A per-instance copy, used only when bUseCommonMat is false, so this graphic's tint leaves
    /// the others unchanged.
    /// </summary>
    private Material tmpMyMat;
    //变化的速度
    private float fChangeSpeed;
    //最终变到的颜色
    private float fToValue;
    //每一步的步长，向上/向下，0不变
    private float fStep;
	/// <summary>
	/// Time gathered since the last step; steps happen at most once per 0.05 seconds, whatever the
	/// frame rate.
	/// </summary>
	private float fDeltaTime;

	/// <summary>
	/// Read in Awake to choose which material to install, and again in SetHightLight to choose
	/// which material to tint.
	/// </summary>
	public bool bUseCommonMat = true;

    void Awake()
    {
        sprite = transform.GetComponent<Image>();
        if (sprite == null)
        {
            raw_sprite = transform.GetComponent<RawImage>();
        }
        if (sprite == null && raw_sprite == null)
        {
            // With neither graphic present the component stays inert, because every instance
            // method checks the same condition and returns.
            return;
        }
        
		if (reverseMat == null)
			reverseMat = sprite != null ? sprite.material : raw_sprite.material;
		
		if (bUseCommonMat)
        {
            if (tmpCommonMat == null)
                tmpCommonMat = sprite != null ? new Material(sprite.material) : new Material(raw_sprite.material);
            if (sprite != null)
                sprite.material = tmpCommonMat;
            if (raw_sprite != null)
                raw_sprite.material = tmpCommonMat;
        }
        else
        {
            tmpMyMat = sprite != null ? new Material(sprite.material) : new Material(raw_sprite.material);
            if (sprite != null)
                sprite.material = tmpMyMat;
            if (raw_sprite != null)
                raw_sprite.material = tmpMyMat;
        }
    }

    void Update()
    {
        // fStep is 0 when idle; its sign, +1 or -1, gives the direction and fChangeSpeed gives the
        // size of each step.
        if (fStep != 0)
        {
            fDeltaTime += Time.deltaTime;
            if (fDeltaTime >= 0.05f)
            {
                fDeltaTime = 0;
                // Example: speed 0.1 going from 0 to 1 takes 10 steps of 0.05 seconds, about half
                // a second; any overshoot is clamped to fToValue below.
                fValue += fStep * fChangeSpeed;
                //向下
                if (fStep < 0)
                {
                    if (fValue <= fToValue)
                    {
                        fValue = fToValue;
                        fStep = 0;
                    }
                }
                //向上
                else if (fStep > 0)
                {
                    if (fValue >= fToValue)
                    {
                        fValue = fToValue;
                        fStep = 0;
                    }
                }
                SetHightLight(fValue);
            }
        }
    }

    //设置颜色
    void SetHightLight(float val)
    {
        if (sprite == null && raw_sprite == null)
        {
            return;
        }
        // Storing val keeps fValue in step with the tint, so later calls choose their direction
        // from what is shown.
        fValue = val;

        tmpColor.r = val;
        tmpColor.g = val;
        tmpColor.b = val;
        tmpColor.a = 1;
        if (bUseCommonMat)
        {
            tmpCommonMat.color = tmpColor;
        }
        else
        {
            tmpMyMat.color = tmpColor;
        }
        //恢复材质，如果恢复成功的话
        if (val == 1.0f)
        {
            if (sprite != null && reverseMat!=null)
                sprite.material = reverseMat;
            if (raw_sprite != null && reverseMat != null)
                raw_sprite.material = reverseMat;
        }
        else
        {
            if (sprite != null)
                sprite.material = bUseCommonMat ? tmpCommonMat : tmpMyMat;
            if (raw_sprite != null)
                raw_sprite.material = bUseCommonMat ? tmpCommonMat : tmpMyMat;
        }
    }

    //将值设置到指定值
    public void ToHighLight(float val, float speed)
    {
        if (sprite == null && raw_sprite == null)
        {
            return;
        }
        // Zero or negative speed applies the value at once and stops any fade.
        if (speed <= 0)
        {
            fStep = 0;
            SetHightLight(val);
        }
        else
        {
            fToValue = val;
            // Direction comes from the current fValue; when fValue already equals val the step is
            // -1, so the first tick subtracts and then clamps straight back to the target.
            fStep = fValue < val ? 1 : -1;
            fChangeSpeed = speed;
        }
    }

    //从黑色渐变回来
    public void ToReverse(float speed)
    {
        if (sprite == null && raw_sprite == null)
        {
            return;
        }
        if (speed <= 0)
        {
            fStep = 0;
            SetHightLight(1.0f);
        }
        else
        {
            // Works like ToHighLight with a target of 1, so the fade finishes by restoring
            // reverseMat.
            fToValue = 1.0f;
            fStep = fValue < 1.0f ? 1 : -1;
            fChangeSpeed = speed;

        }
    }

    //从a值一直到b值
    public void FromTo(float fromeVal, float toVal, float speed)
    {
        if (sprite == null && raw_sprite == null)
        {
            return;
        }
        if (speed <= 0)
        {
            fStep = 0;
            SetHightLight(toVal);
        }
        else
        {
            // The start value is applied at once, so fValue holds it before the direction is
            // chosen.
            SetHightLight(fromeVal);
            fToValue = toVal;
            fStep = fValue < toVal ? 1 : -1;
            fChangeSpeed = speed;
        }
    }



    /// <summary>
    /// The static overloads use this, so a fade can start on any object without setting the
    /// component up first.
    /// </summary>
    public static HighLightMono GetComponent(GameObject obj)
    {
        HighLightMono com = obj.GetComponent<HighLightMono>();
        if (com == null)
            com = obj.AddComponent<HighLightMono>();
        return com;
    }


    //set the scene brightness
    //from blacak to full color, from 0 to 1

    //all transform
    static void SetOne(Image sprite, RawImage raw_sprite, float val)
    {
        if (sprite == null && raw_sprite == null)
        {
            return;
        }

		if (reverseMat == null) 
			reverseMat = sprite != null ? sprite.material : raw_sprite.material;
	
		if (tmpCommonMat == null)
			tmpCommonMat = sprite != null ? new Material(sprite.material) : new Material(raw_sprite.material);

		if (sprite != null)
			sprite.material = tmpCommonMat;
		if (raw_sprite != null)
			raw_sprite.material = tmpCommonMat;
		
		tmpCommonMat.color = new Color(val, val, val, 1);
	}


	/// <summary>
	/// With bRecursion, obj and its active descendants are covered; otherwise only obj itself,
	/// Image first and RawImage only when there is no Image. No component is added and nothing
	/// fades.
	/// </summary>
	public static void Set(GameObject obj, float val, bool bRecursion)
    {
        if (bRecursion)
        {
            Image[] allImage = obj.GetComponentsInChildren<Image>();
            RawImage[] allRawImage = obj.GetComponentsInChildren<RawImage>();
            if (allImage != null || allImage.Length > 0)
            {
                for (int i = 0; i < allImage.Length; ++i)
                {
                    SetOne(allImage[i], null, val);
                }
            }
            if (allRawImage != null || allRawImage.Length > 0)
            {
                for (int i = 0; i < allRawImage.Length; ++i)
                {
                    SetOne(null, allRawImage[i], val);
                }
            }
        }
        else
        {
            Image sprite = obj.GetComponent<Image>();
            RawImage raw_sprite = null;
            if (sprite == null)
            {
                raw_sprite = obj.GetComponent<RawImage>();
            }
            SetOne(sprite, raw_sprite, val);
        }
    }

    /// <summary>
    /// Assigns reverseMat whatever material the graphic had before.
    /// </summary>
    static void ReverseOne(Image sprite, RawImage raw_sprite)
    {
        if (sprite == null && raw_sprite == null)
        {
            return;
        }
		//恢复材质，如果恢复成功的话
		if (sprite != null)
			sprite.material = reverseMat;
		if (raw_sprite != null)
			raw_sprite.material = reverseMat;
    }
    public static void Reverse(GameObject obj, bool bRecursion)
    {
		// Nothing has been captured yet, so there is no material to restore.
		if (reverseMat == null)
			return;
		
		if (bRecursion)
        {
            Image[] allImage = obj.GetComponentsInChildren<Image>();
            RawImage[] allRawImage = obj.GetComponentsInChildren<RawImage>();
            if (allImage != null || allImage.Length > 0)
            {
                for (int i = 0; i < allImage.Length; ++i)
                {
                    ReverseOne(allImage[i], null);
                }
            }
            if (allRawImage != null || allRawImage.Length > 0)
            {
                for (int i = 0; i < allRawImage.Length; ++i)
                {
                    ReverseOne(null, allRawImage[i]);
                }
            }
        }
        else
        {
            Image sprite = obj.GetComponent<Image>();
            RawImage raw_sprite = null;
            if (sprite == null)
            {
                raw_sprite = obj.GetComponent<RawImage>();
            }
            ReverseOne(sprite, raw_sprite);
        }
    }

    //把值设置到一个指定值
    public static void ToHighLight(GameObject obj, float val, float speed)
    {
        // When the component is added here, its Awake swaps the material before the fade starts.
        HighLightMono com = GetComponent(obj);
        com.ToHighLight(val, speed);
    }

    //恢复颜色
    public static void ToReverse(GameObject obj, float speed)
    {
        HighLightMono com = GetComponent(obj);
        com.ToReverse(speed);
    }

    //从一个值一直到另一个值
    public static void FromTo(GameObject obj, float fromeVal, float toVal, float speed)
    {
        HighLightMono com = GetComponent(obj);
        com.FromTo(fromeVal, toVal, speed);
    }
}
