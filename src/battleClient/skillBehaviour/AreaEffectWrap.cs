/*
 * Places copies of an effect prefab over a skill's target area once the component starts. Start
 * runs as a Unity coroutine and first moves the holder to Position. In eClamp it creates one child
 * at the holder's origin, turned from the holder's forward toward Forward. In eRepeat it turns the
 * holder itself and fills a Width by Length grid of children spaced about Radius apart, waiting
 * Interval seconds between copies when Interval is positive.
 */
using UnityEngine;
using System.Collections;

namespace battleClient.skillBehaviour
{
    public class AreaEffectWrap : MonoBehaviour
    {
        [HideInInspector]
        public GameObject EffectObject;
        [HideInInspector]
        public float Interval;
        public enum EWrapMode
        {
            eClamp,//配置成单个线性的技能目标区域
            eRepeat,//配置成面积的技能目标区域
        }
        [HideInInspector]
        public EWrapMode WrapMode = EWrapMode.eRepeat;

        [HideInInspector]
        public Vector3 Position = Vector3.zero;

        [HideInInspector]
        public Vector3 Forward = Vector3.forward;

        [HideInInspector]
        public float Width = 5.0f;

        [HideInInspector]
        public float Length = 10.0f;

        [HideInInspector]
        public float Radius = 1.0f;

        IEnumerator Start()
        {
            this.transform.position = this.Position;

            if (null != this.EffectObject)
            {
                // Here the rotation is applied to the child's local rotation, while the repeat
                // branch rotates the holder.
                if (this.WrapMode == EWrapMode.eClamp)
                {
                    GameObject effect = GameObject.Instantiate(this.EffectObject);

                    effect.transform.parent = this.transform;
                    effect.transform.localPosition = new Vector3(0, 0, 0);

                    Quaternion quat = Quaternion.FromToRotation(this.transform.forward, this.Forward);

                    effect.transform.localRotation = quat;

                    yield return null;
                }
                else
                {
                    // Each cell count adds one to the ceiling. For example, Length 10, Width 5 and
                    // Radius 1 give 11 by 6 cells, with steps of 10/11 ≈ 0.91 and 5/6 ≈ 0.83.
                    int nVerticalCount = Mathf.CeilToInt(this.Length / this.Radius) + 1;
                    int nHorizontalCount = Mathf.CeilToInt(this.Width / this.Radius) + 1;

                    float fVertical = this.Length / nVerticalCount;
                    float fHorizontal = this.Width / nHorizontalCount;

                    Quaternion quat = Quaternion.FromToRotation(this.transform.forward, this.Forward);
                     
                    this.transform.rotation = quat;

                    // The grid is centred across the width and runs forward from the holder's
                    // origin along local z.
                    float x0 = -this.Width / 2;
                    // The holder already sits at Position, so no local height offset is added.
                    float y0 = 0;
                    float z0 = 0;

                    Vector3 v3Start = new Vector3(x0, y0, z0);

                    // The loops start at 1 and stop one short of each count, so only interior grid
                    // points are used. The example gives 5 × 10 = 50 copies, with x from about
                    // -1.67 to 1.67 and z from about 0.91 to 9.09.
                    for (int i = 1; i < nHorizontalCount; ++i)
                    {
                        for (int j = 1; j < nVerticalCount; ++j)
                        {
                            Vector3 position = new Vector3(v3Start.x + i * fHorizontal, v3Start.y, v3Start.z + j * fVertical);

                            GameObject effect = GameObject.Instantiate(this.EffectObject);

                            effect.transform.parent = this.transform;
                            effect.transform.localPosition = position;

                            // With no positive Interval, every copy is created in the same frame.
                            if (this.Interval > 0)
                            {
                                yield return new WaitForSeconds(this.Interval);
                            }
                        }
                    }
                }
            }
        }
    }
}
