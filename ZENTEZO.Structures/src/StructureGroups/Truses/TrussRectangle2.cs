/*
 * Provides a concrete rectangle truss built on TrussRectangleBase: the six-argument constructor
 * hands node1, node2, bölümsayısı, yanyükseklik, olukmesafesi and updirection unchanged to the
 * base, the empty constructor calls the base default, and CreateTrussPartInner is overridden with
 * an empty body.
 */
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussRectangle2 : TrussRectangleBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussRectangle2(Vector3d node1, Vector3d node2, int bölümsayısı, double yanyükseklik, double olukmesafesi, Vector3d updirection)
            : base(node1, node2, bölümsayısı, yanyükseklik, olukmesafesi, updirection)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussRectangle2() : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {

        }
    }
}
