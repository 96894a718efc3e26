// Stand-in for the Unity engine: the mesh-combining entry that DragonBones' CombineMeshInfo lists.
namespace UnityEngine
{
    public partial struct CombineInstance { }
}
