/*
 * A load along a 3D curve, with intensities q1 and q2 and a distributed-load direction. Both
 * CreateMesh overloads set all three out arrays (points, intensities and assigned forces) to null
 * for any mesh length or split count. AssingLoadBeforeMesh changes nothing. A caller therefore
 * gets no points or forces and must test the arrays for null.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.FeStructures;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Loads.SurfaceLoad
{
    public class SurfaceLineLoad : StLoad
    {
        public Curves3dBase Curve;
        public double q1;
        public double q2;
        public YayılıLoadDirection Direction;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateMesh(double meshlength, out Vector3d[] pos, out double[] qler, out double[] qassing)
        {

            pos = null;
            qler = null;
            qassing = null;


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateMesh(int splitcount, out Vector3d[] pos, out double[] qler, out double[] qassing)
        {

            pos = null;
            qler = null;
            qassing = null;


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingLoadBeforeMesh(Structures.StructureElements.StructureElement element)
        {

        }

    }
}
