/*
 * Stores one story's displacement check result for a response-spectrum load case and direction,
 * along with shear and weight totals, a theta value and the building block used. The caller fills
 * in every value. Apart from building a text summary in ToString, the class computes nothing.
 */
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;


namespace ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake
{
    public class StoryHDefRes : DesignResult
    {
        public StoryHDefRes() : base() { }

        /// <summary>
        /// dir is handed only to DesignResult, so the Direction property must be set separately.
        /// </summary>
        public StoryHDefRes(FiniteElements.Loads.LoadCases.LoadCaseResponseSpectrumBZ load, FiniteElements.Loads.LoadCases.CaseDirection dir) : base(load, dir)
        {
        }
        public Story Kat { get; set; }
        public float H { get; set; }
        public double DeltaDisp { get; set; }
        public double TotalStoryShear { get; set; }
        public double StoryShear { get; set; }
        public double EşdeğerShear { get; set; }
        public double StoryWeight { get; set; }
        public double TotalStoryWeight { get; set; }
        /// <summary>
        /// Kat ötelemesi hesabında kullanılan blok
        /// </summary>
        public BuildingBlock Block { get; set; }
        public FiniteElements.Loads.LoadCases.CaseDirection Direction { get; set; }
        public double MaxLimit { get; set; }

        public double Theta { get; set; }


        /// <summary>
        /// Kat and Block must be non-null here, because their Name and Id are read directly. The
        /// doubles print in the current culture's default format.
        /// </summary>
        public override string ToString()
        {
            string str = "";
            str += Kat.Name + " " + Direction;
            str += " MDX = " + DeltaDisp;
            str += " Fe = " + EşdeğerShear;
            str += " W = " + TotalStoryWeight;
            str += " Teta = " + Theta;
            str += " s = " + Block.Id;
            return str;
        }
    }
}
