using SectionDesigner.Clipper;
using System.Collections.Generic;
using System.Linq;

namespace Metraj
{
    public partial class AlanKesisim
    {
        /// <summary>
        /// The outlines to join, shared by every AlanKesisim: an outline running anticlockwise
        /// adds its area, a hole inside it runs clockwise and takes its area off.
        /// </summary>
        public static List<List<Genel.Vec2>> dlist = new List<List<Genel.Vec2>>();

        List<List<IntPoint>> list1;

        /// <summary>
        /// dlist's outlines as clipping paths, each keeping its turn.
        /// </summary>
        void CreatePolygons()
        {
            list1 = dlist.Select(d => d.Select(ToIntPoint).ToList()).ToList();
        }

        static IntPoint ToIntPoint(Genel.Vec2 v) => new IntPoint(v.X, v.Y);

        static Genel.Vec2 FromIntPoint(IntPoint p) => new Genel.Vec2(p.X, p.Y);
    }
}
