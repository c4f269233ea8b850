/*
 * Declares the abstract, auto-saved base of the design codes. A code is tied to the CodeGroup it
 * works in, which comes in through the public constructor or is set later through Group. RunDesign
 * and SetPreAnalysisParameters are the entry points a caller runs, and SteelStandartType reports a
 * steel standard.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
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
using CoreApi.AutoSaving;
using Hesaplamalar;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.AnalysisResults;

namespace ZENTEZO.Structures.DesingCodes
{
    public abstract partial class CodeDesigner:AutoSavable
    {
        internal CodeDesigner()
        {
        }

        public CodeDesigner(CodeGroup group)
        {
            Group = group;
        }

        /// <summary>
        /// Virtual, so a derived code can report its own standard; at this level it yields the
        /// enum's default value.
        /// </summary>
        public virtual SteelStandart SteelStandartType { get { return default(SteelStandart); } }
       
        public CodeGroup Group { get; set; }




        public void RunDesign()
        {

           

            




        }

        public virtual void SetPreAnalysisParameters()
        {
        }
    }
}
