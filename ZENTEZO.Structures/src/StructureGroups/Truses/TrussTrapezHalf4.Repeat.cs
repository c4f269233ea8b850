/*
 * Defines TrussTrapezHalf4 as a concrete TrussTrapezHalfBase with an eight-argument and a
 * parameterless constructor, each reaching the base default constructor, and a
 * CreateTrussPartInner override with an empty body that does not call the base.
 */
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussTrapezHalf4 : TrussTrapezHalfBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapezHalf4(Vector3d node1, Vector3d node2, int bölümsayısı, double yanyükseklik, double ortayükseklik, double sehimyüksekligi, double olukmesafesi, Vector3d updirection)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapezHalf4() : base()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {
        }
    }
}
