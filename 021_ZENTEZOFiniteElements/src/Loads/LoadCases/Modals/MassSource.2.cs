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
        internal void CalculateAndCreateMassAddedLoadCase(FeStructure model)
        {

        }
    }
}
