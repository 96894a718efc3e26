/// <summary>
/// A chance roll in percent: check() succeeds with a probability of nPercent out of 100. With
/// bPseudo the chance grows after each failure and resets after a success (pseudo-random
/// distribution), so long streaks of failures are cut short while the average stays near nPercent.
/// </summary>
public class PseudoRandom
{
    private readonly uint _nPercent;
    private readonly bool _bPseudo;
    private int _nFailed;

    public PseudoRandom(uint nPercent, bool bPseudo)
    {
        _nPercent = nPercent;
        _bPseudo = bPseudo;
    }

    public bool check()
    {
        if (_nPercent >= 100) return true;
        if (_nPercent == 0) return false;
        float fChance = _bPseudo ? _nPercent * 0.5f * (_nFailed + 1) : _nPercent;
        bool bHit = UnityEngine.Random.Range(0f, 100f) < fChance;
        _nFailed = bHit ? 0 : _nFailed + 1;
        return bHit;
    }
}
