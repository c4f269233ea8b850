using System.Drawing;
using ZENTEZO.Graphics;
using Drawing;
using OpenTK.Graphics.OpenGL;

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

public class QuadFace : SurfaceEntity
{
    /// <summary>
    /// Builds a four-cornered face from corners given in outline order.
    /// </summary>
    public QuadFace(Vector3f p1, Vector3f p2, Vector3f p3, Vector3f p4, Color color)
    {
    }

    /// <summary>
    /// Builds a quad around a centre point from a width and a height.
    /// </summary>
    public QuadFace(Vector3f screencenter, float width, float height, Color color)
    {
    }

    private void SetCorners(Vector3f p1, Vector3f p2, Vector3f p3, Vector3f p4, Color color)
    {
    }

    // Members the clip manipulator uses that the first commit lacks.

    /// <summary>
    /// A section face through controlpoint spanned by the two axes: its corners are
    /// controlpoint ± axis1 ± axis2, so its size follows the axes' lengths.
    /// </summary>
    public QuadFace(WPFDraw control, Vector3d controlpoint, Vector3d axis1, Vector3d axis2, bool shadetwoside)
    {
        controlPoint = controlpoint;
        _axis1 = axis1;
        _axis2 = axis2;
        ShadeTwoSide = shadetwoside;
        UpdateBuffers();
    }

    public SurfaceRenderTypes RenderType;
    public int[] ClipPlanes;
    public bool IsClipDynamic;
    public PrimitiveType DrawType;
    public bool Optimize;
    public bool IsDynamic;
    public Vector3d NormalAxis;
    public Vector3d controlPoint;
    public Vector3d _axis1, _axis2;

    /// <summary>
    /// Rebuilds the corners from controlPoint, _axis1 and _axis2: two triangles and the four
    /// outline edges.
    /// </summary>
    public void UpdateBuffers()
    {
        var corners = new[]
        {
            (Vector3f)(controlPoint - _axis1 - _axis2),
            (Vector3f)(controlPoint + _axis1 - _axis2),
            (Vector3f)(controlPoint + _axis1 + _axis2),
            (Vector3f)(controlPoint - _axis1 + _axis2)
        };
        IndexTriangle = new[] { 0, 1, 2, 0, 2, 3 };
        IndexEdge = new[] { 0, 1, 1, 2, 2, 3, 3, 0 };
        SetBufer(corners, null);
        VertexNormal = GetNormalBufer();
    }
}

/// <summary>
/// How a surface is rendered; SectionBox draws it as the face of a section (clip) box.
/// </summary>
public enum SurfaceRenderTypes
{
    SectionBox
}
