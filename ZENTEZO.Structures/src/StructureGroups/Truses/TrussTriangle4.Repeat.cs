/*
 * Defines TrussTriangle4 as a concrete TrussTriangleBase with a seven-argument and a parameterless
 * constructor, each reaching the base default constructor, and a CreateTrussPartInner override
 * whose empty body does not call the base.
 */
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussTriangle4 : TrussTriangleBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangle4(Vector3d node1, Vector3d node2, int bölümsayısı, double ortayükseklik, double sehimyüksekligi, double olukmesafesi, Vector3d updirection)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangle4() : base()
        {
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {

        }
    }
}
