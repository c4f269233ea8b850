using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures;
using ZENTEZO.FiniteElements.Analysis;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.FiniteElements.Sections;
using ZENTEZO.Graphics;
using STA.AISC.Checking;
using ZENTEZO.FiniteElements.Analysis.DataExchange;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using STA.Sections.SteelSections;
using ZENTEZO.Structures.StructureElements.Bars;
using ZENTEZO.FiniteElements.Loads.Results;
using STA.AISC;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using STA.EC3.Connections.Parts;
using STA.AISC.Connections.Parts;
using STA.EC3;


namespace Designer.Steel.Connections.Welds
{
    /// <summary>
    /// Class that used by designop for body connection checkings
    /// </summary>
    public class WeldDesigner : DesignResultContainer
    {
        /// <summary>
        /// Internal, so only code in this assembly can create a weld designer with no welds or
        /// plate.
        /// </summary>
        internal WeldDesigner()
        {
        }

        /// <summary>
        /// Neither the welds array nor the plate is kept, so the instance holds no reference to
        /// them after construction.
        /// </summary>
        public WeldDesigner(WeldBase[] welds, PartPlate plate)
        {
           
        }

        /// <summary>
        /// Overload for welds with no plate; the welds array is not kept either.
        /// </summary>
        public WeldDesigner(WeldBase[] welds)
        {
          
        }




        private void createinner(WeldBase[] welds, PartPlate plate)
        {
         
        }

        private void adderrorweld_notexist(WeldBase[] welds)
        {
          
        }




        /// <summary>
        /// Parent load combination
        /// </summary>
        public LoadCombination Kombination { get; set; }




        /// <summary>
        /// Calculate bolts according to forces that taken from plate edges, center and corner nodes
        /// </summary>
        public void Calculate(LoadCombination combination, double[] forces)
        {
           
        }




        /// <summary>
        /// Calculates stress according to welds position and forces
        /// </summary>
        private static void CalculateStress(WeldAnalysisInfo info, double[] forces, ref WeldResult result)
        {
           
        }



        /// <summary>
        /// Calculates stress according to welds position and forces (ec3)
        /// </summary>     
        private static void CalculateStress_ec3(WeldAnalysisInfo info, double[] forces, ref WeldResult result)
        {
            
        }


        /// <summary>
        /// Calculates stress according to welds position and forces (aisc)
        /// </summary>    
        private static void CalculateStress_aisc(WeldAnalysisInfo info, double[] forces, ref WeldResult result)
        {
          
        }








    }
}
