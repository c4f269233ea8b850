using FeMesher;
using SectionDesigner.GeoOperations;
using ZENTEZO.FiniteElements.SurfaceLoads;
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Curves.ExactCurves;
using ZENTEZO.SolidL.Curves.LineAndArcs;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.SolidL.Tessellation;
using ZENTEZO.SolidL.Tessellation.Buffer;
using ZENTEZO.Structures.CommonStructModels;
using ZENTEZO.Structures.CommonStructModels.EntityModelBase;
using ZENTEZO.Structures.CommonStructModels.StructAnalysisModel;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Nonlineerlik;
using ZENTEZO.Structures.OtherFrameElements.FiniteElementEntity;
using ZENTEZO.Structures.OtherFrameElements.Triads;
using ZENTEZO.Structures.StructureElements.FrameElements;
using ZENTEZO.Structures.StructureElements.Orientations;
using ZENTEZO.Structures.StructureElements.SolidElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureFe;
using ZENTEZO.Structures.StructureGeometricParts.Joins;
using ZENTEZO.Structures.StructureGroups.AnalysisGroups;
using ZENTEZO.Structures.StructureGroups.Frames;
using ZENTEZO.Structures.StructureLoads;
using ZENTEZO.Structures.StructureParts;
using ZENTEZO.Structures.StructureParts.FrameParts;
using ZENTEZO.Structures.StructureParts.FrameParts.FrameSections;
using ZENTEZO.Structures.StructureParts.SurfaceParts;
using ZENTEZO.Structures.StructureParts.SurfaceParts.SurfaceSections;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// Connectivity and bounding data for one structure element, or for one element checked against
    /// a main element.
    /// </summary>
    public class ElementConnectivityInfoNew
    {
        public Curves3dBase FrameCurve;


        /// <summary>
        /// Each instance gets its own lock object, so locking one instance never blocks another.
        /// </summary>
        object lockobje;
        public ElementConnectivityInfoNew(StructureElement element, double ofset)
        {
            lockobje = new object();
        }

        public double SolidBounfOfset;
        /// <summary>
        /// The overload taking a main element also creates its own lock object, like the
        /// single-element overload.
        /// </summary>
        public ElementConnectivityInfoNew(StructureElement mainelement, StructureElement element, double ofset)
        {
            lockobje = new object();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void createcurve_etc()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateDataIfNotCreated()
        {
        }

        /// <summary>
        /// Always returns true, so every pair of instances counts as overlapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public bool IntersectBoundingBox(ElementConnectivityInfoNew other)
        {
            var res1 = true;


            return res1;
        }
        /// <summary>
        /// Returns the default ContainmentType for every position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public ContainmentType ContainBoundingBoxPoint(ref Vector3f pos)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BoundingSphere GetDrawingBound(StructureElement draw)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BoundingBox GetDrawingBoundbox(StructureElement draw)
        {
            return default;
        }

    }


}
