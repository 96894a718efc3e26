using UnityEngine;

/// <summary>
/// Ends an effect object _fDuration seconds after it is shown: hides it for reuse (eAutoHide) or
/// destroys it (eAutoDestroy). Showing it again starts the time anew.
/// </summary>
[SLua.CustomLuaClass]
public class AutoHideOrDestroyEffect : MonoBehaviour
{
    public enum EType
    {
        eAutoHide = 0,
        eAutoDestroy = 1,
    }

    public EType _eType = EType.eAutoDestroy;
    public float _fDuration = 2f;
    private float _fElapsed;

    void OnEnable()
    {
        _fElapsed = 0f;
    }

    void Update()
    {
        _fElapsed += Time.deltaTime;
        if (_fElapsed < _fDuration)
            return;
        if (_eType == EType.eAutoHide)
            gameObject.SetActive(false);
        else
            Destroy(gameObject);
    }
}
