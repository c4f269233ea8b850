/*
 * Adds a concrete half trapezium truss on TrussTrapezHalfBase whose two constructors run the
 * parameterless base constructor and whose empty CreateTrussPartInner override takes the place of
 * the base version for this type.
 */
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussTrapezHalf3 : TrussTrapezHalfBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapezHalf3(Vector3d node1, Vector3d node2, int bölümsayısı, double yanyükseklik, double ortayükseklik, double sehimyüksekligi, double olukmesafesi, Vector3d updirection)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapezHalf3() : base()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {
        }
    }
}
