using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.Combinations;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.MKL;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Numerics.Options;
using System.Collections.Generic;

namespace ZENTEZO.FiniteElements.Loads.LoadCases.Modals
{
    /// <summary>
    /// Kütle kaynağı sınıfı
    /// </summary>
    public class MassSource : AutoSavable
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



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MassSource()
        {

        }


        /// <summary>
        /// Takes the dead, live and snow load scalers and the direction switches used for
        /// collecting masses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MassSource(double deadsale, double livescale, double snowscale, bool usex, bool usey, bool usez)
        {

        }


        /// <param name="model"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CalculateAndCreateMassAddedLoadCase(FeStructure model)
        {

        }


        /// <summary>
        /// Returns the mass stored at one displacement slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double GetMass(int dipsindex)
        {


            return 0;
        }

        /// <summary>
        /// Returns the mass for one of a node's mass slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double GetMass(NodeFE node, int nodemassindex)
        {

            return 0;
        }

        /// <summary>
        /// Toplam kütleleri basit olarak toplar
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="massx"></param>
        /// <param name="massy"></param>
        /// <param name="massz"></param>
        /// <param name="blockid"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateTotalMass(NodeFE[] nodes, out double massx, out double massy, out double massz, int? blockid)
        {
            massx = 0;
            massy = 0;
            massz = 0;
        }

        /// <summary>
        /// Sparse mass matrix used for modal analysis.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SparseMatrix CreateMassMatrix()
        {

            return null;
        }

        /// <summary>
        /// Decides whether a node's mass is counted, for example by BottomHeight and TopHeight.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool isaddmass(NodeFE node)
        {
            return true;
        }


        /// <param name="loadcases"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double[] GetMassScaler(LoadCaseStatic[] loadcases)
        {
            return null;
        }


        /// <summary>
        /// Mass participation factor, or kütle katılım, of a single static load case, taken from
        /// the dead, live and snow scalers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected double GetKutleKatılım(LoadCaseStatic loadcase)
        {
            return 0.0;
        }
    }
}
