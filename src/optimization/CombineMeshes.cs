/*
 * On Start, bakes all child meshes into one mesh on this object, in its local space, with one
 * material, then marks the object static. Sources are deactivated; the isStatic check at the top
 * makes objects already marked static skip the work.
 */
using System;
using UnityEngine;
namespace optimization
{
    /// <summary>
    /// 合并网格，地表之类的场景装饰物适合使用
    /// </summary>
    public class CombineMeshes : MonoBehaviour
    {
        private void Start()
        {
            if (gameObject.isStatic)
                return;
            // Ensures this object has a filter and renderer to receive the merged result.
            var f = GetComponent<MeshFilter>();
            if (f == null)
            {
                gameObject.AddComponent<MeshFilter>();
            }
            var r = GetComponent<MeshRenderer>();
            if (r == null)
            {
                gameObject.AddComponent<MeshRenderer>();
            }

            // Includes this object's own filter; renderers are matched to filters by index, so
            // both arrays need the same count and order.
            MeshFilter[] filters = GetComponentsInChildren<MeshFilter>();
            CombineInstance[] combine = new CombineInstance[filters.Length];
            MeshRenderer[] renderers = GetComponentsInChildren<MeshRenderer>();
            Material[] materials = new Material[1];
            for (int i = 0; i < filters.Length; i++)
            {
                // One material slot, overwritten on each pass, so the last renderer's material
                // wins.
                materials[0] = renderers[i].sharedMaterial;
                combine[i].mesh = filters[i].sharedMesh;
                // Converts child vertices from their own local space into this object's local
                // space.
                combine[i].transform = transform.worldToLocalMatrix * filters[i].transform.localToWorldMatrix;
                // This also deactivates this object, because its own filter is in the list; it is
                // reactivated below.
                filters[i].gameObject.SetActive(false);
            }
            transform.GetComponent<MeshFilter>().mesh = new Mesh();
            try
            {
                transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combine, true);
            }
            catch (Exception e)
            {
                // A failed combine is logged and the rest of the method still runs.
                Utils.LogSys.LogError(e.Message);
            }

            transform.GetComponent<MeshRenderer>().sharedMaterials = materials;
            transform.gameObject.SetActive(true);
            transform.gameObject.isStatic = true;
        }
    }
}
