using System.Windows;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;


using ZENTEZO.Structures.Grids;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

namespace Designer.EarthQuake.Braces
{
    /// <summary>
    /// Common base for brace groups. It supplies the safety factor and the per-frame load
    /// combinations used by the derived groups, and carries error information through
    /// ErrorInfoContainer.
    /// </summary>
    public abstract class BraceGroupBase : ErrorInfoContainer
    {
        public void CalculateGrid(GridSystem gridsystem)
        {
        }

        public float SafeFactor
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Derived groups override this. The base result is null, not an empty array, so callers
        /// must check for null before iterating.
        /// </summary>
        public virtual LoadCombination[] CreateLoadCombinations(Frame frame)
        {
            return null;
        }

        protected BraceGroupBase()
        {
        }


    }
}
