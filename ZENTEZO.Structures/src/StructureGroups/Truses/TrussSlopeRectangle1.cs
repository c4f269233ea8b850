/*
 * Provides a concrete sloped rectangle truss on TrussSlopeRectangleBase with a six-argument and a
 * parameterless constructor, both reaching the base default constructor, and a
 * CreateTrussPartInner override whose empty body takes the place of the base version.
 */
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussSlopeRectangle1 : TrussSlopeRectangleBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussSlopeRectangle1(Vector3d node1, Vector3d node2, int bölümsayısı, double yanyükseklik, double olukmesafesi, Vector3d updirection)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussSlopeRectangle1() : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {

        }
    }
}
