/*
 * Paints a vertical colour gradient over a UI graphic's mesh. ModifyMesh reads the vertices as a
 * flat triangle list and colours each vertex by where its height falls between the lowest and
 * highest vertex, blending from botColor at the bottom to topColor at the top. It then rebuilds
 * the mesh from the recoloured list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


[AddComponentMenu("UI/Effect/Gradient")]
public class GradientText : BaseMeshEffect
{

    [SerializeField]
    private Color32 topColor = Color.black;

    [SerializeField]
    private Color32 botColor = Color.black;

    public override void ModifyMesh(VertexHelper vh)
    {
        var vertexList = new List<UIVertex>();
        vh.GetUIVertexStream(vertexList);

        this.ApplyGradient(vertexList, 0, vertexList.Count);

        // The stream holds three vertices per triangle, so the mesh is cleared and rebuilt as a
        // triangle stream, not edited in place.
        vh.Clear();
        vh.AddUIVertexTriangleStream(vertexList);
    }

    private void ApplyGradient(List<UIVertex> vertexList, int start, int end)//顶点，起始位置，结束位置  
    {
        if (vertexList.Count == 0)
        {
            return;
        }

        // Both bounds start from vertex 0, so the else-if below is enough to widen either bound.
        float maxY = vertexList[0].position.y, minY = vertexList[0].position.y;
        for (var i = start; i < end; i++)
        {
            var vertex = vertexList[i];
            float y = vertex.position.y;
            if (y > maxY)
            {
                maxY = y;
            }
            else if (y < minY)
            {
                minY = y;
            }
        }

        var height = maxY - minY;
        for (var i = start; i < end; i++)
        {
            var vertex = vertexList[i];
            // Example: minY -10 and maxY 10 give a vertex at y 0 a blend factor of 0.5, halfway
            // between the two colours.
            vertex.color = Color32.Lerp(botColor, topColor, (vertex.position.y - minY) / height);
            vertexList[i] = vertex;
        }
    }
}
