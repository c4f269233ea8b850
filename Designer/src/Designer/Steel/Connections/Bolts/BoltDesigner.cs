using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes;

namespace Designer.Steel.Connections.Bolts
{
    /// <summary>
    /// Cıvata hesaplarını yapar.
    /// </summary>
    public class BoltDesigner : DesignResultContainer, ZENTEZO.Structures.Connections.IConnectorCalculator
    {
        /// <summary>
        /// Cıvata tasarımı yapan nesneyi oluşturur.
        /// </summary>
        [MethodImpl(NoInlining)]
        internal BoltDesigner()
        {
        }
        /// <summary>
        /// Cıvata tasarımı yapan nesneyi oluşturur.
        /// </summary>
        /// <param name="bolt">Tasarımda kullanılacak Cıvata</param>
		[MethodImpl(NoInlining)]
        public BoltDesigner(BoltConnector bolt)
        {
            // Stores the bolt given. The internal constructor leaves it unset.
            Bolt = bolt;
        }
        /// <summary>
        /// Tasarımı yapılan cıvata
        /// </summary>
        public BoltConnector Bolt { get; }
        /// <summary>
        /// Her kombinasyonun sonucu, hesap sırasıyla
        /// </summary>
        public List<BoltResult> Results { get; private set; }
        /// <summary>
        /// Yük kombinasyonu
        /// </summary>
        public LoadCombination Kombination { get; set; }
        /// <summary>
        /// En elverişsiz sonuç hesaplanır.
        /// </summary>
        [MethodImpl(NoInlining)]
        public void Calculate(LoadCombination combination, double[] forces)
        {
            var analiz = new BoltAnalysisInfo(Bolt);
            // Tension maps to Pozitive; any other MemberEffect maps to Negative.
            analiz.AxialDir = combination.MemberEffect == MemberEffect.Tension ? AxialDir.Pozitive : AxialDir.Negative;
            BoltResult result = default;
            // Shear and tension (with their interaction) are checked per combination. The outcome
            // arrives only through the ref result.
            CalculateShear(analiz, forces, ref result);
            // The list is created on the first call, and every combination appends one result.
            if (Results == null) Results = new List<BoltResult>();
            Results.Add(result);
            SafeFactor = Results.Max(r => r.Safe);
        }
        /// <summary>
        /// The group's centre and axes in the model (1, 2 in its plane, 3 along the bolts), as
        /// Calculate takes the forces; false when its bolts are not laid out.
        /// </summary>
        [MethodImpl(NoInlining)]
        public bool GetAxes(out Vector3d centre, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3)
        {
            var info = new BoltAnalysisInfo(Bolt);
            centre = info.Centre;
            axis1 = info.Axis1;
            axis2 = info.Axis2;
            axis3 = info.Axis3;
            return info.InSpace;
        }
        /// <summary>
        /// Kesmeyi hesaplar
        /// </summary>
        [MethodImpl(NoInlining)]
        public static void CalculateShear(BoltAnalysisInfo info, double[] forces, ref BoltResult result)
        {
            // EN 1993-1-8:2005 and any code not listed go to Eurocode 3. AISC 360-16 LRFD and ASD
            // both go to the AISC method, so they share one routine.
            switch (info.Bolt.Structure?.DesignCodeGroup?.SteelCode?.DesignType)
            {
                // C# matches cases regardless of order, so default listed first still only catches
                // codes not named below.
                default: CalculateShear_ec3(info, forces, ref result); break;
                case CodeDesignerType.EuroCode3: CalculateShear_ec3(info, forces, ref result); break;
                case CodeDesignerType.LrfdAisc: CalculateShear_aisc(info, forces, ref result); break;
                case CodeDesignerType.ASD: CalculateShear_aisc(info, forces, ref result); break;
            }
        }
        /// <summary>
        /// Eurocode 3 standardına göre Kesme dayanımı hesaplanır.
        /// </summary>
        [MethodImpl(NoInlining)]
        public static void CalculateShear_ec3(BoltAnalysisInfo info, double[] forces, ref BoltResult result)
        {
            // EN 1993-1-8 Table 3.4, γM2 = 1.25, fub in N/mm² (fub is kept in kN/m²): through the
            // thread the stress area As and αv = 0.6, 0.5 for grade 10.9; through the shank the
            // gross area and αv = 0.6. Fv,Rd per shear plane; Ft,Rd = 0.9 fub As / γM2.
            result = new BoltResult(info);
            const double gammaM2 = 1.25;
            double fub = info.fub / 1000;
            double av = info.DişKaymaDüzlemiİçinde && fub > 900 ? 0.5 : 0.6;
            result.Rnv = (float)(av * fub * (info.DişKaymaDüzlemiİçinde ? info.A_dişdibi : info.Ab) * info.nsp / gammaM2);
            result.Rnt = (float)(0.9 * fub * info.A_dişdibi / gammaM2);
            SetShear(info, forces, ref result, true);
        }

