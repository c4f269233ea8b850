/*
 * Declares PlateDesigner, a design result container for one plate of a connection. It can be built
 * either bare or from a PartPlate, and neither way runs a calculation or records a result.
 */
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
using STA.AISC.Connections;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using STA.EC3.Connections;


namespace Designer.Steel.Connections.Parts
{
    /// <summary>
    /// Class that used by designop for body connection checkings
    /// </summary>
    public class PlateDesigner : DesignResultContainer
    {


        /// <summary>
        /// Internal, so only this assembly can create a designer without a plate.
        /// </summary>
        internal PlateDesigner()
        {

        }

        /// <summary>
        /// There is no explicit base call, so the parameterless base constructor runs before this
        /// body.
        /// </summary>
        public PlateDesigner(PartPlate plate)
        {
           
        }


       



    }
}
