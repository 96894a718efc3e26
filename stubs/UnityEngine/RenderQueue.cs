// Stand-in for the Unity engine: the render queue of a material (the order in which the GPU would draw it).
namespace UnityEngine
{
    public partial class Material
    {
        /// <summary>2000 is the queue of opaque geometry, where a shader puts a material by default.</summary>
        public int renderQueue { get; set; } = 2000;
    }
}
