using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Genel;

namespace nDrawing
{
    /// <summary>
    /// Plane geometry the entities use for their bounds, rotation and selection.
    /// </summary>
    public static class Geometry
    {
        /// <summary>
        /// The angle brought into [0, 2π).
        /// </summary>
        public static double BoundAng(double From, double To, double Ang)
        {
            double a = Ang % (2 * Math.PI);
            return a < 0 ? a + 2 * Math.PI : a;
        }
        /// <summary>
        /// Sum of two angles, brought into [0, 2π).
        /// </summary>
        public static double TurnAng(double Ang, double Turn) => BoundAng(0, 2 * Math.PI, Ang + Turn);

        /// <summary>
        /// The four corners of the axis-aligned box around the points, counter-clockwise from the
        /// lower left.
        /// </summary>
        public static List<Vec2> BoundRect(IList<Vec2> points)
        {
            double x0 = points.Min(p => p.X), x1 = points.Max(p => p.X), y0 = points.Min(p => p.Y), y1 = points.Max(p => p.Y);
            return new List<Vec2> { new Vec2(x0, y0), new Vec2(x1, y0), new Vec2(x1, y1), new Vec2(x0, y1) };
        }
        /// <summary>
        /// True when every point of Shape lies in the box around Window.
        /// </summary>
        public static bool IsInside(IList<Vec2> Shape, IList<Vec2> Window)
        {
            List<Vec2> w = BoundRect(Window);
            return Shape.All(p => p.X >= w[0].X && p.X <= w[2].X && p.Y >= w[0].Y && p.Y <= w[2].Y);
        }
        /// <summary>
        /// True when P lies inside the polygon (or on its edge).
        /// </summary>
        public static bool IsOn(IList<Vec2> Polygon, Vec2 P)
        {
            bool inside = false;
            for (int i = 0, j = Polygon.Count - 1; i < Polygon.Count; j = i++)
            {
                Vec2 a = Polygon[i], b = Polygon[j];
                if (Vec2.CrsPro(b - a, P - a) == 0 && Vec2.DotPr(P - a, P - b) <= 0) return true;
                if ((a.Y > P.Y) != (b.Y > P.Y) && P.X < (b.X - a.X) * (P.Y - a.Y) / (b.Y - a.Y) + a.X) inside = !inside;
            }
            return inside;
        }
        /// <summary>
        /// P turned about Center by AngInRad.
        /// </summary>
        public static Vec2 LineRotateByPoint(Vec2 Center, Vec2 P, double AngInRad)
        {
            double c = Math.Cos(AngInRad), s = Math.Sin(AngInRad);
            Vec2 d = P - Center;
            return Center + new Vec2(d.X * c - d.Y * s, d.X * s + d.Y * c);
        }
        /// <summary>
        /// The point at distance R from Origin in direction AngInRad.
        /// </summary>
        public static Vec2 Polar(Vec2 Origin, double R, double AngInRad) => Origin + new Vec2(R * Math.Cos(AngInRad), R * Math.Sin(AngInRad));
        /// <summary>
        /// The unit direction a quarter turn counter-clockwise from the angle.
        /// </summary>
        public static Vec2 RotatePi_2(double AngInRad) => Polar(new Vec2(0, 0), 1, AngInRad + Math.PI / 2);
        public static Vec2 RotatePi_2(Vec2 Dir) => new Vec2(-Dir.Y, Dir.X);
        /// <summary>
        /// The point P1 + (P2 - P1) * Ratio; a negative Divide gives the ratio as it is, else
        /// Ratio / Divide.
        /// </summary>
        public static Vec2 MOrani(Vec2 P1, Vec2 P2, double Ratio, double Divide)
        {
            double r = Divide < 0 ? Ratio : Ratio / Divide;
            return P1 + (P2 - P1) * r;
        }
        public static double DistanceBetween(Vec2 P1, Vec2 P2) => (P2 - P1).Length;
        /// <summary>
        /// The unit direction from P1 to P2 and their distance.
        /// </summary>
        public static Vec2 VectorSelf(Vec2 P1, Vec2 P2, PointF[] Extra, out double Dist)
        {
            Vec2 d = P2 - P1;
            Dist = d.Length;
            return Dist == 0 ? d : d / Dist;
        }
        /// <summary>
        /// Scales the entity's points about (Xo, Yo).
        /// </summary>
        public static void Scale(Entity e, double Xo, double Yo, double Factor)
        {
            Vec2 o = new Vec2(Xo, Yo);
            for (int i = 0; i < e.Pnts.Count; i++) e.Pnts[i] = o + (e.Pnts[i] - o) * Factor;
        }
    }

