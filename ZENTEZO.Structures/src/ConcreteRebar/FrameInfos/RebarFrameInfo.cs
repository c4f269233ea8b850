/*
 * Abstract base for objects that give three local axis vectors at a point along a member, either
 * by relative distance or by a 3D position, and expose the member's curve.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;

namespace ZENTEZO.Structures.ConcreteRebar.FrameInfos;

public abstract class RebarFrameInfo
{
    /// <summary>
    /// Not assigned here; RebarFrameInfoFromFrame sets it on each CalculateAxis call.
    /// </summary>
    public ZENTEZO.SolidL.Curves.Curves3dBase FrameCurve;
    protected RebarFrameInfo()
    {
    }

    public abstract void CalculateAxis(double reldistance, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3);

    public abstract void CalculateAxis(Vector3d pos, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3);
}
