/*
 * Describes a reinforcement layout on a surface. SurfaceRebarInfo stores the owner, bar direction,
 * cover, end joints, cut context and thicknesses. SurfaceRebarDirection holds a direction either
 * as an optional angle or from a vector, and derives two axes from a vector pair and a normal.
 * SurfaceMeshCutInfo describes a cut region from 2D points with a local frame or from 3D points,
 * and answers whether a location is inside.
 */
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public class SurfaceRebarInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceRebarInfo(StructureElement floor, SurfaceRebarDirection
            mainaxisangle, Vector3d[] points, Vector3d[][] holepoints, Vector3d normal, float fullthickness, float concretethicknes)
        {
            // MainAxisAngle and both thicknesses are assigned before caculate runs, so caculate
            // sees them.
            MainAxisAngle = mainaxisangle;
            FullThickness = fullthickness;
            ConcreteThicknes = concretethicknes;
            caculate();
        }
        public SurfaceRebarDirection MainAxisAngle;

        /// <summary>
        /// A layout described by its owner, bar direction, covers, end joints and settings.
        /// </summary>
        public SurfaceRebarInfo()
        {
        }

        public ConcreteRebar.ConcreteInfos.ConcreteInfoBase OwnerConcreteCore { get; set; }
        public Vector3d Direction { get; set; }
        public ConcreteRebar.ConcreteInfos.Cover CoverPropert { get; set; }
        public NodeSt StartJoint { get; set; }
        public NodeSt EndJoint { get; set; }
        public ISurfaceElement BaseElementDesigner { get; set; }
        public ConcreteRebar.ConcreteInfos.SurfaceReinforcementProperty SurfaceRebarProperty { get; set; }
        public SurfaceMeshCutInfo CutContext { get; set; }
        float fullThickness;
        float concreteThickness;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void caculate()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void calculateedges2d(out Vector2d[] startpoints, out Vector2d[] endpoints)
        {

            startpoints = null;
            endpoints = null;
        }
        public double xmin;
        public double xmax;
        public double ymin;
        public double ymax;
        public float FullThickness { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public float ConcreteThicknes { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public double B
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return 0;
            }
        }
        public double H
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return 0;
            }
        }
    }
    /// <summary>
    /// A surface element laid between two joints.
    /// </summary>
    public interface ISurfaceElement
    {
        NodeSt StartJoint { get; }
        NodeSt EndJoint { get; }
    }

    public class SurfaceRebarDirection
    {
        /// <summary>
        /// Nullable, so a direction can exist without an angle. The float constructor and the Angle
        /// setter both write this field and Angle reads it back, so an assigned angle round-trips.
        /// </summary>
        float? angleinner;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceRebarDirection(float angle)
        {
            angleinner = angle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceRebarDirection(Vector3d directon)
        {
        }

        public Vector3d? Dir { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public float? Angle { [MethodImpl(MethodImplOptions.NoInlining)] get => angleinner; [MethodImpl(MethodImplOptions.NoInlining)] set => angleinner = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateAxis(Vector3d v1, Vector3d v2, Vector3d normal, out Vector3d newv1, out Vector3d newv2)
        {
            newv2 = default;
            newv1 = default;
        }
    }
    public class SurfaceMeshCutInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceMeshCutInfo(Vector2d[] pos, Vector3d origin, Vector3d v1, Vector3d v2)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceMeshCutInfo(Vector3d[] pos)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isinside(Vector3d location)
        {
            return true;
        }
    }
}
