using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Grids;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Numerics.Options;
using ZENTEZO.SolidL.Geometries;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
    /// <summary>
    /// Çubuk elemanlar için tekil olarak sürekli yükleri tanımlamak için kullanılır.
    /// </summary>

    public sealed class TekilLoadsFrame : FrameLoad
    {
        /// <summary>
        /// The auto-saved fields back the public properties, so renaming them changes what is
        /// serialized.
        /// </summary>
        [AutoSavedProperty] private LoadType _loadType;

        [AutoSavedProperty] private FramePointLoadDirection _direction;

        [AutoSavedProperty] private double _loadValue;

        [AutoSavedProperty] private LoadDistanceType _distType;

        /// <summary>
        /// Holds meters or a 0 to 1 ratio depending on _distType.
        /// </summary>
        [AutoSavedProperty] private float _loadDistance;


        /// <inheritdoc/>
        public LoadType LoadType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => default(LoadType);

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                
            }
        }

        /// <summary>
        /// Yükün yönüdür.
        /// </summary>
        public FramePointLoadDirection Direction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => default(FramePointLoadDirection);

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                
            }
        }

        /// <summary>
        /// Yükün büyüklüğüdür.
        /// </summary>
        public double LoadValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                
            }
        }

        /// <summary>
        /// Yalnızca serializasyon için.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TekilLoadsFrame()
        {

        }

        /// <summary>
        /// Temel constructor.
        /// </summary>
        /// <param name="pattern">Yükün uygulanacağı bir LoadCaseBase objesi olmalıdır.</param>
        /// <param name="tip">Yükün tipi.</param>
        /// <param name="direction">Yükün yönü.</param>
        /// <param name="addtype">Yükün yük durumu içerisinde bulunan diğer yükler. İle nasıl etkileşimde olacağı.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TekilLoadsFrame(LoadCaseStatic pattern, LoadType tip, FramePointLoadDirection direction, LoadAddType addtype) : base(pattern, addtype)
        {

        }

        /// <summary>
        /// Yükün uzunluğa göre nasıl dağılacağını belirler
        /// </summary>
        public LoadDistanceType DistType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => default(LoadDistanceType);

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                
            }
        }

        /// <summary>
        /// Yükün eleman üzerindeki mesafesi
        /// <para>Aboslate İse metre cinsinden uzunluk</para>
        /// <para>Relative ise eleman uzunluğuna göre 0-1 arası değer</para>
        /// </summary>
        public float LoadDistance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                
            }
        }


        /// <summary>
        /// Yükün elemana göre relative derecedeki uzaklığı
        /// </summary>
        public float LoadDistanceRelative
        {
            // Position as a fraction of the member length. For example, 1.5 m on a 6 m member
            // gives 0.25.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }


        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Vector CalculateLoadsOnPoint(FrameFE frame, double DistanceFromStartpoint)
        {
            return null;
        }


        /// <summary>
        /// Returns the load position among the critical points, because internal force diagrams
        /// break at a point load.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override double[] GetCriticalRelativeDistance(double relativeadım)
        {
            return null;
        }


        /// <summary>
        /// Local load vector at x, where sinp is the direction sine used to resolve the load.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector GetLoadVector(double x,double sinp)
        {
            return null;
        }


        /// <summary>
        /// Force part of the load, expressed in the frame's axes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector GetForceVector(FrameFE fr, double x, double sinp)
        {
            return null;
        }


        /// <summary>
        /// Moment part of the load, expressed in the frame's axes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector GetMomentVector(FrameFE fr, double x, double sinp)
        {
            return null;
        }


        /// <summary>
        /// Computes three factors for the element at position p that are used to build the end
        /// forces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CalculateFactors(FrameFE element, double p, out double factor1, out double factor2, out double factor3)
        {
             factor1 = 0;  factor2 = 0;  factor3 = 0;
        }

        /// <summary>
        /// scale defaults to 1, so a load that is split without scaling keeps its value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void SplitLoadToFrames(FrameFE frameel, double mainframelength, double framestartrel, double frameendrel, double scale = 1.0)
        {
       
        }


        /// <summary>
        /// Finds the element that contains the load point within the group and passes it a relative
        /// position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void SplitLoadToFrames(FrameGroup framegrup)
        {
       
        }


        /// <summary>
        /// Adds the end forces of this load into res, using the element's local axes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CalculateLoadLocal(FrameFE frame, LoadCaseBase stateparent, Vector res)
        {
        
        }


        /// <summary>
        /// Transverse point force: its end shear forces and moments come from CalculatePointForce.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddPointForceLoad(FrameFE frame, Vector res, double distance)
        {
        
        }


        /// <summary>
        /// Axial point force: its end normal forces come from CalculatePointNormalForce.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddNormalForceLoad(FrameFE frame, Vector res, double distance)
        {
       
        }


        /// <summary>
        /// Concentrated bending moment: its end shear forces and moments come from
        /// CalculateMomentForce.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddMomentLoad(FrameFE frame, Vector res, double distance)
        {
        
        }


        /// <summary>
        /// Concentrated torque: its end torsion moments come from CalculateMomentBurulmaForce.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddTorsionLoad(FrameFE frame, Vector res, double distance)
        {
   
        }

        /// <summary>
        /// Ankastre kiriş teorisine göre kesit tesirleri hesaplanır
        /// </summary>
        /// <param name="I0">Eylemsizlik momenti
        /// <list type="bullet">
        ///<item>
        ///<description>Birim m4</description>
        ///</item> </list>
        ///</param>
        /// <param name="A0">Kesit alanı
        ///<list type="bullet">
        ///<item>
        ///<description>Birim m2</description>
        ///</item> </list>
        /// </param>
        /// <param name="I1">Eylemsizlik momenti
        /// <list type="bullet">
        ///<item>
        ///<description>Birim m4</description>
        ///</item> </list>
        /// </param>       
        /// <param name="A1">Kesit alanı
        /// <list type="bullet">
        ///<item>
        ///<description>Birim m2</description>
        ///</item> </list>
        /// </param>
        /// <param name="n">Kesme koreksiyon katsayısı</param>
        /// <param name="EE">E modülü
        /// <list type="bullet">
        ///<item>
        ///<description>Birim KN/m2</description>
        ///</item> </list>
        /// </param>
        /// <param name="G">Kayma modülü 
        /// <list type="bullet">
        ///<item>
        ///<description>Birim KN/m2</description>
        ///</item> </list>
        /// </param>
        /// <param name="P">Tekil kuvvet
        /// <list type="bullet">
        ///<item>
        ///<description>KN</description>
        ///</item> </list>
        /// </param>
        /// <param name="a">Kuvvetin kesite uzaklığı
        /// <list type="bullet">
        ///<item>
        ///<description>Bütün uzunluklar için birim metre cinsindendir</description>
        ///</item> </list>
        /// </param>
        /// <param name="L">Kirişin oluşturduğu kiriş boyu</param>
        /// <param name="Ta">Son kesit kesme kuvveti</param>
        /// <param name="Tb">İlk kesit kesme kuvveti</param>
        /// <param name="Ma">Son kesit moment</param>
        /// <param name="Mb">İlk kesit moment</param>
        /// <param name="R1">İlk kesit eğilme serbestlik 1 (null ise sıfır olarak kabul edilip rijit olarak diğer taraf mafsal ise diğer taraf tam rijit gibi davranır)</param>
        /// <param name="R2">İlk kesit eğilme serbestlik 2 (null ise tam rijit olarak alınır kısmi serbestlik ayarlanabilir) </param>
        /// <param name="R3">Son kesit eğilme serbestlik 1 (null ise sıfır olarak kabul edilip rijit olarak diğer taraf mafsal ise diğer taraf tam rijit gibi davranır)</param>
        /// <param name="R4">Son kesit eğilme serbestlik 2 (null ise tam rijit olarak alınır kısmi serbestlik ayarlanabilir)</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CalculatePointForce(double I0, double A0, double I1, double A1, double n, double EE, double G, double P, double a, double L, double? R1, double? R2, double? R3, double? R4,
            out double Ta, out double Tb, out double Ma, out double Mb)
        {
             Ta = 0;  Tb = 0;  Ma = 0;  Mb = 0;


        }

        /// <summary>
        /// Eksenel kuvvet için uzunluğun ortasındaki dik kuvvetten dolayı oluşan normal kuvvet
        ///<para>Diğer temel kuvvetler için başka bir metod yazılabilir</para>
        /// </summary>
        /// <param name="A0">Kesit alanı 1</param>
        /// <param name="A1">Kesit alanı 2</param>
        /// <param name="EE">E modülü
        /// <list type="bullet">
        ///<item>
        ///<description>Birim KN/m2</description>
        ///</item> </list>
        /// </param>
        /// <param name="N">Normal kuvvet</param>
        /// <param name="a">Kuvvetin baş kesitten uzaklığı</param>
        /// <param name="L">Kirişin oluşturduğu kiriş boyu</param>
        /// <param name="Na">Bitiş kesitindeki normal kuvvet</param>
        /// <param name="Nb">Başlangıç kesitindeki normal kuvvet</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CalculatePointNormalForce(double A0, double A1, double EE, double N, double a, double L, double? R1, double? R2,
                  out double Na, out double Nb)
        {
             Na = 0;  Nb = 0;
        }
        /// <summary>
        /// Ankastre kiriş teorisine göre kesit tesirleri hesaplanır 
        /// </summary>
        /// <param name="I0">Eylemsizlik momenti
        /// <list type="bullet">
        ///<item>
        ///<description>Birim m4</description>
        ///</item> </list>
        ///</param>
        /// <param name="A0">Kesit alanı
        ///<list type="bullet">
        ///<item>
        ///<description>Birim m2</description>
        ///</item> </list>
        /// </param>
        /// <param name="I1">Eylemsizlik momenti
        /// <list type="bullet">
        ///<item>
        ///<description>Birim m4</description>
        ///</item> </list>
        /// </param>
        /// <param name="A1">Kesit alanı
        /// <list type="bullet">
        ///<item>
        ///<description>Birim m2</description>
        ///</item> </list>
        /// </param>
        /// <param name="n">Kesme koreksiyon katsayısı</param>
        /// <param name="EE">E modülü
        /// <list type="bullet">
        ///<item>
        ///<description>Birim KN/m2</description>
        ///</item> </list>
        /// </param>
        /// <param name="G">Kayma modülü 
        /// <list type="bullet">
        ///<item>
        ///<description>Birim KN/m2</description>
        ///</item> </list>
        /// </param>
        /// <param name="M">Tekil moment
        /// <list type="bullet">
        ///<item>
        ///<description>KN</description>
        ///</item> </list>
        /// </param>
        /// <param name="a">Kuvvetin kesite uzaklığı
        /// <list type="bullet">
        ///<item>
        ///<description>Bütün uzunluklar için birim metre cinsindendir</description>
        ///</item> </list>
        /// </param>
        /// <param name="L">Kirişin oluşturduğu kiriş boyu</param>
        /// <param name="Ta">Son kesit kesme kuvveti</param>
        /// <param name="Tb">İlk kesit kesme kuvveti</param>
        /// <param name="Ma">Son kesit moment</param>
        /// <param name="Mb">İlk kesit moment</param>
        /// <param name="R1">İlk kesit eğilme serbestlik 1 (null ise sıfır olarak kabul edilip rijit olarak diğer taraf mafsal ise diğer taraf tam rijit gibi davranır)</param>
        /// <param name="R2">İlk kesit eğilme serbestlik 2 (null ise tam rijit olarak alınır kısmi serbestlik ayarlanabilir) </param>
        /// <param name="R3">Son kesit eğilme serbestlik 1 (null ise sıfır olarak kabul edilip rijit olarak diğer taraf mafsal ise diğer taraf tam rijit gibi davranır)</param>
        /// <param name="R4">Son kesit eğilme serbestlik 2 (null ise tam rijit olarak alınır kısmi serbestlik ayarlanabilir)</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CalculateMomentForce(double I0, double A0, double I1, double A1, double n, double EE, double G, double M, double a, double L, double? R1, double? R2, double? R3, double? R4,
                        out double Ta, out double Tb, out double Ma, out double Mb)
        {
             Ta = 0;  Tb = 0;  Ma = 0;  Mb = 0;


        }
        /// <summary>
        ///Eksenel doğrultuda dönme etkisiyle oluşan momenti hesaplar
        /// </summary>
        /// <param name="I0">Eylemsizlik momenti
        /// <list type="bullet">
        ///<item>
        ///<description>Birim m4</description>
        ///</item> </list>
        ///</param>       
        /// <param name="I1">Eylemsizlik momenti
        /// <list type="bullet">
        ///<item>
        ///<description>Birim m4</description>
        ///</item> </list>
        /// </param>
        /// <param name="G">Kayma modülü 
        /// <list type="bullet">
        ///<item>
        ///<description>Birim KN/m2</description>
        ///</item> </list>
        /// </param>
        /// <param name="M">Tekil moment
        /// <list type="bullet">
        ///<item>
        ///<description>KN</description>
        ///</item> </list>
        /// </param>
        /// <param name="a">Kuvvetin kesite uzaklığı
        /// <list type="bullet">
        ///<item>
        ///<description>Bütün uzunluklar için birim metre cinsindendir</description>
        ///</item> </list>
        /// </param>
        /// <param name="L">Kirişin oluşturduğu kiriş boyu</param>
        /// <param name="Ma">Son kesit moment</param>
        /// <param name="Mb">İlk kesit moment</param>
        /// <param name="R1">İlk kesit eğilme serbestlik 1 (null ise sıfır olarak kabul edilip rijit olarak diğer taraf mafsal ise diğer taraf tam rijit gibi davranır)</param>
        /// <param name="R2">Son kesit eğilme serbestlik 1 (null ise sıfır olarak kabul edilip rijit olarak diğer taraf mafsal ise diğer taraf tam rijit gibi davranır)</param>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CalculateMomentBurulmaForce(double I0,double I1, double G, double M, double a, double L, double? R1, double? R2,out double Ma, out double Mb)
        {
             Ma = 0;  Mb = 0;
        }

        /// <summary>
        /// Helper method to compute serbestlik derecesi for bars.
        /// </summary>
        /// <param name="I0">Eylemsizlik Momentici
        /// <list type="bullet">
        ///<item>
        ///<description>Birim m4</description>
        ///</item> 
        ///</list> alt kesit</param>
        /// <param name="I1">Eylemsizlik Momentici
        /// <list type="bullet">
        ///<item>
        ///<description>Birim m4</description>
        ///</item> 
        ///</list>üst kesit</param>
        /// <param name="EE">EE modülü
        /// <list type="bullet">
        ///<item>
        ///<description>Birim KN/m2</description>
        ///</item> </list>
        ///</param>
        /// <param name="R1">Alt kesit serbestliği (serbest aşamalı burada)</param>
        /// <param name="R2">Alt kesit serbestliği2 (Null ise default olarak tam rijit alınır)</param>
        /// <param name="R3">Üst kesit serbestliği (serbest aşamalı burada)</param>
        /// <param name="R4">Üst kesit serbestliği2 (Null ise default olarak tam rijit alınır)</param>
        /// <param name="a1">Sdof derecesi</param>
        /// <param name="a2">Sdof derecesi</param>
        /// <param name="a3">Sdof derecesi</param>
        /// <param name="a4">Sdof derecesi</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void set_release(double I0,double I1, double EE, double? R1, double? R2, double? R3, double? R4,
                    out double a1, out double a2, out double a3, out double a4)
        {
             a1 = 0;  a2 = 0;  a3 = 0;  a4 = 0;
        }

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Load CreateCopy(double scale)
        {
            return null;
        }

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string GetLoadInfoText()
        {
            return null;
        }

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }
    }
}
