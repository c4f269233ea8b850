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
    public class ShearWallTopYayılıLoad : StLoad
    {
        /// <summary>
        /// LoadValue1 and LoadValue2 are the intensities at Distance1 and Distance2, so a varying
        /// load takes both pairs.
        /// </summary>
        public float LoadValue1;
        public float LoadValue2;
        public float Distance1;
        public float Distance2;
        public YayılıLoadDirection Direction;

        /// <summary>
        /// Overload that takes a target segment length; the int overload takes a segment count
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateMesh(ShearWall2PH wall, double meshlength, out Vector3d[] pos, out double[] qler, out double[] qassing)
        {

            // Every out array is set to null, so callers must check for null before indexing.
            pos = null;
            qler = null;
            qassing = null;


        }

        /// <summary>
        /// Split-count overload; all out arrays come back null here as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateMesh(ShearWall2PH wall, int splitcount, out Vector3d[] pos, out double[] qler, out double[] qassing)
        {

            pos = null;
            qler = null;
            qassing = null;


        }

        /// <summary>
        /// Runs on the element before meshing; its body does nothing to the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingLoadBeforeMesh(Structures.StructureElements.StructureElement element)
        {
               
        }
    }
}
