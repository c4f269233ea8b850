/*
 * Static helper whose ClearSameLinks takes a whole Structure rather than single elements, so the
 * caller passes the model to process.
 */
using System.Windows.Media.Media3D;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.ElementConnectors
{
    public static class ConnectorHelper
    {
        public static void ClearSameLinks(Structure st)
        {
           
        }
    }
}
