/*
 * Declares what a surface element exposes for finite-element work: thickness, two kinds of
 * material, edge constraints, faces, group, section, mesh cut data, mesh nodes and results, and
 * shell elements.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Materials;
using System.Collections.Generic;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public interface FeSurfaceElement
    {
        float FeThickness { get; }
        MaterialFE Material { get; }
        List<EdgeConstraint> Constraints { get; }
        SurfaceEdgeConnectivityModel[] LastEdgeModels { get; set; }

        SurfaceAlignment GetSurfaceAligment();

        StructureElement StructureElement { get; }

        SolidFaceBrep TestFace { get; }

        SolidFaceBrep CenterFace { get; }

        MaterialBase MaterialYapı { get; }

        /// <summary>
        /// This property, like LastEdgeModels, MeshResults and Samvo, has a setter, so any code
        /// holding the element can replace its mesh state.
        /// </summary>
        NodeSt[] MeshNewNodes { get; set; }

        List<SurfaceMeshCutInfo> SurfaceMeshCutList { get; }

        StructureGroups.StructureGroup Group { get; }

        ShellSection SProperty { get; }

        FeMesher.MeshResults MeshResults { get; set; }

        ShellFE[] Samvo { get; set; }
    }
}
