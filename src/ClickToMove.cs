/*
 * Moves this object's NavMeshAgent to the point under a left click, but not while left Shift is
 * held, and starts the looping move animation on its BattlePlayerController.
 */
using UnityEngine;
using UnityEngine.AI;
using Scene;
using battleClient.playerControl;

[RequireComponent(typeof(NavMeshAgent))]
public class ClickToMove : MonoBehaviour
{
    NavMeshAgent m_Agent;
    RaycastHit m_HitInfo = new RaycastHit();

    void Start()
    {
        m_Agent = GetComponent<NavMeshAgent>();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0) && !Input.GetKey(KeyCode.LeftShift))
        {
            Ray ray = StartUpScene._sceneCamera.ScreenPointToRay(Input.mousePosition);
            // Only a click whose ray hits a collider moves the agent; m_HitInfo is overwritten on
            // each hit.
            if (Physics.Raycast(ray.origin,ray.direction,out m_HitInfo))
            {
                m_Agent.destination = m_HitInfo.point;
                BattlePlayerController controller = transform.GetComponent<BattlePlayerController>();
                controller.ModelData.playAnimation((int)EActionDefine.Move, UnityEngine.WrapMode.Loop, 1f, 0.3f);
            }
        }
    }

}
