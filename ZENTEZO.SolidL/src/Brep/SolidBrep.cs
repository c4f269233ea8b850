namespace ZENTEZO.SolidL;

/// <summary>
/// A boundary-represented solid: the faces that close it. As a Solid it has the polygon faces of
/// its B-rep faces.
/// </summary>
public class SolidBrep : Solid
{
    public new SolidFaceBrep[] Faces;

    public SolidBrep(params SolidFaceBrep[] faces) : base(Array.Empty<SolidFace>())
    {
        Faces = faces;
        base.Faces = new Solid(this).Faces;
    }

    public object Tag { get; set; }

    /// <summary>A brep of one face, with its tag and kind.</summary>
    public SolidBrep(object tag, SolidFaceBrep face, SolidSketchType type) : this(face)
    {
        Tag = tag;
        SketchType = type;
    }

    public SolidSketchType SketchType { get; }

    /// <summary>The edges of the faces' wires, each once.</summary>
    public new EdgeBrep[] Edges => Faces.SelectMany(f => f.outerwire.Concat(f.innerwire)).Where(w => w.coedges != null)
        .SelectMany(w => w.coedges).Select(c => c.paredge).Where(e => e != null).Distinct().ToArray();

    /// <summary>A new brep with no faces.</summary>
    public static SolidBrep Empty => new SolidBrep();
}
