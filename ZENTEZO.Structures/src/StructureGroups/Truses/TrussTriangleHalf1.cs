/*
 * Provides a concrete half triangle truss on TrussTriangleHalfBase with a five-argument and a
 * parameterless constructor, both running the base default constructor, and an empty
 * CreateTrussPartInner override that stands in for the base version.
 */
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussTriangleHalf1 : TrussTriangleHalfBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangleHalf1(Vector3d node1, Vector3d node2, int bölümsayısı, double yükseklik, Vector3d updirection)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangleHalf1() : base()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {
        }
    }
}
