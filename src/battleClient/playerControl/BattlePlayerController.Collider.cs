using UnityEngine;

namespace battleClient.playerControl
{
    public partial class BattlePlayerController
    {
        /// <summary>The box a fighter's collider type gives: type 0 a man (1 x 2 x 1), each type above it one unit larger every way; centred half its height up.</summary>
        private void getColliderData(int nColliderType, ref Vector3 size, ref Vector3 center)
        {
            float fGrow = Mathf.Max(nColliderType, 0);
            size = new Vector3(1f + fGrow, 2f + fGrow, 1f + fGrow);
            center = new Vector3(0f, size.y * 0.5f, 0f);
        }
    }
}
