/*
 * A plate set between two frames that belong to different models. BaseMidPlanePosition finds where
 * the closed planes of the two models meet nearest frame2's end, and pulls that point toward
 * crossing frames when there are any. CreateInner moves the two overlapping design parts found on
 * the plate's section along dir, passes each to Model.createTieBracing and then drops it from
 * DependObjects. UpdateInner lays MainFrame along dir from frame's end. dir and norm are written
 * only by setup, which reads frame2's solid, so they keep their default values until setup runs.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using SectionDesigner;
using System.Collections.Generic;
using ZENTEZO.SolidL;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    /// <summary>
    /// Set of plates used in Group Section Strongback
    /// </summary>
    public class GroupSectionMidPlate:PartPlate
    {
        internal GroupSectionMidPlate()
        {

        }
        public GroupSectionMidPlate(Frame frame,Frame frame2, Vector3d frameposition)
        {

        }
        /// <summary>
        /// These are the two frames whose models BaseMidPlanePosition searches. Each model is
        /// reached three Parent levels up, and it counts as absent when that object is not a Model.
        /// </summary>
        public Frame ParentFrame { get; set; }
        public Frame ParentFrame2 { get; set; }
        /// <summary>
        /// norm and dir are set in setup from frame2's solid. dir drives the placement in both
        /// CreateInner and UpdateInner.
        /// </summary>
        Vector3d norm;
        Vector3d dir;
        protected override void CreateInner()
        {
            var sec = createsection();
            var rect = dir.rectangularOrientationInit();
            SectionRect section = createSectionRect(sec, rect);
            Vector3d v1 = dir.getPerpendicularVectorWith(rect);
            Vector3d v2 = dir.getPerpendicularVectorWith(v1);
            getoverlap(section, v1, v2,out DesignPart? part1, out DesignPart? part2);
            if (part1 != null)
            {

                // This projects the solid's ends onto the line through DesignPart.PartLocation
                // along dir. Only the line parameters t1 (the From end) and t2 (the To end) are
                // used; the returned distances are not.
                var p1 = part1.Solid.From.distanceToPointInnerLine(dir, DesignPart.PartLocation, out float t1);
                var p2 = part1.Solid.To.distanceToPointInnerLine(dir, DesignPart.PartLocation, out float t2);
                // When UseSecontPlane is set, the From end's parameter is used, otherwise the To
                // end's. The part is then moved to that parameter on the line.
                t1 = UseSecontPlane ? t1 : t2;
                // Direction is read before Location is set and written back afterwards, so the
                // part keeps its orientation through the move.
                var vect = part1.Solid.Direction;
                part1.GetSolid.Location = DesignPart.PartLocation + dir.Normalize() * t1;
                part1.GetSolid.Direction = vect;
                var res = Model.createTieBracing(this, part1, out _);
                // Once the part has been handed to createTieBracing, it is taken out of
                // DependObjects.
                DependObjects.Remove((part1));
            }
            if (part2 != null)
            { 
                var p1 = part2.Solid.From.distanceToPointInnerLine(dir, DesignPart.PartLocation, out float t1);
                var p2 = part2.Solid.To.distanceToPointInnerLine(dir, DesignPart.PartLocation, out float t2);
                // The placement is the same as for part1 but with the parameter negated, so part2
                // goes to the reflected distance along dir through DesignPart.PartLocation.
                t1 = UseSecontPlane ? -t1 : -t2;
                var vect = part2.Solid.Direction;
                part2.GetSolid.Location = DesignPart.PartLocation + dir.Normalize() * t1;
                part2.GetSolid.Direction = vect;
                var res = Model.createTieBracing(this, part2, out _);
                DependObjects.Remove((part2));
            }

        }

        protected override void UpdateInner()
        {
            // The start is h/2 out from frame's ToLocation along dir.Rotate(dir, h/2), normalized.
            // The end lies 1.25·tw + h/2 back along dir from the start; for example, h = 200 and
            // tw = 10 give 12.5 + 100 = 112.5.
            Vector3d point = dir.Rotate(dir, h / 2).Normalize()*h/2+ frame.ToLocation;
            MainFrame.PartLocation = point;
            MainFrame.ToLocation = point - dir.Normalize() * (tw*1.25f+h/2);
        }

        public Vector3d FramePosition { get; set; }
        public float HTop { get; set; }
        public float HBottom { get; set; }
        /// <summary>
        /// For example, HTop 150 and HBottom 50 give an H of 200.
        /// </summary>
        public float H { get { return HTop + HBottom; } }
        public float Hofset { get; set; }
        public float B { get; set; }
        public bool UseSecontPlane { get; set; } = true;
        /// <summary>
        /// Copies MainFrame's base solid into AuxilaryData. norm is the normalized cross product of
        /// dir's rectangular orientation with dir, so it lies square to dir.
        /// </summary>
        void setup()
        {

            AuxilaryData = MainFrame.BaseSolid.Copy() as Solid;
            dir = frame2.Solid.Direction;
            var tsads1 = dir.rectangularOrientationInit();
            var tsoy1 = tsads1.cross(dir);
            norm = (tsoy1).Normalize();
        }
        /// <summary>
        /// Goes over each pair made of a closed plane of model1 and one of model2, takes the point
        /// intersectPointofTwoPlane gives for that pair and point, and returns the pair's point
        /// nearest to point. t is that distance and planenormal is the normal of model1's plane. If
        /// either model is null, the result is null with t = 0. Planes that are null, or whose
        /// normal is parallel to eliminatenormal (a zero cross product), are skipped; if every pair
        /// is skipped, the result is null with t = float.MaxValue.
        /// </summary>
        internal static Vector3d? findmindistanceplanes(Vector3d point, Model model1,Model model2,out float t,out Vector3d planenormal, Vector3d? eliminatenormal=null )
        {
            t = 0;
            planenormal = default(Vector3d);
            if (model1==null||model2==null)
            {
                return null;
            }
            var planelist = new IPlaneSoftEdgeConsist[] { model1.FirstClosedPlane, model1.SecondClosedPlane };
            var planelist2 = new IPlaneSoftEdgeConsist[] { model2.FirstClosedPlane, model2.SecondClosedPlane };
            Vector3d? ressol = null;
            float tmin = float.MaxValue;
            Vector3d normmin = default(Vector3d);
            foreach (var plane in planelist)
            {
                if (plane == null)
                {
                    continue;
                }
                Vector3d planepos = plane.getVect(out Vector3d norm, out bool tsa);
                if (eliminatenormal != null)
                {
                    if (norm.cross(eliminatenormal.Value).Lenght.IsZero())
                    {
                        continue;
                    }
                }
                foreach (var plane2 in planelist2)
                {
                    if (plane2 == null)
                    {
                        continue;
                    }
                    var planepos2 = plane2.getVect(out Vector3d norm2, out bool tsa2);

                    if (eliminatenormal!=null)
                    {
                        if (norm2.cross(eliminatenormal.Value).Lenght.IsZero())
                        {
                            continue;
                        }
                    }
                    
                    var sol = Vector3d.intersectPointofTwoPlane(planepos,norm,planepos2, norm2,point);
                    var ratio = (sol - point).Lenght;
                    if (ratio<tmin)
                    {
                        tmin = ratio;
                        ressol = sol;
                        // Only model1's plane normal is kept, and BaseMidPlanePosition builds its
                        // exclusion vector from it.
                        normmin=norm;
                    }
                }
            }
             t = tmin;
            planenormal = normmin;

            return ressol;
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                // This is the first search from frame2's end. A null result becomes the zero
                // vector through GetValueOrDefault.
                var point1 = findmindistanceplanes(frame2.ToLocation,ParentFrame.Parent.Parent.Parent as Model,ParentFrame2.Parent.Parent.Parent as Model,out float t,out Vector3d norm).GetValueOrDefault();
                // The second search skips planes parallel to the vector that
                // createPerpendicularVect builds from the first normal and frame2's direction.
                var planenormal2 = Vector3d.createPerpendicularVect(norm,frame2.Solid.Direction);
                var point2 = findmindistanceplanes(frame2.ToLocation, ParentFrame.Parent.Parent.Parent as Model, ParentFrame2.Parent.Parent.Parent as Model, out  t,out norm, planenormal2).GetValueOrDefault();
                var diff = point2 - frame2.ToLocation;
                // newpoint averages point1 with point2's offset from frame2's end, not with point2
                // itself.
                var newpoint = (point1+diff)/2;
                float t1 = float.MaxValue;
                // Keeps the smallest tcross among ParentFrame's possible cross frames against the
                // line from newpoint to point1. Only a tcross between -0.5 and 1 with t3 > 0
                // counts; if none qualifies, t1 stays at float.MaxValue.
                foreach (var item in ParentFrame.getAllPossibleCrossFrames())
                {
                    float tcross = Vector3d.lineIntersectionWithLine(item.PartLocation, item.ToLocation,  newpoint, point1, out float t3);
                    if (tcross<t1)
                    {
                        if (tcross<1 && tcross> -0.5f && t3>0)
	                    {	 
                            t1 = tcross;
	                    }
                    }
                }
                float t2 = float.MaxValue;
                foreach (var item in ParentFrame2.getAllPossibleCrossFrames())
                {
                    float tcross = Vector3d.lineIntersectionWithLine(item.PartLocation, item.ToLocation, newpoint, point2, out float t3);
                    if (tcross < t2)
                    {
                        if (tcross < 1 && tcross > -0.5f && t3>0)
                        {
                            t2 = tcross;
                        }
                    }
                }

                // The default is the midpoint of the two hits. A found t1 pushes out from point1
                // away from point2: point1 (0,0,0), point2 (10,0,0) and t1 0.2 give (-2,0,0). A
                // found t2 then overrides this from point2's side, and any hit is averaged with
                // newpoint.
                var res = (point1 + point2)/2;
                if (float.MaxValue != t1)
                {
                   
                    res = point1+(point1-point2)*t1;
                }
                if (float.MaxValue != t2)
                {
                    res = point2-(point1-point2)*t2;  
                }
                if (float.MaxValue != t1 || float.MaxValue != t2)
                {
                    res = (res+newpoint)/2;
                }
                return res;
            }
        }


        /// <summary>
        /// Builds the same runtime type through its non-public constructor and gives it
        /// SectionCreator.Copy(). The copy shares the parent Frame objects; dir and norm are not
        /// copied and come back only through setup.
        /// </summary>
        public override Connections.ConnectionElement CreateCopy()
        {
            GroupSectionMidPlate PartPlate = Activator.CreateInstance(GetType(), true) as GroupSectionMidPlate;
            PartPlate.SectionCreator = SectionCreator.Copy() as THF;
            PartPlate.ParentFrame = ParentFrame;
            PartPlate.ParentFrame2 = ParentFrame2;
            PartPlate.FramePosition = FramePosition;
            PartPlate.HTop = HTop;
            PartPlate.HBottom = HBottom;
            PartPlate.Hofset = Hofset;
            PartPlate.B = B;
            PartPlate.UseSecontPlane = UseSecontPlane;
            return PartPlate;
        }
    }
}
