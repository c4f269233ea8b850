using System.Windows.Media.Media3D;
using ZENTEZO.FiniteElements;
using ZENTEZO.Geometry;
using ZENTEZO.SectionDesigner.Section;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Punches;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.FemMesher;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Numerics.Matrix;

namespace ZENTEZO.Structures.ElementConnectors
{
    /// <summary>
    /// Stateless helpers that operate on a whole Structure.
    /// </summary>
    public static class ConnectorHelper
    {
        /// <summary>
        /// Acts on every link of the given structure.
        /// </summary>
        public static void ClearSameLinks(Structure st)
        {
           
        }
    }
}