        /// <summary>
        /// The most stressed bolt's shear against the design shear resistance Rnv and the most
        /// pulled bolt's tension against Rnt, with their interaction: EN 1993-1-8 Table 3.4
        /// Fv / Fv,Rd + Ft / (1.4 Ft,Rd) ≤ 1; AISC 360-16 J3.7 the tension strength reduced by the
        /// shear to F'nt = 1.3 Fnt - Fnt frv / (φ Fnv) ≤ Fnt.
        /// </summary>
        private static void SetShear(BoltAnalysisInfo info, double[] forces, ref BoltResult result, bool ec3, double factor = 1)
        {
            info.CalculateForce(forces, out var shear);
            info.CalculateTension(forces, out var tension);
            result.Shear = (float)shear;
            result.Tension = (float)tension;
            result.Safe_v = result.Rnv > 0 ? (float)(shear / result.Rnv) : 0;
            result.Safe_t = result.Rnt > 0 ? (float)(tension / result.Rnt) : 0;
            double reduced = System.Math.Min(1, 1.3 - result.Safe_v);
            double combined = ec3 ? result.Safe_v + result.Safe_t / 1.4 : result.Safe_t == 0 ? 0 : reduced > 0 ? result.Safe_t / reduced : double.PositiveInfinity;
            result.Safe = (float)System.Math.Max(System.Math.Max(result.Safe_v, result.Safe_t), combined);
            SetBearing(info, forces, ref result, ec3, factor);
            SetBlockShear(info, forces, ref result, ec3, factor);
        }

