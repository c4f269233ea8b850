/*
 * Gives a code designer the structure it designs and sends load creation before and after analysis
 * through virtual inner methods, which by default return the solver's load cases as an array; a
 * designer can override them to add or replace cases. The earthquake combination hook returns null
 * unless overridden.
 */
using ZENTEZO.FiniteElements.Loads;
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
using System.Linq;
using OpenTK;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;

namespace ZENTEZO.Structures.DesingCodes
{
    public abstract class CodeDesignerBase:CodeDesigner
   
    {
        /// <summary>
        /// Leaves Yapı null until a caller sets it.
        /// </summary>
        internal CodeDesignerBase()
        {
        }

        public CodeDesignerBase(Structure yapı, CodeGroup group)
            : base(group)
        {
            Yapı=yapı;
        }

        public Structure Yapı { get; set; }



        public LoadCaseBase[] CreateLoadsPreAnalysis(Solver solver)
        {
            
           

            return CreateLoadsPreAnalysisInner(solver);
        }

        /// <summary>
        /// Returns null here, so a caller gets no combinations unless a designer overrides this; Dx
        /// and Dy are not read by this default.
        /// </summary>
        internal virtual LoadCombination[] CreateEarthQuakeCombination(float Dx,float Dy)
        {
            
           


           



            

            return null;
        }

      

        public LoadCaseBase[] CreateLoadsAfterAnalysis(Solver solver)
        {
           
            return CreateLoadsAfterAnalysisInner(solver);
        }




        protected virtual LoadCaseBase[] CreateLoadsPreAnalysisInner(Solver solver)
        {



            // ToArray makes a new array, so replacing items in the result leaves the solver's own
            // list of cases unchanged.
            return solver.tclManager.LoadCaseBases.ToArray();
        }

        protected virtual LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {



            return solver.tclManager.LoadCaseBases.ToArray();
        }


    }
}