    /// <summary>
    /// The drawing's axes: Right is +X, Down is -Y.
    /// </summary>
    public static class DSystem
    {
        public static readonly Vec2 Right = new Vec2(1, 0);
        public static readonly Vec2 Down = new Vec2(0, -1);
        public static Vec2 Move(Vec2 P, Vec2 Delta) => P + Delta;
    }

    public static class Party
    {
        public static double Sgn(double v) => Math.Sign(v);
    }

    /// <summary>
    /// How a text is placed about its point.
    /// </summary>
    public enum Justification
    {
        hor_left, hor_center, hor_right, hor_max,
        ver_top, ver_center, ver_bottom,
    }

    /// <summary>
    /// State shared by the intersection searches of the dimension texts.
    /// </summary>
    public static class NDrwng_Farys
    {
        /// <summary>
        /// The most intersections found in the last search; reset before a new one.
        /// </summary>
        public static int MaxIntsect;
    }

    public static class NDrwng_Generic
    {
        /// <summary>
        /// The drawing colour indices: 0 is the default colour, 1 to 255 the palette.
        /// </summary>
        public enum drwColorINDEX
        {
            DefaultColor = 0,
            Index255 = 255,
            Index256RGB = 256,
        }
        /// <summary>
        /// The colour of palette index No (1 red, 2 yellow, 3 green, 4 cyan, 5 blue, 6 magenta,
        /// 7 white, 8 dark grey, 9 light grey; the others in shades of grey).
        /// </summary>
        public static Color ToColor(this int No, drwColorINDEX Palette)
        {
            switch (No)
            {
                case 1: return Color.Red;
                case 2: return Color.Yellow;
                case 3: return Color.Lime;
                case 4: return Color.Cyan;
                case 5: return Color.Blue;
                case 6: return Color.Magenta;
                case 7: return Color.White;
                case 8: return Color.FromArgb(128, 128, 128);
                case 9: return Color.FromArgb(192, 192, 192);
                default: int g = No & 0xFF; return Color.FromArgb(g, g, g);
            }
        }
        public static Color ToColor(this drwColorINDEX Index) => Index == drwColorINDEX.DefaultColor ? Color.Black : ((int)Index).ToColor(drwColorINDEX.Index256RGB);
        public static byte[] ColorBytes(this Color c) => new byte[] { c.R, c.G, c.B, c.A };
    }

    public static class MathM
    {
        public const double Deg2Radyan = Math.PI / 180;
    }

    public static class DunyaRadyan
    {
        /// <summary>
        /// The smallest angle (in degrees) two directions must differ by to count as different.
        /// </summary>
        public const double MinCalcAcisi = 0.01;
    }

    public static partial class LineMath
    {
        /// <summary>
        /// True when the points are closer than Tol.
        /// </summary>
        public static bool IciceGirmik(Vec2 A, Vec2 B, double Tol) => (A - B).Length < Tol;
        /// <summary>
        /// Where the lines through the origin along A and B meet; null when they are parallel.
        /// </summary>
        public static Vec2? KesisirlerMi(Vec2 A, Vec2 B) => KesisirlerMi(new[] { new Vec2(0, 0), A }, new[] { new Vec2(0, 0), B });
        /// <summary>
        /// Where the (endless) lines K and L meet; null when they are parallel.
        /// </summary>
        public static Vec2? KesisirlerMi(Vec2[] K, Vec2[] L)
        {
            Vec2 d1 = K[1] - K[0], d2 = L[1] - L[0];
            double c = Vec2.CrsPro(d1, d2);
            if (Math.Abs(c) < 1e-12) return null;
            double t = Vec2.CrsPro(L[0] - K[0], d2) / c;
            return K[0] + d1 * t;
        }
    }

    public static class BM_Math
    {
        /// <summary>
        /// The 16 values of a 4x4 matrix, m0 to m15 in the matrix's own order.
        /// </summary>
        public class Matrix4x4_Delegator
        {
            public double m0, m1, m2, m3, m4, m5, m6, m7, m8, m9, m10, m11, m12, m13, m14, m15;
            public Matrix4x4_Delegator(OpenTK.Matrix4 m)
            {
                double[] v = { m.M11, m.M12, m.M13, m.M14, m.M21, m.M22, m.M23, m.M24, m.M31, m.M32, m.M33, m.M34, m.M41, m.M42, m.M43, m.M44 };
                m0 = v[0]; m1 = v[1]; m2 = v[2]; m3 = v[3]; m4 = v[4]; m5 = v[5]; m6 = v[6]; m7 = v[7];
                m8 = v[8]; m9 = v[9]; m10 = v[10]; m11 = v[11]; m12 = v[12]; m13 = v[13]; m14 = v[14]; m15 = v[15];
            }
        }
    }
}
