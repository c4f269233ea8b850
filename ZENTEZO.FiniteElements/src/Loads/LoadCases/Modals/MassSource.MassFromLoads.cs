using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.MKL;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Collections.Generic;

namespace ZENTEZO.FiniteElements.Loads.LoadCases.Modals
{
    /// <summary>
    /// Kütle kaynağı sınıfı
    /// </summary>
    public partial class MassSource : AutoSavable
    {

        /// <summary>
        /// Bu yük durumlarında bulunan kütleler hesaplamaya eklenir
        /// </summary>
        public List<LoadCase> MassLoadsFilter;

        /// <summary>
        /// kütle için alt yüksekliği
        /// </summary>
        public double? BottomHeight;

        /// <summary>
        /// kütle için üst yüksekliği
        /// </summary>
        public double? TopHeight;

        /// <summary>
        /// Ölü yüklerin kütle olarak dahil edilme katsayısı
        /// </summary>
        public double DeadloadScaler;

        /// <summary>
        /// hareketli yüklerin kütle olarak dahil edilme katsayısı
        /// </summary>
        public double LiveLoadScaler;

        /// <summary>
        /// Kar yüklerinin kütle olarak dahil edilme katsayısı
        /// </summary>
        public double SnowLoadScaler;

        /// <summary>
        /// X yönünde kütle kaynağı bulunmalı mı
        /// </summary>
        public bool UseXMass;

        /// <summary>
        /// Y yönünde kütle kaynağı bulunmalı mı
        /// </summary>
        public bool UseYMass;

        /// <summary>
        /// Z yönünde kütle kaynağı bulunmalı mı
        /// </summary>
        public bool UseZMass;
        /// <summary>
        /// Mass center X coordinate for each region.
        /// </summary>
        internal double[] RegionMassCenterX;
        /// <summary>
        /// Mass center Y coordinate for each region, kept in the same order as RegionMassCenterX.
        /// </summary>
        internal double[] RegionMassCenterY;
        /// <summary>
        /// Hesaplanan kütle değerleri
        /// </summary>
        [AutoSavedProperty] public double[] Mass;

        /// <summary>
        /// Hareketli yük içeriyor mu
        /// kısmi hareketli yük hesaplamaları için kullanılır
        /// </summary>
        [AutoSavedProperty] public bool[] ContainLiveLoad;


        /// <param name="model"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateAndCreateMassAddedLoadCase(FeStructure model)
        {
            // The weight of the loads of the mass cases (their vertical nodal loads, the automatic self
            // weight left out, the elements carrying their own mass) as node masses, times the cases'
            // factors, in the directions used.
            foreach (var node in model.Nodes) node.Mass = new double[6];
            var cases = (MassLoadsFilter?.OfType<LoadCaseStatic>() ?? model.LoadManager.LoadCases.OfType<LoadCaseStatic>()).ToArray();
            foreach (var loadcase in cases)
            {
                double scale = GetKutleKatılım(loadcase);
                if (scale == 0) continue;
                foreach (var frame in model.GetElementsAll().OfType<FrameFE>())
                {
                    var fef = new Vector(12);
                    foreach (var load in frame.Loadlist.Where(l => l.LoadPattern == loadcase && l.LoadAddType != LoadAddType.Automatic))
                        frame.AddFixedEndForces(load.GetLocalPiece(frame), fef);
                    var global = frame.ConvertDisplacementLocalToGlobal(fef);
                    addweight(frame.Node1, global[2] * scale);
                    addweight(frame.Node2, global[8] * scale);
                }
                foreach (var node in model.Nodes)
                    foreach (var load in node.GetNodeLoadsFromCases(loadcase).OfType<NodeLoads.NodePointLoad>())
                        addweight(node, -load.Fz * scale);
            }
            void addweight(NodeFE node, double weight)
            {
                if (!isaddmass(node)) return;
                var flags = new[] { UseXMass, UseYMass, UseZMass };
                for (int i = 0; i < 3; i++)
                    if (flags[i]) node.Mass[i] += weight / Calculate.Gravity;
            }
            Mass = new double[model.bilinmeyensayısı];
            ContainLiveLoad = new bool[model.bilinmeyensayısı];
            bool live = cases.Any(c => c.CaseType == LoadCaseType.Live && GetKutleKatılım(c) > 0);
            foreach (var node in model.Nodes)
                for (int i = 0; i < 6; i++)
                    if (node.index != null && node.index[i] >= 0)
                    {
                        node.Mass[i] = System.Math.Max(0, node.Mass[i]);
                        Mass[node.index[i]] = node.Mass[i];
                        ContainLiveLoad[node.index[i]] = live;
                    }
        }
    }
}
