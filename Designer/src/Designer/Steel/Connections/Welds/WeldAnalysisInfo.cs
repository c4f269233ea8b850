using Designer.Steel;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Graphics;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace Designer.Steel.Connections.Welds
{
    /// <summary>
    /// Weld group properties (area A, second moments Ix, Iy, Iz) and the mesh parts used to turn
    /// joint forces into weld stresses.
    /// </summary>
    public class WeldAnalysisInfo
    {
        public double Fu_min;

        /// <summary>
        /// Whether the member pulls (Pozitive) or pushes (Negative) on the welds under the
        /// combination being designed.
        /// </summary>
        public AxialDir AxialDir;

        /// <summary>
        /// Bas ve ucundan kırpmada kullanılan modeller
        /// </summary>
        internal weldmeshpart[] MeshParts;

        /// <summary>
        /// tek tarafın kaynak etki yüksekliğini ifade eder.
        /// </summary>
        public double a_single;


        /// <summary>
        /// Toplam kaynak alanı
        /// </summary>
        public double A;
        /// <summary>
        /// Kaynağın ortası Ix
        /// </summary>
        public double Ix;
        /// <summary>
        /// Ix ile dikey
        /// </summary>
        public double Iy;
        /// <summary>
        /// Kaynak alanına dik alan momenti
        /// </summary>
        public double Iz;




        /// <summary>
        /// Centre of the group (from the origin, in the plane's axes) and the piece that governs
        /// the last CalculateForce.
        /// </summary>
        public Vector2d Center;

        /// <summary>
        /// The code whose control stress CalculateForce gives.
        /// </summary>
        public weldstressmethod Method;

        /// <summary>
        /// Welds on a plate: the group lies in the plate's plane (its normal) from the plate's
        /// position, and the weakest steel joined is the plate's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldAnalysisInfo(WeldPart[] weldpart, PartPlate partplate)
        {
            var normal = partplate.NormalDirection.Length < 1e-12 ? GroupNormal(weldpart) : partplate.NormalDirection.Normalized;
            Axes(weldpart, normal, out var v1, out var v2);
            Fu_min = partplate.PlateMaterial?.fu ?? 0;
            create(weldpart, partplate.Position, v1, v2, normal);
        }

        /// <summary>
        /// Welds alone: the group lies in the plane of its own lines, from the first point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldAnalysisInfo(WeldPart[] weldpart)
        {
            var normal = GroupNormal(weldpart);
            Axes(weldpart, normal, out var v1, out var v2);
            create(weldpart, Points(weldpart).FirstOrDefault(), v1, v2, normal);
        }

        /// <summary>
        /// Takes an explicit origin, in-plane axes v1 and v2, and the normal of the weld plane.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldAnalysisInfo(WeldPart[] weldpart, Vector3d origin, Vector3d v1, Vector3d v2, Vector3d normal)
        {
            create(weldpart, origin, v1, v2, normal);
        }

        static IEnumerable<Vector3d> Points(WeldPart[] weldpart) => weldpart.SelectMany(w => w?.WeldSurface?.Points ?? []);

        /// <summary>
        /// The surface's own normal, else the normal of the first two lines that are not parallel.
        /// </summary>
        static Vector3d GroupNormal(WeldPart[] weldpart)
        {
            var given = weldpart.Select(w => w?.WeldSurface?.Normal ?? default).FirstOrDefault(n => n.Length > 1e-12);
            if (given.Length > 1e-12) return given.Normalized;
            var p = Points(weldpart).ToArray();
            for (int i = 1; i + 1 < p.Length; i++)
            {
                var n = (p[i] - p[0]).Cross(p[i + 1] - p[0]);
                if (n.Length > 1e-9) return n.Normalized;
            }
            return Vector3d.ZAxis;
        }

        /// <summary>
        /// v1 along the first weld line (put into the plane), v2 = normal × v1.
        /// </summary>
        static void Axes(WeldPart[] weldpart, Vector3d normal, out Vector3d v1, out Vector3d v2)
        {
            var p = Points(weldpart).Take(2).ToArray();
            v1 = p.Length == 2 ? p[1] - p[0] : Vector3d.XAxis;
            v1 = v1 - normal * v1.Dot(normal);
            if (v1.Length < 1e-9) v1 = normal.Cross(Vector3d.ZAxis).Length > 1e-9 ? normal.Cross(Vector3d.ZAxis) : Vector3d.XAxis;
            v1 = v1.Normalized;
            v2 = normal.Cross(v1);
        }

        /// <summary>
        /// The group's plane in the model: the origin its pieces are measured from, its axes 1, 2
        /// and the normal (axis 3).
        /// </summary>
        public Vector3d Origin, Axis1, Axis2, Axis3;

        /// <summary>
        /// Centre of the group in the model.
        /// </summary>
        public Vector3d Centre => Origin + Axis1 * Center.X + Axis2 * Center.Y;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void create(WeldPart[] weldpart, Vector3d origin, Vector3d v1, Vector3d v2, Vector3d normal)
        {
            Origin = origin;
            Axis1 = v1;
            Axis2 = v2;
            Axis3 = normal;
            var parts = new List<weldmeshpart>();
            foreach (var part in weldpart)
                weldmeshpart.CreateParts(parts, part, origin, v1, v2);
            MeshParts = parts.ToArray();
            findinfos();
        }

        /// <summary>
        /// Puts the pieces about the centre of the group and works out its properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void findinfos()
        {
            var area = MeshParts.Sum(m => (double)m.Area);
            Center = area > 0 ? new Vector2d(MeshParts.Sum(m => m.Area * m.Center.X) / area, MeshParts.Sum(m => m.Area * m.Center.Y) / area) : default;
            foreach (var m in MeshParts)
            {
                m.Center = m.Center - Center;
                m.rx = (float)System.Math.Abs(m.Center.Y);
                m.ry = (float)System.Math.Abs(m.Center.X);
                m.rxy = (float)m.Center.Length;
            }
            a_single = MeshParts.Length == 0 ? 0 : MeshParts.Max(m => m.a);
            calculate_gepometric_properties();
        }

        /// <summary>
        /// The throat area A = Σ a L, its second moments about the centre's axes (each line with
        /// its own a L³/12 along its direction) and the polar moment Iz = Ix + Iy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculate_gepometric_properties()
        {
            A = MeshParts.Sum(m => (double)m.Area);
            Ix = MeshParts.Sum(m => m.Area * (m.Center.Y * m.Center.Y + m.length * m.length * m.Direction.Y * m.Direction.Y / 12));
            Iy = MeshParts.Sum(m => m.Area * (m.Center.X * m.Center.X + m.length * m.length * m.Direction.X * m.Direction.X / 12));
            Iz = Ix + Iy;
        }

        /// <summary>
        /// Stresses (N/mm²) on the throat of the most stressed piece, by the elastic method:
        /// forces at the centre of the group along its axes (1, 2 in its plane, 3 normal to it),
        /// { F1, F2, F3 (N), M1, M2, M3 (N·m, as the analysis gives them) }. The in-plane stress
        /// F/A and the torsion M3 r / Iz split into the part along the weld (τ∥) and across it;
        /// with the normal stress F3/A + M1 y / Ix - M2 x / Iy across it, on the fillet's 45°
        /// throat they give σ⊥ = (|n| + |t|)/√2 and τ⊥ = ||n| - |t||/√2. The control stress is
        /// √(σ⊥² + 3(τ⊥² + τ∥²)) (EN 1993-1-8 4.5.3.2) or the resultant (AISC 360 J2.4).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateForce(double[] forces, weldstressmethod method, out double sigma, out double kesme_par, out double kesme_dik, out double controlstress, out weldmeshpart meshpart)
        {
            sigma = 0;
            kesme_par = 0;
            kesme_dik = 0;
            controlstress = 0;
            meshpart = null;
            if (A <= 0) return;
            double m1 = forces[3] * 1000, m2 = forces[4] * 1000, m3 = forces[5] * 1000;
            foreach (var m in MeshParts)
            {
                double x = m.Center.X, y = m.Center.Y;
                double s1 = forces[0] / A - (Iz > 0 ? m3 * y / Iz : 0), s2 = forces[1] / A + (Iz > 0 ? m3 * x / Iz : 0);
                double n = forces[2] / A + (Ix > 0 ? m1 * y / Ix : 0) - (Iy > 0 ? m2 * x / Iy : 0);
                double par = s1 * m.Direction.X + s2 * m.Direction.Y, t = -s1 * m.Direction.Y + s2 * m.Direction.X;
                double sd = (System.Math.Abs(n) + System.Math.Abs(t)) / System.Math.Sqrt(2), td = System.Math.Abs(System.Math.Abs(n) - System.Math.Abs(t)) / System.Math.Sqrt(2);
                double control = (method == weldstressmethod.Ec3 ? System.Math.Sqrt(sd * sd + 3 * (td * td + par * par)) : System.Math.Sqrt(s1 * s1 + s2 * s2 + n * n)) / m.Scaler;
                if (meshpart == null || control > controlstress)
                {
                    controlstress = control;
                    sigma = sd;
                    kesme_par = par;
                    kesme_dik = td;
                    meshpart = m;
                }
            }
        }
    }
}
