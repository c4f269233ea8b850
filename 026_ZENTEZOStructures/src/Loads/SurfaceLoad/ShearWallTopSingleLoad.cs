using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Loads.SurfaceLoad
{
    public class ShearWallTopSingleLoad : StLoad
    {
        /// <summary>
        /// Load magnitude as a float; its unit and sign follow Direction.
        /// </summary>
        public float LoadValue;
        /// <summary>
        /// Position along the wall top at which the single load acts.
        /// </summary>
        public float Distance;
        public FramePointLoadDirection Direction;

        /// <summary>
        /// NoInlining keeps this method a separate frame in stack traces and profiling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d calculateloadlocation(ShearWall2PH wall)
        {
           
            // Returns the default vector, the origin, for any wall, so callers get no null.
            return default(Vector3d);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingLoadBeforeMesh(Structures.StructureElements.StructureElement element)
        {
      
        }
    }
}
