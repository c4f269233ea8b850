/*
 * Holds data for a pair of curves, Curve1 and Curve2: a relstart and relend value for each (the
 * _el1 fields for the first, _el2 for the second), a Length, a testtolerance and an IsMainEdge
 * flag. calculate takes the two curves with two end points for each by ref, and CreateMeshNodes
 * takes a mesh length for each curve.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.ElementConnectors.SurfaceConnectors
{
    public partial class LineLineData
    {
        public double relstart_el1;
        public double relend_el1;
        public double relstart_el2;
        public double relend_el2;

        public double Length;

        public Curves3dBase Curve1;
        public Curves3dBase Curve2;

        public bool IsMainEdge;

        public double testtolerance;



        #region Non Calculating Phase

        public void calculate(ref Vector3d ob1_p1, ref Vector3d ob1_p2, ref Vector3d ob2_p1, ref Vector3d ob2_p2, Curves3dBase c1, Curves3dBase c2)
        {

        }


        void detectmainedge()
        {
        }


        /// <summary>
        /// AggressiveInlining asks the JIT to inline this small check at each call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        bool ispik(double value)
        {
            return true;
        }

        #endregion



        #region Mesh Create Phase


        public void CreateMeshNodes( float meshlength1, float meshlength2, bool createmesh)
        {
        }

        #endregion
    }
}
