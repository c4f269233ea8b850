/*
 * Builds local axes from a Frame's joint displacement vectors at the requested spot. Each overload
 * takes U as the first axis and completes an orthonormal set with V through two cross products.
 * Each call also stores the frame's curve in FrameCurve, so the field holds a value only after an
 * axis calculation.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.StructureElements.Frames;
using System;

namespace ZENTEZO.Structures.ConcreteRebar.FrameInfos;

public class RebarFrameInfoFromFrame : RebarFrameInfo
{
    public Frame Frame;
    public RebarFrameInfoFromFrame(Frame frame) : base()
    {
        Frame = frame;
    }
  
    public override void CalculateAxis(double reldistance, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3)
    {
        Frame.GetJointDisplacement(reldistance,out DisplacementVectors disp);
        var curve = Frame.Curve();

        axis1 = disp.U.Normalize();
        // axis3 is perpendicular to both U and V; e.g. U=(2,0,0), V=(1,1,0) gives axis1=(1,0,0)
        // and axis3=(0,0,1).
        axis3 = axis1.CrossProduct(disp.V).Normalize();
        // Recomputing axis2 from the other two keeps it orthogonal even when V is not; in the
        // example it becomes (0,1,0).
        axis2 = axis3.CrossProduct(axis1).Normalize();

        // Assigned after the axes, so FrameCurve reflects the most recent call.
        FrameCurve = curve;
    }

    public override void CalculateAxis(Vector3d pos, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3)
    {
        Frame.GetJointDisplacement(pos, out DisplacementVectors disp);
        var curve = Frame.Curve();

        axis1 = disp.U.Normalize();
        axis3 = axis1.CrossProduct(disp.V).Normalize();
        axis2 = axis3.CrossProduct(axis1).Normalize();

        FrameCurve = curve;
    }
}
