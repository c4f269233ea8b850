/*
 * Carries one structural element's result for a response-spectrum load case: the element, its
 * height, a displacement difference, sigma values and a limit, all assigned by the caller and not
 * computed here.
 */
using ZENTEZO.Structures.StructureElements;


namespace ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake
{
    public class ElementHDefRes : DesignResult
    {
        public ElementHDefRes() : base() { }

        /// <summary>
        /// The load case and dir go only to the DesignResult constructor, so the Direction property
        /// below keeps its default until it is set.
        /// </summary>
        public ElementHDefRes(FiniteElements.Loads.LoadCases.LoadCaseResponseSpectrumBZ load, FiniteElements.Loads.LoadCases.CaseDirection dir) : base(load, dir)
        {
        }
        public StructureElement Element { get; set; }
        public float H { get; set; }//eleman toplam yüksekliği

        public double DeltaDisp { get; set; }
        public double sigma { get; set; }
        public double LamdaSigmaH { get; set; }
        public FiniteElements.Loads.LoadCases.CaseDirection Direction { get; set; }
        public Structures.Grids.Story Kat { get; set; }
        public double MaxLimit { get; set; }
    }
}
