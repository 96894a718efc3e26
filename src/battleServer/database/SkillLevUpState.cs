/*
 * An instant state that names a skill id and a level increase grown by level, with no duration;
 * data2 2 and data3 1 at level 3 give FloorToInt(2 + 2 × 1) = 4.
 */
using UnityEngine;

namespace battleServer.database
{
    public class SkillLevUpState : SkillStateBase
    {
        public SkillLevUpState(int uuidDynMagicEffect, int idStateType, int nLev) :
            base(uuidDynMagicEffect, idStateType, ESkillStateCode.eSkillLevUp, nLev)
        { }

        public override float effectiveTime()
        {
            return 0.0f;
        }

        public int getSkillID()
        {
            return Mathf.FloorToInt(_fData1);
        }

        public int levelValue()
        {
            return Mathf.FloorToInt(_fData2 + (_nLevel - 1) * _fData3);
        }
    }
}