        /// <summary>
        /// Bearing of each bolt on the plates it passes through, under its own shear: EN 1993-1-8
        /// Table 3.4 Fb,Rd = k1 αb fu d t / γM2 (αb = min(αd, fub / fu, 1), αd = e1 / 3d0 for an
        /// end bolt, p1 / 3d0 - 1/4 for an inner one; k1 = min(2.8 e2 / d0 - 1.7, 1.4 p2 / d0 -
        /// 1.7, 2.5) at an edge, min(1.4 p2 / d0 - 1.7, 2.5) inside); AISC 360-16 J3.10 Rn =
        /// 1.2 lc t Fu ≤ 2.4 d t Fu (lc the clear distance to the edge or the next hole). The bolt
        /// bears on one plate one way and on the other the other way, so each plate is taken both
        /// ways. The most loaded bolt's resistances are kept (bearing, and tear-out by AISC).
        /// </summary>
        private static void SetBearing(BoltAnalysisInfo info, double[] forces, ref BoltResult result, bool ec3, double factor)
        {
            double d = info.d, d0 = info.d0, fub = info.fub / 1000, worst = 0;
            for (int i = 0; i < info.rx.Length; i++)
            {
                var v = info.BoltShear(forces, i);
                if (v.Length < 1e-9)
                    continue;
                var u = v * (1 / v.Length);
                double bearing = double.PositiveInfinity, tearout = double.PositiveInfinity;
                foreach (var ply in info.Plies)
                    foreach (var dir in new[] { u, u * -1 })
                    {
                        info.Distances(ply, i, dir, out var e, out var p, out var e2, out var p2, out var inner);
                        bool end = !(p < e);
                        if (ec3)
                        {
                            double ad = end ? e / (3 * d0) : p / (3 * d0) - 0.25;
                            double k1 = System.Math.Min(2.5, 1.4 * p2 / d0 - 1.7);
                            if (!inner)
                                k1 = System.Math.Min(k1, 2.8 * e2 / d0 - 1.7);
                            bearing = System.Math.Min(bearing, k1 * System.Math.Min(System.Math.Min(ad, fub / ply.fu), 1) * ply.fu * d * ply.t / 1.25);
                        }
                        else
                        {
                            bearing = System.Math.Min(bearing, factor * 2.4 * d * ply.t * ply.fu);
                            tearout = System.Math.Min(tearout, factor * 1.2 * (end ? e - d0 / 2 : p - d0) * ply.t * ply.fu);
                        }
                    }
                double ratio = v.Length / System.Math.Min(bearing, tearout);
                if (double.IsInfinity(bearing) || ratio <= worst)
                    continue;
                worst = ratio;
                result.Rnv_ezilme = (float)bearing;
                result.Rnv_kırılma = (float)(ec3 ? bearing : tearout);
            }
            result.Safe = (float)System.Math.Max(result.Safe, worst);
        }

        /// <summary>
        /// The group's shear in its plane against the block of least resistance it may tear out
        /// of each plate (or member's flange or web) it passes through, pushed either way (BlockShearFinder); the governing
        /// block's resistance is kept.
        /// </summary>
        private static void SetBlockShear(BoltAnalysisInfo info, double[] forces, ref BoltResult result, bool ec3, double factor)
        {
            var shear = new Vector2d(forces[0], forces[1]);
            if (shear.Length < 1e-9 || info.Bolt is not BoltLinear linear)
                return;
            double worst = 0;
            foreach (var ply in info.Plies)
                foreach (var side in new[] { 1.0, -1.0 })
                {
                    var dir = (info.Axis1 * shear.X + info.Axis2 * shear.Y) * (side / shear.Length);
                    var block = Cuts.BlockShearFinder.FindMinBlockShearInfo(linear, ply.Part, dir);
                    double rn = block.Resistance(ec3, factor);
                    if (rn <= 0 || shear.Length / rn <= worst)
                        continue;
                    worst = shear.Length / rn;
                    result.BlockShear = (float)rn;
                }
            result.Safe = (float)System.Math.Max(result.Safe, worst);
        }
        /// <summary>
        /// AISC standardına göre Kesme dayanımı hesaplanır.
        /// </summary>
        [MethodImpl(NoInlining)]
        public static void CalculateShear_aisc(BoltAnalysisInfo info, double[] forces, ref BoltResult result)
        {
            // AISC 360-16 J3.6: the nominal strengths Rn of the result, φ = 0.75 (LRFD) or
            // Ω = 2.00 (ASD).
            result = new BoltResult(info);
            double factor = info.Bolt.Structure?.DesignCodeGroup?.SteelCode?.DesignType == CodeDesignerType.ASD ? 1 / 2.0 : 0.75;
            result.Rnv = (float)(result.Rnv * factor);
            result.Rnt = (float)(result.Rnt * factor);
            SetShear(info, forces, ref result, false, factor);
        }
        /// <summary>
        /// The connector's report is this design.
        /// </summary>
        public DesignResultContainer Check() => this;

        /// <summary>
        /// Every combination's bolt ratio is at most 1.
        /// </summary>
        public override bool IsYeterli { [MethodImpl(NoInlining)] get => Results == null || Results.TrueForAll(r => r.Safe <= 1); }
    }
}
