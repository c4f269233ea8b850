using SectionDesigner.SectionRegions;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Numerics;
using System.Linq;
using Vector3 = ZENTEZO.Graphics.Vector3d;

#if DEBUG
#endif

using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements;
using SectionDesigner;
using ZENTEZO.Structures.Models.ModelGeometry;
using System.Security.Cryptography;

namespace ZENTEZO.Structures.Models
{
    public abstract partial class Model : ZENTEZO.FiniteElements.BaseFeObject
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldConnectionSurface[] GetSolidFaceWeldConnectionSurface(ModelSolidOption optionmain)
        {
            return getsolid(optionmain)?.Faces.Select((f, i) => new WeldConnectionSurface(f.Bound.Points, f.Normal, 0, false, i)).ToArray();

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Solid getsolid(ModelSolidOption option)
        {
            return null;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual SolidBrep getsolidBrep(ModelSolidOption option)
        {
            return null;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ConnectionSurface[] GetConectionPlanes()
        {
            return null;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionSurface[] GetConectionPlanes(float ofset)
        {
            return GetConectionPlanes()?.Select(s => { var copy = s.CreateCopy(); copy.Points = copy.Points.ToArray(); copy.normal_dogrultusunda_ilerlet(ofset); return copy; }).ToArray();

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ConnectionSurface[] GetConectionPlanesFull()
        {
            return null;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionSurface[] GetConectionPlanesFull(float ofset)
        {
            return GetConectionPlanesFull()?.Select(s => { var copy = s.CreateCopy(); copy.Points = copy.Points.ToArray(); copy.normal_dogrultusunda_ilerlet(ofset); return copy; }).ToArray();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ModelGeometry.ModelShape GetShape()
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoltConnectionSurface FindExtentBoldConenctionSurface(BoltConnectionSurface surf, bool useroundingcorner)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoltConnectionSurface[][] GetBoltConectionPlanes(bool useroundingcorner)
        {
            return GetBoltConectionPlanesInner(useroundingcorner);

        }
        WeldConnectionSurface[] lastsolidfaceweldsurface;
        object lockobject;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual BoltConnectionSurface[][] GetBoltConectionPlanesInner(bool useroundingcorner)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldConnectionSurface[] GetWeldConectionPlanes()
        {
            return GetWeldConectionPlanesInner();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual WeldConnectionSurface[] GetWeldConectionPlanesInner()
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual WeldableEdge[] GetWeldableEdges(WeldEdgeTip tip)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual WeldSectionInfo[] GetWeldSectionInfo()
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionSurface[] GetBoundingConnectionPlaneIntersect()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ConnectionSurface[] GetBoundingPlanesAll()
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionSurface FindBoundingPlane(Vector3 dir)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ConnectionSurface[] GetBoundingPlanes()
        {
            return default;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionSurface[] GetBoundingPlanes(float ofset)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionSurface[] GetBoundingPlanesAll(float ofset)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void setsidenormal(WeldSectionInfoEdge[] baş, WeldSectionInfoEdge[] son, PlaneD p1)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void setsidenormal(Vector3[] baş, Vector3[] son, PlaneD p1)
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionPlane(RayD ray, float connectionplaneofset)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionPlane(RayD ray, out double t, out ConnectionSurface surf, float connectionplaneofset)
        {
            t = -1;
            surf = null;
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignPlane(RayD ray, float BoundingPlaneOfset, double? mindotproduct = null)
        {
            return default;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignPlane(RayD ray, out double t, float BoundingPlaneOfset, double? mindotproduct = null)
        {
            t = -1;
            return default;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignPlane(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface surface, double? mindotproduct = null)
        {
            t = -1;
            surface = default;
            return default;


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignPlaneAll(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface surface)
        {
            t = -1;
            surface = default;
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectWeldPlane(RayD ray, out double t, out WeldConnectionSurface surface)
        {
            t = -1;
            surface = default;
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignPlaneFar(RayD ray, float boundingofset, double tolerance = 0.000001, double? mindotproduct = null)
        {
            return default;


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignPlaneFar(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface, double tolerance = 0.000001)
        {
            t = -1;
            conectionsurface = default;
            return default;


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignPlaneFar(ref RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface, double tolerance = 0.000001, double? mindotproduct = null)
        {
            t = -1;
            conectionsurface = default;

            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector3? IntersectBoundignPlaneCenter(RayD ray, float ofset)
        {
            return null;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignSurface(RayD[] ray, float BoundingPlaneOfset)
        {
            return default;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignSurface(RayD ray, float BoundingPlaneOfset)
        {
            return default;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector3? IntersectBoundignSurface(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface)
        {
            t = -1;

            conectionsurface = default;
            return IntersectSurfaces(GetBoundingPlanes(), ray, BoundingPlaneOfset, false, ref t, ref conectionsurface);

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector3? IntersectBoundignSurfaceAll(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface)

        {
            t = -1;
            conectionsurface = default;
            return IntersectSurfaces(GetBoundingPlanesAll(), ray, BoundingPlaneOfset, false, ref t, ref conectionsurface);

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector3? IntersectBoundignSurfaceFar(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface)
        {
            t = -1;
            conectionsurface = default;
            return IntersectSurfaces(GetBoundingPlanes(), ray, BoundingPlaneOfset, true, ref t, ref conectionsurface);

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignSurfaceFar(RayD ray, float BoundingPlaneOfset)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectBoundignSurfaceCenter(RayD ray, float ofset)
        {
            return default;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionSurface(RayD[] rays, out double t, out ConnectionSurface intersectplane, float ofset = 0)
        {
            t = -1;
            intersectplane = null;
            return default;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector3? IntersectConnectionSurface(ref RayD ray, out double t, out ConnectionSurface intersectplane, float ofset = 0)
        {
            t = -1;
            intersectplane = null;
            return IntersectSurfaces(GetConectionPlanes(), ray, ofset, false, ref t, ref intersectplane);

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector3? IntersectConnectionSurfaceFull(ref RayD ray, out double t, out ConnectionSurface intersectplane, float ofset = 0)
        {
            t = -1;
            intersectplane = null;
            return IntersectSurfaces(GetConectionPlanesFull(), ray, ofset, false, ref t, ref intersectplane);

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionSurfaceFar(RayD ray, float ofset = 0)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionSurfaceFar(RayD ray, out double t, out ConnectionSurface intersectplane, float ofset = 0)
        {
            t = -1;
            intersectplane = default;
            return default;


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionPlaneFar(RayD ray, float ofset = 0)
        {
            return default;


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionPlaneFar(RayD ray, out double t, out ConnectionSurface intersectplane, float ofset = 0)
        {
            t = -1;
            intersectplane = default;
            return default;


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionSurfaceFull(ref RayD ray)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionSurface(ref RayD ray)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionSurface(RayD ray, float ofset)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3? IntersectConnectionSurfaceFar(RayD ray)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RayD[] GetModelRays(bool LeftToRight, double extendlenght)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RayD[] GetModelRays(NodeSt Node, bool startnode, double extendlenght)
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Model()
        {
            lockobject = new object();

        }
    }
}
