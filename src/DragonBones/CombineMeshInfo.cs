/*
 * Pairs a proxy slot with lists of combine instances and slots; copies of the struct share both
 * lists.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
    public struct CombineMeshInfo
    {
        public UnitySlot proxySlot;
        public List<CombineInstance> combines;
        public List<UnitySlot> slots;
    }
}
