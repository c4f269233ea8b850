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
    public class WeldDesigner : DesignResultContainer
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
            var parts = Welds.SelectMany(w => w.WeldParts).ToArray();
            var analsiz = Plate == null ? new WeldAnalysisInfo(parts) : new WeldAnalysisInfo(parts, Plate);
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
        }
        [MethodImpl(NoInlining)]
        private static void CalculateWelds(WeldBase[] welds, WeldAnalysisInfo info, double[] forces, ref WeldResult result)
        {
        }
        [MethodImpl(NoInlining)]
        private static void CalculateStress(WeldAnalysisInfo info, double[] forces, ref WeldResult result)
        {
        }
        [MethodImpl(NoInlining)]
        private static void CalculateWeldGroup(WeldBase[] welds, WeldAnalysisInfo info, double[] forces, ref WeldResult result)
        {
        }
        /// <summary>
        /// Returns true for every instance and does not look at Results.
        /// </summary>
        public override bool IsYeterli { [MethodImpl(NoInlining)] get => true; }
    }
}
