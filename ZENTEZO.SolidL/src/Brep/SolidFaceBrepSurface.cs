using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL;

// The face-building names ZENTEZO.Structures's SurfaceElement (GetBrepface, GetBrepSolidInner) calls.

/// <summary>The kind of the curves bounding a face.</summary>
public enum GeometryTypes
{
    Line,
}

/// <summary>The kind of surface a face lies on.</summary>
public enum SurfaceTypes
{
    PlanerSurface,
}

public enum GeometryMethods
{
    Planer,
}

/// <summary>How a solid is made: by creation from a sketch, whose edges are its own curves.</summary>
public sealed class SolidCreateType
{
    public static SolidCreateType Creation { get; } = new SolidCreateType();

    public bool SketchEdges => this == Creation;
}

public class LinearCreationValue
{
    public GeometryMethods GeometryType { get; set; }
}

public class LinearTypes
{
    public SolidCreateType CreationType { get; set; }

    public LinearCreationValue CreationValue1 { get; set; }
}

/// <summary>A hole of a face: its loop of curves.</summary>
public interface ISolidLVoidLoop
{
    Curves3dBase[] Curves { get; }
}

public class SolidPolygon : ISolidLVoidLoop
{
    public SolidPolygon(Curves3dBase[] curves)
    {
        Curves = curves;
    }

    public Curves3dBase[] Curves { get; }
}

public class SolidFaceBrepSurfaceOption
{
    public ISolidLVoidLoop[] FaceLoops { get; set; }

    public Vector3d[] CornerPoints { get; set; }

    /// <summary>The surface the face lies on in place of the plane of its corners, where given.</summary>
    public SurfaceBase ModifySurface { get; set; }
}

/// <summary>
/// A face bounded by a loop of curves with its holes as inner wires, on the plane of its corner
/// points (or on the option's surface).
/// </summary>
public class SolidFaceBrepSurface : SolidFaceBrep
{
    public SolidFaceBrepSurface(Curves3dBase[] curves, GeometryTypes curvetype, SurfaceTypes surfacetype, bool sketchedges,
        SolidFaceBrepSurfaceOption option) : base(curves)
    {
        innerwire.AddRange((option.FaceLoops ?? new ISolidLVoidLoop[0]).Select(l => new WireBrep(l.Curves)));
        if (option.ModifySurface != null)
            surface = option.ModifySurface;
        else if (option.CornerPoints != null && option.CornerPoints.Length > 2)
            surface = new PlanarSurface(option.CornerPoints[0], new Wire(option.CornerPoints).GetAreaNormal().Normalize());
    }
}

/// <summary>The kind of B-rep a drawing solid is.</summary>
public enum SolidSketchType
{
    SceneBrep,
}

/// <summary>The options solids are built with.</summary>
public static class SolidEntityLib
{
    public static SolidOptions Options { get; } = new SolidOptions();
}

public class SolidOptions
{
    /// <summary>The options the scene's solids are built with.</summary>
    public SolidBuildOption SceneManager { get; } = new SolidBuildOption();
}

public class SolidBuildOption
{
    /// <summary>Whether the coedges with no pair are marked as the sheet's boundary.</summary>
    public bool MarkBoundary { get; set; } = true;
}

public static class SolidCreator
{
    /// <summary>
    /// Marks the coedges of the face's loops that no other coedge pairs as lying on its boundary.
    /// </summary>
    public static void BuildSolidBreps(SolidFaceBrep face, SolidBuildOption option)
    {
        if (!option.MarkBoundary)
            return;
        foreach (var wire in face.outerwire.Concat(face.innerwire).Where(w => w.coedges != null))
            foreach (var coedge in wire.coedges)
                coedge.IsUsedFullTime = coedge.pairCoedge == null;
    }
}
