/*
 * Supplies a concrete half triangle truss over TrussTriangleHalfBase; both constructors end in the
 * parameterless base constructor, and its CreateTrussPartInner override is empty and does not call
 * the base.
 */
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussTriangleHalf2 : TrussTriangleHalfBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangleHalf2(Vector3d node1, Vector3d node2, int bölümsayısı, double yükseklik, Vector3d updirection)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangleHalf2() : base()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {
        }
    }
}
