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
using ZENTEZO.Structures.DesingCodes.AiscBases;
using STA.EC3.Connections;
using STA.EC3;
using STA.AISC.Connections;

namespace Designer.Steel.Connections.Bolts
{
    /// <summary>
    /// Class that designs isolated single bolt connections
    /// </summary>
    public class BoltDesigner : DesignResultContainer
    {
        /// <summary>
        /// Internal, so only code in this assembly can create a bolt designer with no bolt behind
        /// it.
        /// </summary>
        internal BoltDesigner()
        {
        }

        /// <summary>
        /// The bolt is not kept, so after construction the instance holds no reference to it.
        /// Kombination also stays null until a caller sets it.
        /// </summary>
        public BoltDesigner(BoltConnector bolt)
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
        /// Kesme yonundeki kopma kesit hesabi
        /// </summary>
        /// <param name="result"></param>
        /// <param name="forces"></param>
        public static void CalculateShear(BoltAnalysisInfo info, double[] forces, ref BoltResult result)
        {

        }


        /// <summary>
        /// Kesme yonundeki kopma kesit hesabi (ec3)
        /// </summary>    
        public static void CalculateShear_ec3(BoltAnalysisInfo info, double[] forces, ref BoltResult result)
        {

        }

     


        /// <summary>
        /// Kesme yonundeki kopma kesit hesabi
        /// </summary>  
        public static void CalculateShear_aisc(BoltAnalysisInfo info, double[] forces, ref BoltResult result)
        {
            
         }


    }
}
