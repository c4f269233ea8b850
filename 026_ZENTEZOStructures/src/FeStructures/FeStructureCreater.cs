using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Loads.SurfaceLoad;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.Grids;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.FeStructures
{
    /// <summary>
    /// Builds a finite element structure from the building model given to the constructor.
    /// </summary>
    public class FeStructureCreater
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeStructureCreater(Structure structure)
        {

        }
        /// <summary>
        /// Building model the finite element structure is created from.
        /// </summary>
        public Structure Structure { get; set; }

        /// <summary>
        /// connectsurface defaults to true; the first flag controls removal of external cases and
        /// automatic loads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeStructure CreateFeStructure(bool isdeleteextarnalcaseandautoload, bool connectsurface = true)
        {
           


            // Returns null, so callers must check before using the FE structure.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sortelements(StructureElement[] elements)
        {
          
        }

    }
}
