using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using Point = ZENTEZO.Graphics.Vector3d;

// Members of BraceGusset that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from BraceGusset.cs.
namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    public partial class BraceGusset
    {
        private void findtwomainray(out RayD ray1, out RayD ray2)
        {
            // With a single asal frame the second ray is built from the asal ray and the first ray
            // positions instead of a second frame.
            ray1 = RayD.FromPoints(this.asal[0].HeadPoint, this.asal[0].TailPoint);

            if (1 == this.asal.Count())
            {
                ray2 = RayD.FromPoints(GetAsalRay(this.asal[0]).ToDebugTil().Position,
                    ray1.ToDebugTil().Position);
            }
            else
            {
                ray2 = RayD.FromPoints(this.asal[1].HeadPoint, this.asal[1].TailPoint);
            }
        }

        private void FindPosition_TwoMain()
        {
            var main = GetMainFrame();
            var sphere = this.GetWebSubPlate();

            if (null == mainaxes[0] || null == mainaxes[1])
            {
                position = Vector3d.Zero;
                return;
            }

            var r = RayD.FromPoints(GetAsalRay(this.asal[0]).ToDebugTil().Position,
                GetAsalRay(this.GetSubs()[1]).ToDebugTil().Position);

            var rc = RayD.FromPoints(Chord1.HeadPoint, Chord1.TailPoint);
            var rb = rc.ShortestDistanceBetweenLines(r);

            var ro1 = r.Intersect(sphere.GetSurfaceRay(bracePlateThickness / 2, true), false);
            var ro2 = rb.Intersect(sphere.GetSurfaceRay(-OutOfPlaneOfset - AssumedGussetPlateWidth, true), false);

            var rarr = new RayD[] { GussetAxes[2], normaloutofplane, ro1, ro2 };
            // The dock value indexes this array directly, so its integer values must stay within 0
            // to 3 in this order.
            var ray = rarr[this.OutOfPlaneDock.GetValue<int>()];

            var br = 2 * HelperX.GetFrameRightBottomPoint(main).DistanceTo(main.HeadPoint) * Math.Tan((180 - Chord1Angle - BracePlateAngle) * Angles.Deg2Rad);

            // If the overhang would make the length negative it is dropped, so the plate is not
            // moved backwards.
            if (FrameLenght + 2 * main.GetWeldLenght() + EdgeOfsetEnd - EdgeOfsetStart + Chord1Ofset - br < 0)
            {
                br = 0;
            }

            var secondpos = rb.GetTranslated(
                    FrameLenght + 2 * main.GetWeldLenght() + EdgeOfsetEnd - EdgeOfsetStart + Chord1Ofset - br, false);

            var ro = r.Intersect(rb, false);
            var temp = ro.Point.GetTranslated(secondpos.Mid - ro.Point, false);    //ray tranlatedaxes
            var aa = RayD.FromPoints(temp.Mid, ro.Point);
            aa = aa.GetReverse();

            var rt = ray.Intersect(aa, false);

            position = rb.GetProjectOf(rt.Point).Mid;

            var ms = position.GetTranslated(ro.Point - position).Mid;

            // A fixed 41 mm shift along the gusset's first axis is applied after the projection.
            var mf = ms.GetTranslated(GussetAxes[0] * 41 * Units.mm).Mid;

            position = mf;
        }

    }
}
