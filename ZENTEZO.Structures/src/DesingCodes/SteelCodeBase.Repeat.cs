/*
 * Declares the abstract base of the steel design codes, a CodeDesignerBase built from a structure
 * and a code group. The internal parameterless constructor leaves both unset.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.NodesElements;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Mesh;
using ZENTEZO.Mesh.Shell;
using ZENTEZO.Section;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Deckings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Frames.SteelCodeControllers;
using ZENTEZO.Model.Materials.SteelMaterialProjectNS;
using ZENTEZO.Structures.StructureElements.Slabs;
using ZENTEZO.Structures.StructureElements.Storeys;
using OpenTK;

namespace ZENTEZO.Structures.DesingCodes
{
    public abstract class SteelCodeBase : CodeDesignerBase
    {
        internal SteelCodeBase()
        {
        }

        /// <summary>
        /// Passes both straight to CodeDesignerBase, which stores the structure in Yapı and the
        /// group in Group.
        /// </summary>
        public SteelCodeBase(Structure yapı, CodeGroup group)
            : base(yapı, group)
        {
        }

       

    }
}
