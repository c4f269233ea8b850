/*
 * Makes a frame model whose geometry queries all answer with nothing: each intersection returns
 * null with t 0 and no surface, each list of planes, rays, connection surfaces or edges comes back
 * empty, and GetShape returns null. The constructor hands the frame to FrameModel, and the
 * overrides read no state.
 */
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Models.ModelGeometry;
namespace ZENTEZO.Structures.Models {
    public class FrameModelCurved : FrameModel {
            public FrameModelCurved(Frame frame) : base(frame)
            {
            }

            public void createcurveddata()
            {

           
            }

            /// <summary>
            /// Arrays callers can set and read; none of the overrides below reads them.
            /// </summary>
            public Frame[] CurvedFrameParts { get; set; }
            public FrameModel[] CurvedFrameModels { get; set; }
        public override ConnectionSurface[] GetBoundingPlanesAll()
        {
            return new ConnectionSurface[] { };
        }

        /// <summary>
        /// The ray is passed by ref but never changed, and ofset is ignored. Because t is 0 on a
        /// miss, only the null result shows that nothing was hit.
        /// </summary>
        public override Vector3d? IntersectConnectionSurface(ref RayD ray, out double t, out ConnectionSurface intersectplane, float ofset = 0)
        {
            t = 0;
            intersectplane = null;
            return null;
        }

        public override Vector3d? IntersectConnectionSurfaceFull(ref RayD ray, out double t, out ConnectionSurface intersectplane, float ofset = 0)
        {
            t = 0;
            intersectplane = null;
            return null;
        }

        /// <summary>
        /// BoundingPlaneOfset has no effect here. This holds for the All and Far variants below
        /// too.
        /// </summary>
        public override Vector3d? IntersectBoundignSurface(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface)
        {
            t = 0;
            conectionsurface = null;
            return null;
        }

        public override Vector3d? IntersectBoundignSurfaceAll(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface)
        {
            t = 0;
            conectionsurface = null;
            return null;
        }

        public override Vector3d? IntersectBoundignSurfaceFar(RayD ray, out double t, float BoundingPlaneOfset, out ConnectionSurface conectionsurface)
        {
            t = 0;
            conectionsurface = null;
            return null;
        }

        public override ConnectionSurface[] GetBoundingPlanes()
        {
            return new ConnectionSurface[] { };
        }


        /// <summary>
        /// Neither the direction flag nor extendlenght changes the empty result.
        /// </summary>
        public override RayD[] GetModelRays(bool LeftToRight, double extendlenght)
        {
            return new RayD[] { };
        }

        public override ConnectionSurface[] GetConectionPlanes()
        {
            return new ConnectionSurface[] { };
        }

        public override ConnectionSurface[] GetConectionPlanesFull()
        {
            return new ConnectionSurface[] { };
        }

        /// <summary>
        /// The outer array has no rows, so a caller's loops over rows and their surfaces run zero
        /// times.
        /// </summary>
        protected override BoltConnectionSurface[][] GetBoltConectionPlanesInner(bool useroundingcorner)
        {
            return new BoltConnectionSurface[][] { };
        }

        protected override WeldConnectionSurface[] GetWeldConectionPlanesInner()
        {
            return new WeldConnectionSurface[] { };
        }

        /// <summary>
        /// This returns null rather than an empty shape, so callers must check for null before
        /// using the result.
        /// </summary>
        public override ModelShape GetShape()
        {
            return null;
        }


        public override WeldableEdge[] GetWeldableEdges(WeldEdgeTip tip)
        {
            return new WeldableEdge[] { };
        }
    }
}
