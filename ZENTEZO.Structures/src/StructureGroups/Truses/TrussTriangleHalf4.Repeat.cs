/*
 * Defines TrussTriangleHalf4 as a concrete TrussTriangleHalfBase with a five-argument and a
 * parameterless constructor, each reaching the base default constructor, and an empty
 * CreateTrussPartInner override that skips the base version.
 */
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussTriangleHalf4 : TrussTriangleHalfBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangleHalf4(Vector3d node1, Vector3d node2, int bölümsayısı, double yükseklik, Vector3d updirection)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangleHalf4() : base()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {
        }
    }
}
