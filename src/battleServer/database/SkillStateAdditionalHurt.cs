/*
 * Raises each hurt value passed through it by a flat amount or a percent, both grown by level.
 * data3 picks the mode (2 for percent, any other value flat). data4 and data5 give the base amount
 * and its growth per level.
 */
using UnityEngine;

namespace battleServer.database
{
    public class SkillStateAdditionalHurt : SkillStateBase
    {
        public SkillStateAdditionalHurt(int uuidDynMagicEffect, int idStateType, int nLev) :
            base(uuidDynMagicEffect, idStateType, ESkillStateCode.eAdditionalHurt, nLev)
        { }

        public ESkillStateValueRepresentationType getValueRepresentType()
        {
            ESkillStateValueRepresentationType eRepresentType = ESkillStateValueRepresentationType.eNumeric;
            switch(UnityEngine.Mathf.FloorToInt(_fData3))
            {
                case 1:
                    eRepresentType = ESkillStateValueRepresentationType.eNumeric;
                    break;
                case 2:
                    eRepresentType = ESkillStateValueRepresentationType.ePercentage;
                    break;
                default:
                    break;
            }

            return eRepresentType;
        }

        public int additionalHurtValue(int hurtValue)
        {
            int nCalcType = UnityEngine.Mathf.FloorToInt(_fData2);
            float fFinalValue = 0;
            ESkillStateValueRepresentationType eRepresenttype = getValueRepresentType();
            if (eRepresenttype == ESkillStateValueRepresentationType.eNumeric)
            {
                // Flat mode: hurt 200 with data4 50 and data5 10 at level 2 gives FloorToInt(200 +
                // 60) = 260.
                fFinalValue = _fData4 + (_nLevel - 1) * _fData5;
            }
            else if(eRepresenttype == ESkillStateValueRepresentationType.ePercentage)
            {
                // Percent mode: hurt 200 at 20 percent and level 1 adds 40, giving 240. A
                // fractional result is floored, and negative settings can lower the hurt.
                fFinalValue = hurtValue * (_fData4 + (_nLevel - 1) * _fData5) / 100;
            }

            return UnityEngine.Mathf.FloorToInt(hurtValue + fFinalValue);
        }

        public override int hurtPostProcess(int idPlayer, int idHurtTarget, int nHurtValue)
        {
            this.additionalHurtValue(nHurtValue);
            return this.additionalHurtValue(nHurtValue);
        }
    }
}
