/*
 * A surface entity built from a triangulation result. The first constructor hands its vertices and
 * triangle indices, with no edges, to the base, which derives per-vertex normals; the second
 * stores no geometry.
 */
using ZENTEZO.Graphics.Triangulaters;
using System.Drawing;
using ZENTEZO.Graphics;

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

public class PolygonRefineMeshTest : SurfaceEntity
{
    public PolygonRefineMeshTest(TriangleResults res, Color renk, Vector3f origin, Vector3f v1, Vector3f v2,
        bool isaddedge) : base(res.Vertex, res.Index, null)
    {
    }

    public PolygonRefineMeshTest(Vector3f[] points, Color renk, params Vector3f[][] delikler)
    {
    }

    protected override WW.Cad.Model.Entities.DxfEntity[] CreateDxfObjectInner(WW.Cad.Model.DxfModel model,
        double scale = 1)
    {
        return null;
    }
}
