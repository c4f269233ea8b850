/*
 * Defines TrussSlopeRectangle4 as a concrete subclass of TrussSlopeRectangleBase with a
 * six-argument and a parameterless constructor, each running the base default constructor, and an
 * empty CreateTrussPartInner override that skips the base version.
 */
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussSlopeRectangle4 : TrussSlopeRectangleBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussSlopeRectangle4(Vector3d node1, Vector3d node2, int bölümsayısı, double yanyükseklik, double olukmesafesi, Vector3d updirection)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussSlopeRectangle4() : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {

        }
    }
}
