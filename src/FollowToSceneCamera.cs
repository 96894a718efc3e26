/*
 * Copies the assigned camera transform's position onto this object every frame, doing nothing
 * while none is assigned.
 */
using UnityEngine;

//组件功能：始终跟随场景camera的位置
public class FollowToSceneCamera : MonoBehaviour
{
    public Transform camera_tf;
    void Update()
    {
        if (camera_tf == null)
        {
            return;
        }

        transform.position = camera_tf.position;
    }
}
