/*
 * Adds a concrete triangle truss on TrussTriangleBase; the full constructor hands node1, node2,
 * bölümsayısı, ortayükseklik and olukmesafesi to the base constructor, the parameterless one runs
 * base(), and the empty CreateTrussPartInner override replaces the base version.
 */
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussTriangle3 : TrussTriangleBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangle3(Vector3d node1, Vector3d node2, int bölümsayısı, double ortayükseklik, double sehimyüksekligi, double olukmesafesi, Vector3d updirection)
            : base(node1, node2, bölümsayısı, ortayükseklik, olukmesafesi)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTriangle3() : base()
        {
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {

        }
    }
}
