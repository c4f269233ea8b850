/*
 * Supplies a concrete rectangle truss on TrussRectangleBase: the full constructor forwards all six
 * arguments in order to the base, the parameterless one calls base(), and the CreateTrussPartInner
 * override does nothing and does not call the base version.
 */
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussRectangle4 : TrussRectangleBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussRectangle4(Vector3d node1, Vector3d node2, int bölümsayısı, double yanyükseklik, double olukmesafesi, Vector3d updirection)
            : base(node1, node2, bölümsayısı, yanyükseklik, olukmesafesi, updirection)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussRectangle4() : base()
        {
        }    
   
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {
        }
    }
}
