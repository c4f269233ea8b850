/*
 * Defines the abstract base for one element of a cut: a plane cut option, the cut that owns it, an
 * intersection angle and selection flags, each setter raising OnProperyChanged only on a real
 * change. Subclasses supply the bounding model, the contained element and the total bound offset.
 * The static CalculateCut finds the bound's closest surface along the cut frame's ray and returns
 * that surface's plane, moved onto the frame's axis. It hands back t (the frame length) as an out
 * value, and the plane is null when no surface is found.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Diagnostics;
using System.Xml.Serialization;
using Drawing.Entities;
using System;

namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    public abstract partial class CutElement:CoreApi.AutoSaving.AutoSavable,ISelectable
    {

        #region Genel
        

        internal int cutelementid;
        private PlaneCutOptionMulti planecutoption;
        private Cut parentcut;
        private float intersectangle;
        private bool isselected;
        private bool ismanuelselected;

        /// <summary>
        /// Like the other setters here, this returns early on an equal value, so OnProperyChanged
        /// runs only on a real change; IntersectAngle compares its floats exactly.
        /// </summary>
        public PlaneCutOptionMulti ElementPlaneCutOption {

            get {
                return this.planecutoption;
            }
            set {
                if (this.planecutoption==value)
                {
                    return;
                }
                this.planecutoption = value; OnProperyChanged(); }
        
            }

        public Cut ParentCut { get {
    return parentcut;
} set {
    if (parentcut==value)
    {
        return;
    }
    parentcut=value; OnProperyChanged();
} }


        public float IntersectAngle { 
            get 
            {
    return intersectangle;
            }
            set {
    if (intersectangle==value)
    {
        return;
    }
                this.intersectangle = value; OnProperyChanged();
}
        }


        /// <summary>
        /// The two flags are only stored; SelectEntity and DeSelectEntity below draw nothing and
        /// SelectedTag is always null.
        /// </summary>
        bool ISelectable.Selected { get => isselected; set => isselected = value; }
        bool ISelectable.IsManuelSelected { get => ismanuelselected; set => ismanuelselected = value; }


        public abstract Model GetModel();

        public abstract IContainModel GetElement();

        public abstract float GetTotalBoundOfset();


        object ISelectable.SelectedTag => null;

        void ISelectable.SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, Mode mode)
        {
        }

        void ISelectable.DeSelectEntity()
        {
        }

        #endregion


        #region SolidCut
        internal CutElement() : base() { }

        /// <summary>
        /// The option is assigned through the property rather than the field, so the change
        /// notification path runs during construction.
        /// </summary>
        public CutElement( PlaneCutOptionMulti elementplanecutoption) : base()
        {
            this.ElementPlaneCutOption = elementplanecutoption;
        }
        /// <summary>
        /// The field is marked NonSerialized, so a stored copy reference is not written out with
        /// the element.
        /// </summary>
        [NonSerialized]
        internal CutElement copy;
        
        internal void RefreshCopy()
        {
        }
        /// <summary>
        /// The base returns null, so callers get a copy only from subclasses that override this.
        /// </summary>
        public virtual CutElement CreateCopy()
        {
           return null;
        }

        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares ParentCut and every other referenced
        /// object with the source.
        /// </summary>
        public CutElement CopyMemberWise()
        {
            return (CutElement)MemberwiseClone();
        }


        #endregion
        /// <summary>
        /// Fixes minangle at Pi.pi / 12 for FindClosestSurface; call CalculateCutinner to pass
        /// another limit.
        /// </summary>
        public static PlaneD? CalculateCut(CutFrame cutpart, CutElement boundpart,out double t, out Vector3d? v,out bool IsStartNode, float extendofset = 0)
        {
           return CalculateCutinner(cutpart, boundpart, out t, out v,out IsStartNode, Pi.pi / 12, extendofset);
        }

        public static PlaneD? CalculateCutinner(CutFrame cutpart, CutElement boundpart, out double t, out Vector3d? v, out bool IsStartNode, double minangle, float extendofset = 0)
        {

            // These are the results on every return. v and IsStartNode keep these values on every
            // path shown, and t stays -1 when no surface is found.
            t = -1;
            v = null;
            IsStartNode = true;
            // The cut frame is the line cut; the bound's model gives the surfaces it stops at.
            var parent = cutpart;

            var model = boundpart.GetModel();

            var minv = new RayD();

            FindClosestSurface(boundpart, cutpart.Ray, extendofset, model,  out var node,  out var surface,out var nc , minangle);
            // No surface of the bound on the frame's axis: no cut.
            if (nc == null)
                return null;
            minv = new RayD(surface.Point, nc.Value);

            var norm = surface.Normal.Normalize();
            var dp = (parent as Line).PointAt(0).DotProduct(norm);
            // ex is the signed distance of the frame's start point from the surface plane,
            // measured along the normal. Dividing by the axis' share of the normal and scaling
            // OrigonalL moves the point along the axis onto the plane. For example, with normal
            // (0,0,1), start z=5, surface point z=2, and OrigonalL and ElementVector both (0,0,1),
            // ex=3, distance=(0,0,3) and newpoint lands at z=2.
            double ex = dp - minv.Point1.DotProduct(norm);
            var distance = cutpart.ElementCoordinateSystem.OrigonalL * (ex/ (cutpart.ElementVector.DotProduct(norm)));

            var newpoint = (parent as  Line).PointAt(0) - (distance);

            // Applies only with a positive extendofset, and only when the surface point is farther
            // from the start than the projected point by DotDistance. In that case the plane point
            // is set to start + OrigonalL * extendofset, because subtracting a negated offset adds
            // it.
            if (extendofset > 0 && (parent as Line).PointAt(0).DotDistance(minv.Point1) > (parent as Line).PointAt(0).DotDistance(newpoint))
            {
                newpoint = (parent as Line).PointAt(0) - (cutpart.ElementCoordinateSystem.OrigonalL * (-extendofset));
            }
            // t is the full frame length, not a parameter of the intersection point.
            t = (parent as Line).Length;

            // The plane of the surface, through the point where the frame's axis meets it.
            var plane = new PlaneD(newpoint, norm);
            return plane;
        }


    }
}
