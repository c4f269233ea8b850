using FeMesher;
using SectionDesigner;
using SectionDesigner.GeoOperations;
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
using ZENTEZO.Structures.FrameUserControl.FrameUserControlModels;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Material;
using ZENTEZO.Structures.OtherFrameElements.FiniteElementEntity;
using ZENTEZO.Structures.StructureElements.FrameElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using ZENTEZO.Structures.StructureGeometricParts;
using ZENTEZO.Structures.StructureGeometricParts.Joins;
using ZENTEZO.Structures.StructureGroups.Frames;
using ZENTEZO.Structures.StructureParts;
using ZENTEZO.Structures.StructureParts.FrameParts.FrameSections;
using ZENTEZO.Structures.StructureParts.MaterialParts;
using ZENTEZO.Structures.StructureParts.MaterialParts.MaterialSteel;
using ZENTEZO.Structures.StructureParts.MaterialParts.MaterialSteel.SteelSection;
using ZENTEZO.Structures.StructureParts.SurfaceParts;
using ZENTEZO.Structures.StructureParts.SurfaceParts.SurfaceSections;
using ZENTEZO.Structures.StructureParts.SurfaceParts.SurfaceSections.KeySurfaceSections.KeySurfaceEdges;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    /// <summary>
    /// Connectivity model for one edge of a surface element; one is created per entry of the
    /// parent's KenarList.
    /// </summary>
    public class SurfaceEdgeConnectivityModel
    {
        public Curves3dBase Curve;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceEdgeConnectivityModel(SurfaceElement parent, Edge edge)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GeometricSection createedgesection()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CreateModel()
        {
            return true;


        }
    }
}
