using Designer.Steel;
using System.Collections.Generic;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace Designer.Steel.Connections.Welds
{
    /// <summary>
    /// One short straight piece of a weld, with its throat a, length, area and distances from the
    /// centre of the group.
    /// </summary>
    public class weldmeshpart
    {
        /// <summary>
        /// Static and writable, so one change affects every later call that uses it.
        /// </summary>
        static double meshlength = 0.002;

        public float Scaler;

        public float length;

        /// <summary>
        /// Kaynak
        /// </summary>
        public float a;
        /// <summary>
        /// Merkezden ortalama uzaklık. Bu değer radyyal Moment alanının yaxlaşık olarak a ile çarpılmsına ve alana bölünmesine eşittir.
        /// </summary>
        public float rxy;
        /// <summary>
        /// X eksenine göre dik olan uzaklık
        /// </summary>
        public float rx;
        /// <summary>
        /// Y eksenine göre dik olan uzaklık
        /// </summary>
        public float ry;

        public float Area;



        /// <summary>
        /// Piece's middle and unit direction in the group's plane (mm, from the origin).
        /// </summary>
        public Vector2d Center;

        public Vector2d Direction;

        /// <summary>
        /// Cuts the weld line of the part (its surface's points, taken in order and put in the
        /// plane of v1, v2 from origin) into straight pieces of at most meshlength (m; the
        /// connection's parts are in mm), each with its throat and the long-joint reduction of its
        /// line. A part welded on both sides (a2 > 0) gives a line on each face of the welded plate
        /// (half its thickness either side), with a1 and a2; else one line with a1 (the plate's
        /// thickness when no throat is given).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateParts(List<weldmeshpart> meshpartslist, WeldPart part, Vector3d origin, Vector3d v1, Vector3d v2)
        {
            var points = part?.WeldSurface?.Points;
            if (points == null) return;
            float a = part.a1 > 0 ? part.a1 : part.WeldSurface.Thickness;
            var sides = part.a2 > 0 ? new[] { (a, part.WeldSurface.Thickness / 2.0), (part.a2, -part.WeldSurface.Thickness / 2.0) } : new[] { (a, 0.0) };
            for (int i = 0; i + 1 < points.Length; i++)
            {
                var p1 = new Vector2d((points[i] - origin).Dot(v1), (points[i] - origin).Dot(v2));
                var p2 = new Vector2d((points[i + 1] - origin).Dot(v1), (points[i + 1] - origin).Dot(v2));
                var length = (p2 - p1).Length;
                var across = length > 0 ? new Vector2d(-(p2 - p1).Y / length, (p2 - p1).X / length) : new Vector2d(0, 0);
                int n = System.Math.Max(1, (int)System.Math.Ceiling(length / (meshlength * 1000)));
                foreach (var (throat, offset) in sides)
                {
                    kaynakboyu_sınırla(points[i], points[i + 1], throat, out var scaler);
                    var q1 = p1 + across * offset;
                    var q2 = p2 + across * offset;
                    for (int k = 0; k < n; k++)
                        meshpartslist.Add(new weldmeshpart(q1 + (q2 - q1) * ((double)k / n), q1 + (q2 - q1) * ((double)(k + 1) / n), throat, scaler));
                }
            }
        }

        /// <summary>
        /// Long welded joints, EN 1993-1-8 4.11: over 150 a the weld's resistance is reduced by
        /// βLw = 1.2 - 0.2 Lj / (150 a), at most 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void kaynakboyu_sınırla(Vector3d p1, Vector3d p2, float a, out float lenghscaler)
        {
            lenghscaler = 1;
            var l = (p2 - p1).Length;
            if (a > 0 && l > 150 * a)
                lenghscaler = (float)System.Math.Min(1, 1.2 - 0.2 * l / (150 * a));
        }

        /// <summary>
        /// A straight piece from p1 to p2 with the throat a: its length, its throat area a L (the
        /// long-joint scaler reduces its resistance), and its middle's distances from the axes (rx from X, ry from Y) and from
        /// the origin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public weldmeshpart(Vector2d p1, Vector2d p2, float a, float scaler = 1)
        {
            this.a = a;
            Scaler = scaler;
            length = (float)(p2 - p1).Length;
            Area = a * length;
            Center = (p1 + p2) * 0.5;
            Direction = length > 0 ? (p2 - p1) * (1 / (double)length) : new Vector2d(1, 0);
            rx = (float)System.Math.Abs(Center.Y);
            ry = (float)System.Math.Abs(Center.X);
            rxy = (float)Center.Length;
        }

    }
}
