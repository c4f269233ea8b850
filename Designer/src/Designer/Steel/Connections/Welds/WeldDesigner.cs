using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Graphics;
using Drawing.Entities;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes;

namespace Designer.Steel.Connections.Welds
{
    /// <summary>
    /// Belirli bir türde kaynak kontrollerini yapar.
    /// </summary>
    public class WeldDesigner : DesignResultContainer, ZENTEZO.Structures.Connections.IConnectorCalculator
    {
        /// <summary>
        /// Kaynak tasarımı yapan nesneyi oluşturur.
        /// </summary>
        [MethodImpl(NoInlining)]
        internal WeldDesigner()
        {
        }
        /// <summary>
        /// Kaynak tasarımı yapan nesneyi oluşturur.
        /// </summary>
        /// <param name="plate">Levha</param>
        [MethodImpl(NoInlining)]
        public WeldDesigner(WeldBase[] welds, PartPlate plate)
        {
            InitializeWithPlate(welds, plate);
        }
        /// <summary>
        /// Kaynak tasarımı yapan nesneyi oluşturur.
        /// </summary>
        [MethodImpl(NoInlining)]
        public WeldDesigner(WeldBase[] welds)
        {
            Initialize(welds);
        }
        [MethodImpl(NoInlining)]
        private void InitializeWithPlate(WeldBase[] welds, PartPlate plate)
        {
            Initialize(welds);
            Plate = plate;
        }
        [MethodImpl(NoInlining)]
        private void Initialize(WeldBase[] welds)
        {
            Welds = welds;
        }
        /// <summary>
        /// Tasarımı yapılan kaynaklar ve bağlandıkları levha
        /// </summary>
        public WeldBase[] Welds { get; private set; }
        public PartPlate Plate { get; private set; }
        /// <summary>
        /// Her kombinasyonun sonucu, hesap sırasıyla
        /// </summary>
        public List<WeldResult> Results { get; private set; }
        /// <summary>
        /// Yük kombinasyonu
        /// </summary>
        public LoadCombination Kombination { get; set; }
        /// <summary>
        /// Kaynakları hesaplar.
        /// </summary>
        [MethodImpl(NoInlining)]
        public void Calculate(LoadCombination combination, double[] forces)
        {
            // A fresh WeldAnalysisInfo per call, so nothing carries over from an earlier
            // combination; the Kombination property is not read here.
            var analsiz = Analysis();
            // Tension gives AxialDir.Pozitive; every other MemberEffect, not only compression,
            // gives Negative.
            analsiz.AxialDir = combination.MemberEffect == MemberEffect.Tension ? AxialDir.Pozitive : AxialDir.Negative;
            WeldResult result = default;
            // result starts as default and is filled only through the ref argument, so what
            // CalculateWelds assigns is what gets stored.
            CalculateWelds(Welds, analsiz, forces, ref result);
  		 // The list is created on the first call, and each call appends one entry, so repeated
  		 // calls add up rather than replace.
  		 if (Results == null) Results = new List<WeldResult>();
  		 Results.Add(result);
  		 SafeFactor = Results.Max(r => r.Safe);
        }
        /// <summary>
        /// The group of the welds' pieces, in the plane of the plate when one is given (its steel
        /// then the weakest joined), else of the pieces themselves, with the weakest steel of the
        /// parts the welds join.
        /// </summary>
        WeldAnalysisInfo Analysis()
        {
            var parts = Welds.SelectMany(w => w.WeldParts).ToArray();
            if (Plate != null)
                return new WeldAnalysisInfo(parts, Plate);
            var info = new WeldAnalysisInfo(parts);
            info.Fu_min = Welds.OfType<Weld>().SelectMany(w => new[] { w.MainPart, w.WeldedPart })
                .Select(p => p is PartPlate plate ? plate.PlateMaterial : (p as ZENTEZO.Structures.StructureElements.Frames.Frame)?.Material as ZENTEZO.Structures.Materials.FrameSteelMaterial)
                .Where(m => m != null && m.fu > 0).Select(m => (double)m.fu).DefaultIfEmpty(0).Min();
            return info;
        }
        /// <summary>
        /// The group's centre and axes in the model (1, 2 in its plane, 3 normal to it), as
        /// Calculate takes the forces; false when the welds have no piece.
        /// </summary>
        [MethodImpl(NoInlining)]
        public bool GetAxes(out Vector3d centre, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3)
        {
            var info = Analysis();
            centre = info.Centre;
            axis1 = info.Axis1;
            axis2 = info.Axis2;
            axis3 = info.Axis3;
            return info.A > 0;
        }
        /// <summary>
        /// Welds with no line give an empty result; the others are checked as one group.
        /// </summary>
        [MethodImpl(NoInlining)]
        private static void CalculateWelds(WeldBase[] welds, WeldAnalysisInfo info, double[] forces, ref WeldResult result)
        {
            result = default;
            if (welds == null || welds.Length == 0 || info.A <= 0)
                return;
            CalculateWeldGroup(welds, info, forces, ref result);
        }
        /// <summary>
        /// The governing stresses of the group, and the ratio of the control stress to the weld's
        /// design strength Rnw (N/mm², from the weakest steel joined, fu): EN 1993-1-8 4.5.3.2
        /// fu / (βw γM2), with βw of Table 4.1 and γM2 = 1.25, σ⊥ also against 0.9 fu / γM2; AISC
        /// 360-16 J2.4 with a matching electrode (FEXX = fu) φ 0.60 FEXX, φ = 0.75 (LRFD), 1/Ω = 1/2
        /// (ASD).
        /// </summary>
        [MethodImpl(NoInlining)]
        private static void CalculateWeldGroup(WeldBase[] welds, WeldAnalysisInfo info, double[] forces, ref WeldResult result)
        {
            var code = welds[0].Structure?.DesignCodeGroup?.SteelCode?.DesignType;
            info.Method = code is CodeDesignerType.LrfdAisc or CodeDesignerType.ASD ? weldstressmethod.Aisc : weldstressmethod.Ec3;
            CalculateStress(info, forces, ref result);
            double fu = info.Fu_min;
            if (fu <= 0)
                return;
            if (info.Method == weldstressmethod.Ec3)
            {
                const double gammaM2 = 1.25;
                double betaw = fu <= 360 ? 0.8 : fu <= 430 ? 0.85 : fu <= 510 ? 0.9 : 1.0;
                result.Rnw = (float)(fu / (betaw * gammaM2));
                result.Safe = (float)System.Math.Max(result.MaxStress / result.Rnw, result.Sigma / (0.9 * fu / gammaM2));
            }
            else
            {
                result.Rnw = (float)((code == CodeDesignerType.ASD ? 0.5 : 0.75) * 0.60 * fu);
                result.Safe = result.MaxStress / result.Rnw;
            }
        }
        /// <summary>
        /// The stresses of the group's most stressed piece.
        /// </summary>
        [MethodImpl(NoInlining)]
        private static void CalculateStress(WeldAnalysisInfo info, double[] forces, ref WeldResult result)
        {
            info.CalculateForce(forces, info.Method, out var sigma, out var par, out var dik, out var control, out _);
            result.Sigma = (float)sigma;
            result.Shear_par = (float)par;
            result.Shear_dik = (float)dik;
            result.MaxStress = (float)control;
        }
        /// <summary>
        /// The connector's report is this design.
        /// </summary>
        public DesignResultContainer Check() => this;

        /// <summary>
        /// Every combination's weld ratio is at most 1.
        /// </summary>
        public override bool IsYeterli { [MethodImpl(NoInlining)] get => Results == null || Results.TrueForAll(r => r.Safe <= 1); }
    }
}
