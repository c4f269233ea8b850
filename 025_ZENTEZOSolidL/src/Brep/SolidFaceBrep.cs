using ZENTEZO.SolidL.STEPRepresantation;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL;

/// <summary>A B-rep face: its surface, bounded by outer wires with inner wires (holes).</summary>
public class SolidFaceBrep
{
    public SurfaceBase surface;
    public SubElementType type;
    public List<WireBrep> outerwire = [];
    public List<WireBrep> innerwire = [];
    /// <summary>Edges a face made between two edges was built from.</summary>
    public EdgeBrep baseedge, lastedge;

    public SurfaceBase Surface => surface;

    /// <summary>The outer loops, then the inner ones.</summary>
    public SolidLoop[] Loops => outerwire.Select(w => new SolidLoop(w, LoopType.OuterLoop))
        .Concat(innerwire.Select(w => new SolidLoop(w, LoopType.InnerLoop))).ToArray();
}
