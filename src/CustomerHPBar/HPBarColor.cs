/*
 * Lists five HP bar colours, numbered 0 to 4 in declared order.
 */
using UnityEngine;

namespace CustomerHPBar
{
    public enum HPBarColor
    {
        eGreen,
        eRed,
        eBlue,
        eWhite,
        eYellow,
    }
}
