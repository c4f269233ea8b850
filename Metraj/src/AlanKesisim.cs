/*
 * Turns the polygons in the shared static AlanKesisim.dlist into areas and perimeters using the
 * Clipper library's integer geometry. Calistir first builds list1 through CreatePolygons and adds
 * it as the subject. It then runs a difference with non-zero filling and wraps each output path in
 * a SonucAlan. Points go to integers through ToIntPoint and come back through FromIntPoint.
 * DisOfset reads the same dlist again to grow or shrink the outline.
 */
using SectionDesigner.Clipper;
using System.Collections.Generic;
using System.Linq;

namespace Metraj
{
    /// <summary>
    /// Verilen noktaları kullanarak kapalı etriye oluşturur. ve
    /// geometriye oturan filizlerin alanlarını metraj kapsamında hesaplar.
    /// </summary>
    public partial class AlanKesisim
    {
        /// <summary>
        /// Holds one result path's scaled area and closed perimeter; the fields are internal, so
        /// only code in this assembly sets them.
        /// </summary>
        public class SonucAlan
        {
            internal double alan = 0;
            internal double cevre = 0;
            public double Alan()
            {
                return alan;
            }
            public double SonucCevre()
            {
                return cevre;
            }
            /// <summary>
            /// Offsets every path of the shared dlist, not just the path this result came from, so
            /// every result gives the same outline for one offset. The offset goes to Execute
            /// unchanged, in the integer units of the converted points. Only the first output path
            /// is returned, or null when nothing remains.
            /// </summary>
            public List<Genel.Vec2> DisOfset(double offset)
            {
                SectionDesigner.Clipper.ClipperOffset c = new SectionDesigner.Clipper.ClipperOffset();
                List<List<IntPoint>> p1 = new List<List<IntPoint>>();
                foreach (var item in AlanKesisim.dlist)
                {
                    List<IntPoint> list = new List<IntPoint>();
                    foreach (var item2 in item)
                    {
                        list.Add(ToIntPoint(item2));
                    }
                    p1.Add(list);
                }
                c.AddPaths(p1, SectionDesigner.Clipper.JoinType.jtMiter, SectionDesigner.Clipper.EndType.etClosedPolygon);
                List<List<IntPoint>> sonuc = new List<List<IntPoint>>();
                c.Execute(ref sonuc, offset);
                if (sonuc.Count > 0)
                    return sonuc[0].Select(x => FromIntPoint(x)).ToList();
                return null;
            }
        }
        /// <summary>
        /// Hesabı gerçekleyen fonksiyon
        /// </summary>
        /// <returns>Alan hesabı ve çevreler</returns>
        public List<SonucAlan> Calistir()
        {
            // With an empty dlist, no polygons are built and an empty list comes back at once.
            if (AlanKesisim.dlist.Count == 0)
            {
                return new List<SonucAlan>();
            }
            Clipper c = new Clipper();
            // CreatePolygons must fill list1 before it is added as the subject.
            CreatePolygons();
            c.AddPaths(list1, PolyType.ptSubject, true);

            List<List<IntPoint>> list3 = new List<List<IntPoint>>();
            bool succeeded = false;

            succeeded = c.Execute(ClipType.ctDifference, out list3, PolyFillType.pftNonZero, PolyFillType.pftNonZero);

            // A failed Execute also gives an empty list, so callers can't tell it apart from empty
            // input.
            if (!succeeded)
            {
                return new List<SonucAlan>();
            }
            List<SonucAlan> xlist = new List<SonucAlan>();
            foreach (var item in list3)
            {
                // Clipper.Area is positive for an outline and negative for a hole in it, which
                // takes its area off; both add their perimeter.
                double sonuc = Clipper.Area(item);
                SonucAlan sonucAlan = new SonucAlan();
                List<Genel.Vec2> v = new List<Genel.Vec2>();
                foreach (var item2 in item)
                {
                    v.Add(FromIntPoint(item2));
                }
                // Repeating the first point closes the ring so the last edge counts: a square's 4
                // points become 5 and give 4 edges. v[0] needs a path with at least one point.
                v.Add(v[0]);
                sonucAlan.cevre = 0;
                for (int i = 0; i < v.Count-1; i++)
                {
                    sonucAlan.cevre += (v[i] - v[i + 1]).Length;
                }
                // A zero-area path keeps alan at its initial 0 but still reports its perimeter.
                if (sonuc != 0)
                {
                    sonucAlan.alan = (sonuc * 1000 * 1000);
                }
                xlist.Add(sonucAlan);
            }
            return xlist;
        }

    }
}
