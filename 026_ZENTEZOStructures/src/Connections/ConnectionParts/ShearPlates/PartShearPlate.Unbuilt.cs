using System;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Graphics;

// Members of PartShearPlate that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from PartShearPlate.cs.
namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    public partial class PartShearPlate
    {
        /// <summary>
        /// When IsAlingFrame is false, the general centre search is used instead.
        /// </summary>
        private Vector3d FindCenter()
        {
            if (IsAlingFrame ==false)
            {
                return FindCenterGeneral();
            }

            Vector3d vec;

            Angle a;
            Angle.FromDegrees(0, out a);
            Plane rotationPlane = new Plane(MainFrame.GetCurvePointCurrent(IsBottomOfsetFix? 0 : 1 ), Frame.Material.Direction, a);

            var d = 0.0;
            var flmax = MainPlate.H * 0.5;

            var htop = 0.0;
            var hbottom = 0.0;
            var htempalate = MainXSection.Hb * 0.5;
     
            bool top, bottom;
            GetXYofsetPositionCondition(out top, out bottom);
            if (top)
            {
                // Web mode here takes half the bolt group OffsetXH instead of a fixed 80, so a
                // zero OffsetXH gives zero and sends the top case to the next branch.
                htop = (TopOfsetMode == EndPartOfsetMode.Web ? boltGroup.OffsetXH/2 : base.H + 10); //Technical hole spacing
            }
            if (bottom)
            {
                hbottom = (BottomOfsetMode == EndPartOfsetMode.Web ? boltGroup.OffsetXH/2 : base.H + 10);//Technical hole spacing
            }

            // The end-cut state of the main frame decides, for non-frame bound objects, whether
            // the material direction is first projected into a rotated plane.
            var fls = this.MainFrame.IsEndCut;

            // A Frame as bound object uses the tangent at the end of the connected frame's
            // horizontal curve; any other object uses the frame's material direction.
            if (BoundObject is Frame)
            {
                Vector3d vframe, viprojection;
                // The cast gives null if curve 0 is not a horizontal alignment curve, and the
                // LastTangent reads below depend on it.
                var framecuhoriz = this.Frame.GetCurve(0) as ZENTEZO.Geometries.ICurveAligmentHorizontal;


                vframe = this.Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1);
                viprojection = Vector3d.ProjectionPointPlane(vframe, rotationPlane);
                rotationPlane = new Plane(viprojection, Frame.Material.Direction, a);

                if (IsFramesRadial(this.MainFrame, this.Frame))
                {
                    if (IsBottomOfsetFix)
                    {
                        vframe = this.MainFrame.GetCurvePointCurrent(0);
                    }
                    else
                    {
                        vframe = this.MainFrame.GetCurvePointCurrent(1);
                    }
                }

                

                if (htop != 0)
                {

                    // The top case adds only half the section height here; the half plate height
                    // is applied in the return instead.
                    vec = vframe + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, ZENTEZO.Geometries.Vector3d.ProjectionPointPlane(WorkPlane.XVec, rotationPlane)).Unit * (htempalate);

                    var pl = new Plane(vphf, WorkPlane.XVec);
                    Angle.FromDegrees(180, out a);
                    // The plane through vphf normal to the work X direction is turned 180 degrees
                    // before it is intersected with Line.
                    pl = Plane.Rotate(pl, a);
                    Vector3d vrc = Vector3d.Intersection(pl, Line);
                    // Step back by half the plate height plus the distance from vphf to that
                    // intersection. For example, with flmax 100 and a distance of 30, the point
                    // moves 130 against the projected tangent.
                    return vec - Vector3d.ProjectionPoint(framecuhoriz.LastTangent.Unit, WorkPlane.XVec)  * (flmax+ vrc .Distance(vphf));

                }
                else if (hbottom != 0)
                {
                    vec = vframe + (-(Vector3d.ProjectionPointPlane(framecuhoriz.LastTangent, rotationPlane) * flmax)) + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(vphf, rotationPlane), Line).Distance(vec);
                    // Bottom case: flmax - d shifts the point so it sits half a plate height from
                    // the line through the projected vphf.
                    return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (flmax - d);
                }
                else
                {
                    vec = vframe + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(vphf, rotationPlane), Line).Distance(vec);
                    return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (-d);

                }
            }
            else
            {
                var framezvector = Frame.Material.Direction;
                // Only frames without an end cut use the direction projected into a plane turned
                // by the frame's horizontal angle; end-cut frames keep the raw material direction.
                if (fls == false)
                {
                    rotationPlane = new Plane(Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1), Frame.Material.Direction, Frame.Material.AngleHorizontal);
                    framezvector = Vector3d.ProjectionPointPlane(this.Frame.Material.Direction, rotationPlane);
                }
                

                Vector3d vframe;
                vframe = this.Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1);
                // From here the plane is rebuilt from the material direction only, so only
                // framezvector keeps the horizontal-angle projection.
                rotationPlane = new Plane(Frame.Material.Direction, Frame.Material.Direction, a);

                if (htop != 0)
                {

                    vec = vframe + Vector3d.ProjectionPoint(framezvector, ZENTEZO.Geometries.Vector3d.ProjectionPointPlane(WorkPlane.XVec, rotationPlane)).Unit * (htempalate);

                    var pl = new Plane(vphf, WorkPlane.XVec);
                    Angle.FromDegrees(180, out a);
                    pl = Plane.Rotate(pl, a);
                    Vector3d vrc = Vector3d.Intersection(pl, Line);
                    return vec - Vector3d.ProjectionPoint(framezvector.Unit, WorkPlane.XVec) * (flmax + vrc.Distance(vphf));

                }
                else if (hbottom != 0)
                {
                    vec = vframe + (-(Vector3d.ProjectionPointPlane(framezvector, rotationPlane) * flmax)) + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(vphf, rotationPlane), Line).Distance(vec);
                    // Unlike the Frame branch, this branch moves by +d, away from the start point.
                    return vec + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (d);
                }
                else
                {
                    vec = vframe + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(vphf, rotationPlane), Line).Distance(vec);
                    return vec + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (d);

                }
            }
        }

        /// <summary>
        /// Centre search used when the plate is not aligned to the frame. Web offset is a fixed 80,
        /// and the plane is never moved to the projected frame end.
        /// </summary>
        private Vector3d FindCenterGeneral()
        {
            Vector3d vec;

            Angle a;
            Angle.FromDegrees(0, out a);
            Plane rotationPlane = new Plane(MainFrame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1), Frame.Material.Direction, a);

            var d = 0.0;
            var flmax = MainPlate.H * 0.5;

            var htop = 0.0;
            var hbottom = 0.0;
            var htempalate = MainXSection.Hb * 0.5;
            bool top, bottom;
            GetXYofsetPositionCondition(out top, out bottom);
            if (top)
            {
                htop = (TopOfsetMode == EndPartOfsetMode.Web ? 80 : base.H + 10); //Technical hole spacing
            }
            if (bottom)
            {
                hbottom = (BottomOfsetMode == EndPartOfsetMode.Web ? 80 : base.H + 10);//Technical hole spacing
            }

            var fls = this.MainFrame.IsEndCut;

            if (BoundObject is Frame)
            {
                Vector3d vframe;
                var framecuhoriz = this.Frame.GetCurve(0) as ZENTEZO.Geometries.ICurveAligmentHorizontal;


                vframe = this.Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1);
                // The rotation plane is rebuilt from the material direction in both arguments.
                rotationPlane = new Plane(Frame.Material.Direction, Frame.Material.Direction, a);

                
                if (IsFramesRadial(this.MainFrame, this.Frame))
                {
                    if (IsBottomOfsetFix)
                    {
                        vframe = this.MainFrame.GetCurvePointCurrent(0);
                    }
                    else
                    {
                        vframe = this.MainFrame.GetCurvePointCurrent(1);
                    }
                }



                if (htop != 0)
                {

                    vec = vframe + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, ZENTEZO.Geometries.Vector3d.ProjectionPointPlane(WorkPlane.XVec, rotationPlane)).Unit * htempalate;

                    var pl = new Plane(vphf, WorkPlane.XVec);
                    Angle.FromDegrees(180, out a);
                    pl = Plane.Rotate(pl, a);
                    Vector3d vrc = Vector3d.Intersection(pl, Line);
                    return vec - Vector3d.ProjectionPoint(framecuhoriz.LastTangent.Unit, WorkPlane.XVec) * (flmax + vrc.Distance(vphf));

                }
                else if (hbottom != 0)
                {
                    vec = vframe + (-(Vector3d.ProjectionPointPlane(framecuhoriz.LastTangent, rotationPlane) * flmax)) + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(vphf, rotationPlane), Line).Distance(vec);
                    return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (flmax - d);
                }
                else
                {
                    vec = vframe + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * htempalate;
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(vphf, rotationPlane), Line).Distance(vec);
                    // In this variant the no-offset case moves by +d, where FindCenter moves by
                    // -d.
                    return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (d);

                }
            }
            else
            {
                var framezvector = Frame.Material.Direction;
              
                if (fls == false)
                {
                    rotationPlane = new Plane(Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1), Frame.Material.Direction, Frame.Material.AngleHorizontal);
                    framezvector = Vector3d.ProjectionPointPlane(this.Frame.Material.Direction, rotationPlane);
                }


                Vector3d vframe;
                vframe = this.Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1);
                rotationPlane = new Plane(Frame.Material.Direction, Frame.Material.Direction, a);

                if (htop != 0)
                {

                    vec = vframe + Vector3d.ProjectionPoint(framezvector, ZENTEZO.Geometries.Vector3d.ProjectionPointPlane(WorkPlane.XVec, rotationPlane)).Unit * (htempalate);

                    var pl = new Plane(vphf, WorkPlane.XVec);
                    Angle.FromDegrees(180, out a);
                    pl = Plane.Rotate(pl, a);
                    Vector3d vrc = Vector3d.Intersection(pl, Line);
                   
                    return vec - Vector3d.ProjectionPoint(framezvector.Unit, WorkPlane.XVec) * (flmax + vrc.Distance(vphf));

                }
                else if (hbottom != 0)
                {
                    vec = vframe + (-(Vector3d.ProjectionPointPlane(framezvector, rotationPlane) * flmax)) + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(vphf, rotationPlane), Line).Distance(vec);
                    return vec + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * d;
                }
                else
                {
                    vec = vframe + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(vphf, rotationPlane), Line).Distance(vec);
                    return vec + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * d;

                }
            }
        }

    }
}
