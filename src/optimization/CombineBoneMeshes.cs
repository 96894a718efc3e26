/*
 * In Awake, merges every SkinnedMeshRenderer under this object into one skinned mesh on the object
 * itself, then hides the sources. Submeshes become CombineInstances, bone lists are concatenated
 * in the same renderer order, and the result gets a single material slot and a fixed bounds box.
 */
using System.Collections.Generic;
using UnityEngine;
namespace optimization
{ //合并骨骼蒙皮网格
    public class CombineBoneMeshes : MonoBehaviour
    {

        void Awake()
        {
            SkinnedMeshRenderer[] renders = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
            if (renders.Length > 0)
            {
                List<CombineInstance> combine = new List<CombineInstance>();
                List<Transform> bones = new List<Transform>();
                Material[] materials = new Material[1];
                Bounds bounds = new Bounds(new Vector3(0, 1, 0), new Vector3(2, 2, 2));
                for (int i = 0; i < renders.Length; i++)
                {
                    SkinnedMeshRenderer render = renders[i];
                    if (render == null)
                        continue;
                    // Overwrites the single slot each time, so the last material of the last
                    // renderer is the one used.
                    for (int j = 0; j < render.materials.Length; j++)
                    {
                        materials[0] = render.materials[j];
                    }
                    for (int j = 0; j < render.sharedMesh.subMeshCount; j++)
                    {
                        CombineInstance ci = new CombineInstance();
                        ci.mesh = render.sharedMesh;
                        ci.subMeshIndex = j;
                        combine.Add(ci);
                    }
                    foreach (Transform item in render.bones)
                    {
                        bones.Add(item);
                    }
                    // Source objects are deactivated so only the merged renderer draws.
                    render.gameObject.SetActive(false);
                }
                SkinnedMeshRenderer r = gameObject.GetComponent<SkinnedMeshRenderer>();
                if (r == null)
                    r = gameObject.AddComponent<SkinnedMeshRenderer>();
                r.sharedMesh = new Mesh();
                // Submeshes are merged into one, and transforms are ignored because useMatrices is
                // false, so vertices stay in each source mesh's own space.
                r.sharedMesh.CombineMeshes(combine.ToArray(), true, false);
                // Assumes at least one bone was collected; the first one becomes the root.
                r.rootBone = bones[0];
                r.bones = bones.ToArray();
                r.materials = materials;
                r.localBounds = bounds;
                // Unity then recomputes bounds from the skinned pose every frame instead of
                // relying only on the fixed box.
                r.updateWhenOffscreen = true;
            }
        }
    }
}
