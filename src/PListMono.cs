using UnityEngine;

/// <summary>
/// A frame animation read from a sprite sheet list: frames named pListName + index, played at
/// frameRate. A loop starts again at the first frame; otherwise onFinish is called once at the end.
/// </summary>
[SLua.CustomLuaClass]
public class PListMono : MonoBehaviour
{
    public delegate void onFinishDelegate(GameObject go);

    public onFinishDelegate onFinish;
    public bool bLoop = true;
    public string pListName = string.Empty;
    public int frameCount = 1;
    public float frameRate = 12;

    int frameIndex;
    float passTime;
    bool playing;

    public void ChangepListName(string name)
    {
        pListName = name;
        frameIndex = 0;
        passTime = 0;
        playing = true;
    }

    void Update()
    {
        if (!playing)
        {
            return;
        }
        passTime += Time.deltaTime;
        frameIndex = (int)(passTime * frameRate);
        if (frameIndex >= frameCount)
        {
            if (bLoop)
            {
                passTime -= frameCount / frameRate;
                frameIndex = 0;
            }
            else
            {
                playing = false;
                frameIndex = frameCount - 1;
                if (onFinish != null)
                {
                    onFinish(gameObject);
                }
            }
        }
    }
}
