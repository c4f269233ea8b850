/*
 * Models an element that bounds a cut and works out where a frame's modeling line is cut against
 * it. CalculateCut and CalculateCutinner get a plane from BoundSurfacePlane and choose which end
 * of the frame to cast a ray from. They then call intersect or intersectinner for the hit
 * distance, retrying once in the opposite direction when the first cast gives 0.001 or less.
 * intersect treats a CutFrame bound through the other frames of the parent model, and any other
 * bound through its model's ray intersections, creating a connection surface at the hit. Copies
 * are memberwise clones that subclasses extend.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Drawing;
using System.Linq;
using Edge = ZENTEZO.SolidL.Edge;

namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    public abstract partial class CutElement : AutoSavable, ISelectable
    {
        #region propeties

        /// <summary>
        /// ElementPlaneCutOption is saved with the cut and defaults to plane. CutMain rejects
        /// plane, and CutFrame maps its value through EndCutAling.
        /// </summary>
        public  PlaneCutOptionMulti ElementPlaneCutOption { get; set; } = PlaneCutOptionMulti.plane;

        /// <summary>
        /// ParentCut and the selection state are excluded from auto-saving, so they are not stored
        /// with the element.
        /// </summary>
        [ExcludeFromAutoSaveV]
        public Cut ParentCut { get; set; }


        public float IntersectAngle { get; set; } = -1f;

        #endregion

        #region ISelectable Support


        /// <summary>
        /// Selection is implemented explicitly: both flags start true, and SelectEntity and
        /// DeSelectEntity change nothing.
        /// </summary>
        [ExcludeFromAutoSaveV]
        bool ISelectable.Selected { get; set; } = true;
        [ExcludeFromAutoSaveV]
        bool ISelectable.IsManuelSelected { get; set; } = true;
        [ExcludeFromAutoSaveV]
        object ISelectable.SelectedTag => null;

        void ISelectable.SelectEntity(Color? color, Color? edgecolor, Mode mode)
        {

        }

        void ISelectable.DeSelectEntity()
        {

        }


        #endregion

        #region ctor

        /// <summary>
        /// The internal parameterless constructor leaves ElementPlaneCutOption at its plane
        /// default.
        /// </summary>
        internal CutElement() { }

        public CutElement(PlaneCutOptionMulti elementplanecutoption)
        {
            ElementPlaneCutOption = elementplanecutoption;
        }


        #endregion


        #region copying
        internal void CreateFirstCopy()
        {

        }


        /// <summary>
        /// The default copy is a memberwise clone, so reference members stay shared with the
        /// original unless an override replaces them, as CutFrame and CutMain do for their plates.
        /// </summary>
        public virtual CutElement CreateCopy()
        {
            var cut = CopyMemberWise();
            return cut;
        }

        #endregion

        #region Cut Q
        /// <summary>
        /// Returns the cut plane and, through t and v, the hit distance and ray direction. When
        /// nothing is hit, t is 0 and v is the last direction tried. The search offset is the
        /// frame's total end cut offset plus the bound's total offset plus extendofset; the
        /// AutoBoundNodeParalel case leaves out the end cut offset.
        /// </summary>
        public static PlaneD? CalculateCut(CutFrame cutpart, CutElement boundpart, out double t, out Vector3d? v, out bool IsStartNode, float extendofset = 0)
        {
            t = 0;
            v = null;
            IsStartNode = false;
            PointD start;
            PointD epoint;
            Vector3d direction;

            var sesm = cutpart?.Frame?.ModelingLine;
            // A missing cut part, frame or modeling line yields null with the out values at their
            // defaults.
            if (sesm == null)
                return null;
            // In AutoBoundNodeParalel mode the cut plane passes through the end node with the
            // modeling line's normal. The ray runs from the end node perpendicular to both that
            // normal and the node-to-node direction.
            if (cutpart.EndCutAling == FrameEndCutOption.AutoBoundNodeParalel)
            {
                start = cutpart.Frame.StartNode.ToPointD();
                epoint = cutpart.Frame.EndNode.ToPointD();
                direction = (epoint - start).ToVector3d();
                // Coincident nodes give no direction and therefore no cut.
                if (direction.Length < ZENTEZO.Graphics.ConstantsF.Tolerance)
                    return null;


                var normal = Vector3d.Cross(sesm.Normal.ToVector3d(), direction).Normalize();
                PlaneD cutplane = new PlaneD(epoint, sesm.Normal.ToVector3d());
                RayD r1 = new RayD(epoint, normal);

                intersect(boundpart, r1, boundpart.GetTotalBoundOfset() + extendofset, cutpart.Frame.ParentModel, out var ti, out var consurfii, out var vi, 0);
                // A distance at or below 0.001 counts as a miss, so the opposite direction is
                // tried once.
                if (ti <= 0.001)
                {
                    r1 = new RayD(epoint, -normal);
                    intersect(boundpart, r1, boundpart.GetTotalBoundOfset() + extendofset, cutpart.Frame.ParentModel, out ti, out consurfii, out vi, 0);

                }
                // This branch returns null when both directions miss, and IsStartNode stays false
                // in both outcomes.
                if (ti <= 0.001)
                {
                    t = 0;
                    IsStartNode = false;
                    v = r1.Direction;
                    return null;
                }
                else
                {
                    t = ti;
                    IsStartNode = false;
                    v = r1.Direction;
                    return cutplane;
                }

            }
            start = sesm.PointStart;
            epoint = sesm.PointEnd;

            direction = (epoint - start).ToVector3d();

            // In the general case the plane comes from BoundSurfacePlane with a minimum angle of
            // 0. A start point in front of it makes the first ray leave the start node toward the
            // end.
            PlaneD? plane = BoundSurfacePlane(cutpart, boundpart, extendofset, 0);
            var l = new LineD(start, direction.ToPointD());
            IsStartNode = plane?.IsInfrontOfPlane(l.P0) == true;
            if (IsStartNode)
            {
                var r1 = new RayD(start, direction);

                intersect(boundpart, r1, cutpart.GetTotalEndCutOfset() + boundpart.GetTotalBoundOfset() + extendofset, cutpart.Frame.ParentModel, out var ti, out var consurfii, out var vi, 0);
                if (ti <= 0.001)
                {
                    r1 = new RayD(start, -direction);
                    intersect(boundpart, r1, cutpart.GetTotalEndCutOfset() + boundpart.GetTotalBoundOfset() + extendofset, cutpart.Frame.ParentModel, out ti, out consurfii, out vi, 0);

                }
                // From the start node the plane is returned whether or not the ray hit, and
                // IsStartNode is reported false in both outcomes.
                if (ti <= 0.001)
                {
                    t = 0;
                    IsStartNode = false;
                    v = r1.Direction;
                    return plane;
                }
                else
                {
                    t = ti;
                    IsStartNode = false;
                    v = r1.Direction;
                    return plane;
                }
            }
            else
            {
                // From the end node the first ray points back toward the start, and IsStartNode
                // becomes true only when one of the two casts hits.
                var r1 = new RayD(epoint, -direction);

                intersect(boundpart, r1, cutpart.GetTotalEndCutOfset() + boundpart.GetTotalBoundOfset() + extendofset, cutpart.Frame.ParentModel, out var ti, out var consurfii, out var vi, 0);
                if (ti <= 0.001)
                {
                    r1 = new RayD(epoint, direction);
                    intersect(boundpart, r1, cutpart.GetTotalEndCutOfset() + boundpart.GetTotalBoundOfset() + extendofset, cutpart.Frame.ParentModel, out ti, out consurfii, out vi, 0);

                }
                if (ti <= 0.001)
                {
                    t = 0;
                    IsStartNode = false;
                    v = r1.Direction;
                    return plane;
                }
                else
                {
                    t = ti;
                    IsStartNode = true;
                    v = r1.Direction;
                    return plane;
                }

            }

        }
        /// <summary>
        /// Runs the same search as the general path of CalculateCut, passing minangle to
        /// BoundSurfacePlane and intersectinner, without the AutoBoundNodeParalel branch.
        /// </summary>
        public static PlaneD? CalculateCutinner(CutFrame cutpart, CutElement boundpart, out double t, out Vector3d? v, out bool IsStartNode, double minangle, float extendofset = 0)
        {
            t = 0;
            v = null;
            IsStartNode = false;
            PointD start;
            PointD epoint;
            Vector3d direction;

            var sesm = cutpart?.Frame?.ModelingLine;
            if (sesm == null)
                return null;

            start = sesm.PointStart;
            epoint = sesm.PointEnd;

            direction = (epoint - start).ToVector3d();

            PlaneD? plane = BoundSurfacePlane(cutpart, boundpart, extendofset, minangle);
            var l = new LineD(start, direction.ToPointD());
            IsStartNode = plane?.IsInfrontOfPlane(l.P0) == true;
            if (IsStartNode)
            {
                var r1 = new RayD(start, direction);
                intersectinner(boundpart, r1, cutpart.GetTotalEndCutOfset() + boundpart.GetTotalBoundOfset() + extendofset, cutpart.Frame.ParentModel, out var ti, out var consurfii, out var vi, minangle);
                if (ti <= 0.001)
                {
                    r1 = new RayD(start, -direction);
                    intersectinner(boundpart, r1, cutpart.GetTotalEndCutOfset() + boundpart.GetTotalBoundOfset() + extendofset, cutpart.Frame.ParentModel, out ti, out consurfii, out vi, minangle);

                }
                if (ti <= 0.001)
                {
                    t = 0;
                    IsStartNode = false;
                    v = r1.Direction;
                    return plane;
                }
                else
                {
                    t = ti;
                    IsStartNode = false;
                    v = r1.Direction;
                    return plane;
                }
            }
            else
            {
                var r1 = new RayD(epoint, -direction);
                intersectinner(boundpart, r1, cutpart.GetTotalEndCutOfset() + boundpart.GetTotalBoundOfset() + extendofset, cutpart.Frame.ParentModel, out var ti, out var consurfii, out var vi, minangle);
                if (ti <= 0.001)
                {
                    r1 = new RayD(epoint, direction);
                    intersectinner(boundpart, r1, cutpart.GetTotalEndCutOfset() + boundpart.GetTotalBoundOfset() + extendofset, cutpart.Frame.ParentModel, out ti, out consurfii, out vi, minangle);

                }
                if (ti <= 0.001)
                {
                    t = 0;
                    IsStartNode = false;
                    v = r1.Direction;
                    return plane;
                }
                else
                {
                    t = ti;
                    IsStartNode = true;
                    v = r1.Direction;
                    return plane;
                }

            }

        }

        /// <summary>
        /// Finds the bound's hit along r12. For a CutFrame bound the candidates are the frames of
        /// the parent model's construction; for any other bound they are the intersections of its
        /// model with the ray. At a hit, the created surface goes to consurfiç, the ray parameter
        /// to t_iç and the ray direction to v_iç.
        /// </summary>
        private static void intersect(CutElement boundpart, RayD r12, float boundofset, Model modelse, out double t_iç, out ConnectionSurface consurfiç, out Vector3d? v_iç, double minangle)
        {

            var v = Vector3d.Zero;
            t_iç = double.NaN;
            consurfiç = null;
            v_iç = null;

            switch (boundpart)
            {
                case CutFrame cutFrame:
                    {
                        var point = cutFrame.Frame.ModelingLine.Intersection(r12);

                        if (point != null)
                        {
                            var p = point?.PointD;
                            var line = cutFrame.Frame.ModelingLine.getline;
                            // kesV is the unit normal of the plane spanned by the bound frame's
                            // line and the ray, and each other frame is measured against it.
                            var kesV = Vector3d.Cross(line.Direction, r12.Direction).Normalize().ToPointD();

                            foreach (var peri in cutFrame.Frame.ParentModel.GetModelConstructionLocal.Peritoreis)
                            {
                                var per = peri as Frame;
                                if (per != cutFrame.Frame)
                                {
                                    var lineper = per.ModelingLine.getline;

                                    // parrelelper is the size of the cross product of a frame's
                                    // direction with kesV, so a value within tolerance means the
                                    // frame runs along that normal. The angle is in degrees;
                                    // frames below minangle are skipped before the angle is folded
                                    // into 0 to 90.
                                    var parrelelper = Vector3d.Cross(lineper.Direction, kesV.ToVector3d()).Length;
                                    var angle_per = Vector3d.Angle(kesV.ToVector3d(), lineper.Direction) * 180 / Math.PI;
                                    if (angle_per < minangle)
                                        continue;
                                    angle_per = angle_per > 90 ? 180 - angle_per : angle_per;
                                    if (parrelelper > ZENTEZO.Graphics.ConstantsF.Tolerance)
                                    {
                                        // For a frame not running along the normal, a hit of the
                                        // reversed ray at a positive parameter skips that frame.
                                        var pointinner = per.ModelingLine.Intersection(new RayD(r12.Origin, -r12.Direction));
                                        if (pointinner != null && pointinner.t >= 0)
                                        {
                                            if (pointinner.t > 0)
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a frame along the normal, the closest-point
                                        // parameters with the bound's line decide whether they
                                        // meet. When they do, the folded angle and both post
                                        // numbers are recorded in REPORT.
                                        var ke1v = Vector3d.Cross(line.Direction, lineper.Direction);
                                        var ll2 = new LineD(per.ModelingLine.PointD(0), ke1v.ToPointD().Normalize());
                                        var inter = ConstantsD.IntersectLines(line, ll2).Value;
                                        var B = Math.Abs(inter.P1);
                                        if (B < ConstantsD.Tolerance)
                                        {
                                            var A = (p - inter.P0.ToPointD()).Length();
                                            REPORT.Angles.Add(angle_per);
                                            REPORT.AnglesAdderss.Add((cutFrame.Frame.PostNumber, per.PostNumber));
                                            if (angle_per < minangle)
                                                continue;
                                        }
                                    }
                                }
                                // bs and be are the frame's start and end parameters moved inward
                                // by boundofset as a fraction of its length; an offset of 50 on a
                                // frame 5000 long moves each by 0.01.
                                var bs = per.ModelingLine.DecreaseByStartW(boundofset / per.ModelingLine.Length);
                                var be = per.ModelingLine.DecreaseByEndW(boundofset / per.ModelingLine.Length);

                                var t = (point.PointD - p).Length() / r12.Direction.Length;

                                if (t <= 0)
                                    continue;


                                var ptoE = per.ModelingLine.PointToWorldCoord(be);
                                var ptoS = per.ModelingLine.PointToWorldCoord(bs);
                                var ptoP = per.ModelingLine.PointToWorldCoord(point.t);

                                // A candidate is kept only when it is no farther than the current
                                // best and its point lies away from both trimmed ends.
                                if (t_iç >= t && (ptoE - ptoP).Length() > ConstantsD.Tolerance && (ptoS - ptoP).Length() > ConstantsD.Tolerance)
                                {

                                    var consurf = modelse.GetModelConstructionLocal.CreateSurface(new Edge(p, point.PointD));
                                    consurfiç = consurf;
                                    t_iç = t;
                                    v_iç = r12.Direction;
                                    v = r12.Direction;
                                }
                            }
                        }
                        break;
                    }
                default:
                    {
                        // Each intersection gives an entry parameter Key and an exit parameter t2.
                        // A connection surface is built between the two points, and its wire is
                        // tagged with tag2.
                        var inters = boundpart.GetModel()?.Intersect(r12);
                        v_iç = null;
                        if (inters == null)
                            return;
                        foreach (var inter in inters)
                        {
                            var t = inter.Key;
                            var p = r12.PointD(t);
                            var pendahil = r12.PointD(inter.t2);

                            var consurf = modelse.GetModelConstructionLocal.CreateSurface(new Edge(p, pendahil));
                            var conw = consurf.GetConSurfWire();
                            conw.SetMC(inter.tag2);
                            // Each intersection overwrites the results, so the last one yielded by
                            // the enumeration is what remains.
                            consurfiç = consurf;
                            t_iç = t;
                            v_iç = r12.Direction;
                            v = r12.Direction;
                        }
                        break;

                    }
            }

            return;
        }

        #endregion

        /// <summary>
        /// Copies every field as it stands, including values that subclasses cache.
        /// </summary>
        public CutElement CopyMemberWise()
        {

            var cutparts = (CutElement)MemberwiseClone();
            return cutparts;

        }

    }
}
