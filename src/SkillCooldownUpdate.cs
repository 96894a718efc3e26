/*
 * Runs a countdown shown in a Text label. SetEndTime starts it, and Update then subtracts each
 * frame's time. The label shows whole seconds rounded up, or one decimal under a second. The fill
 * of cdImage shrinks in step. OnArrive is called once when the arrive threshold is crossed, and
 * OnComplete when the count reaches zero. Pause and Play toggle the ticking without resetting the
 * time.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class SkillCooldownUpdate : MonoBehaviour
{
    public SkillCooldownUpdate()
    {
    }

    public delegate void TimeOverCallback(GameObject obj, int iParam, string sParam);
    public delegate void TimeArriveCallback(GameObject obj);
    public TimeOverCallback OnComplete;
    public TimeArriveCallback OnArrive;
    public System.Action OnUpdate;

    public UnityEngine.UI.Text textLabel = null;
    public UnityEngine.UI.Image cdImage = null;
    private float totalTime = 0;
    private float currentTime = 0;
    private float arriveTime = -1;
    private bool bArrive = false;
    private int _iParam = 0;
    private string _sParam = string.Empty;

    // 是否保留小数
    public bool bDecimal = true;
    private bool bStart = false;

    void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (bStart == false)
        {
            return;
        }

        // Without a label the countdown does not advance at all, so this is more than a display
        // check.
        if (this.textLabel == null)
        {
           return;
        }

        // Stopping here, on the frame after zero was reached, lets OnComplete below fire on
        // exactly one frame. A SetEndTime of zero stops here without ever calling OnComplete.
        if (this.currentTime <= 0)
        {
            bStart = false;
            return;
        }

        currentTime -= Time.deltaTime;

        string strTime = string.Empty;
        if (currentTime <= 1f && bDecimal)
        {
            if (currentTime <= 0)
            {
                currentTime = 0;
            }
            strTime = string.Format("{0:F1}", currentTime);
        }
        else
        {
            // For example, 2.3 seconds left shows "3". With bDecimal false, 0.4 seconds shows "1".
            strTime = Mathf.CeilToInt(currentTime).ToString();
        }

        // An arriveTime of zero or less disables OnArrive. bArrive is cleared by SetEndTime, so OnArrive
        // fires once per countdown.
        if(arriveTime > 0 && bArrive == false && currentTime <= arriveTime)
        {
            bArrive = true;
            if (OnArrive != null)
            {
                OnArrive(gameObject);
            }
        }


        this.textLabel.text = strTime;

        if(this.cdImage != null)
        {
            // totalTime cannot be zero here, because a zero start makes currentTime zero and
            // Update returns above.
            this.cdImage.fillAmount = currentTime / totalTime;
        }
       
        if (currentTime <= 0 )
        {
            if (OnComplete != null)
            {
                OnComplete(this.gameObject, _iParam, _sParam);
            }
        }
    }

    public void SetEndTime(float endtime, int iParam = 0, string sParam = "")
    {
        totalTime = endtime;
        currentTime = totalTime;
        _iParam = iParam;
        _sParam = sParam;
        bArrive = false;

        // 直接开始
        bStart = true;
    }

    public void SetArriveTime(float arrivetime)
    {
        arriveTime = arrivetime;
    }

    public void Pause()
    {
        bStart = false;
    }

    public void Play()
    {
        bStart = true;
    }
}
