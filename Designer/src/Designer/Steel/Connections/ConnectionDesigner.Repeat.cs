/*
 * Declares ConnectionDesigner, a design result container built for one connection detail;
 * constructing it runs no check and fills in no result.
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


namespace Designer.Steel.Connections
{
    /// <summary>
    /// Class that used by designop for body connection checkings
    /// </summary>
    public class ConnectionDesigner : DesignResultContainer
    {

        /// <summary>
        /// There is no explicit base call, so the parameterless DesignResultContainer constructor
        /// runs first.
        /// </summary>
        public ConnectionDesigner(DetailBase detail)
        {



        }








    }
}
