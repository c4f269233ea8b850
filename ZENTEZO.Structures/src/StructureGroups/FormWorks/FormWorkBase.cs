/*
 * Abstract base for the formwork groups, the column and floor scaffolds. It holds the values their
 * design shares: the prop spacings R and T, the prop capacity NdDikme, the computed pressure pmax,
 * the props' outer and inner tube sections, elastic constants for timber, sheathing and steel, the
 * loads G and Q, the sheathing thickness and the prop type. A subclass supplies ParentElement and
 * fills these in its Calculate. For example, FloorScaffold.Calculate sets pmax, NdDikme, R and T,
 * and DikmeKesitDış, then uses R and DikmeKesitDış when laying out its props. Every setter goes
 * through the StructureGroup SetProperty.
 */
using FeMesher;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureGroups;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    public abstract partial class FormWorkBase : StructureGroup
    {
        #region ctr




        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FormWorkBase()
        {
        }

        /// <summary>
        /// The element the formwork serves. ColumnScaffold gives its column, else its wall, and can
        /// give null; FloorScaffold gives its floor.
        /// </summary>
        public abstract StructureElement ParentElement { get; }

        #endregion

        #region props
        /// <summary>
        /// FloorScaffold sets R and T to the same spacing. It divides R by the structure's
        /// LengthScale to get the step between props in model units.
        /// </summary>
        private float _r;
        /// <summary>
        /// Dikmeler?n Yatay aral?klar?
        /// </summary>
        public float R
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _r; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _r, value); }
        }

        private float _t;
        /// <summary>
        /// Dikmeler?n D?ey aral?klar?
        /// </summary>
        public float T
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _t; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _t, value); }
        }

        /// <summary>
        /// FloorScaffold fills this from its simple method's Dayanım.
        /// </summary>
        private float _nddikme;
        /// <summary>
        /// Bu yap?ya al?nan bask? de?eri.
        /// </summary>
        public float NdDikme
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nddikme; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _nddikme, value); }
        }

        /// <summary>
        /// Protected, so subclasses can read or write it directly, which skips the SetProperty call
        /// in the pmax setter.
        /// </summary>
        protected float pmax_inner;

        /// <summary>
        /// Hesaplananan bask? de?eri kN/m2
        /// </summary>
        public float pmax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return pmax_inner; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref pmax_inner, value); }
        }

        /// <summary>
        /// FloorScaffold builds this from the table row's outer diameter halved and its wall
        /// thickness, and each prop it creates uses it as its section.
        /// </summary>
        private CirclePipeSection _dikmekesitleridişfsdf;
        /// <summary>
        /// D?kme D?? Kesiti
        /// </summary>
        public CirclePipeSection DikmeKesitDış
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dikmekesitleridişfsdf;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref _dikmekesitleridişfsdf, value);
            }
        }

        private CirclePipeSection _dikmekesitiçi;
        /// <summary>
        /// D?kme ?? Kesiti.
        /// </summary>
        public CirclePipeSection DikmeKesitİç
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dikmekesitiçi;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref _dikmekesitiçi, value);
            }
        }


        /// <summary>
        /// Divides a by the step b, rounds to the nearest whole number with Math.Round's default
        /// midpoint-to-even rule, casts to int and scales back. With a = 1.23 and b = 0.05, 1.23 /
        /// 0.05 = 24.6 rounds to 25, giving about 1.25 in float arithmetic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float RoundToStep(float a, float b = 0.05f)
        {
            var scaledValue = (int)Math.Round(a / b);
            return scaledValue * b;
        }
        #endregion

        #region propsAhşapKaplama
        /// <summary>
        /// The timber, sheathing and steel groups each keep El, fel and fkl as independent doubles.
        /// None is derived from another here, so each must be set on its own.
        /// </summary>
        private double _ahşap_fel;
        /// <summary>
        /// Ahşap Kaplamalarda Dinamik Elastisite Modülü (fel)
        /// </summary>
        public double Ahşap_fel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ahşap_fel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _ahşap_fel, value); }
        }

        private double _ahşap_fkl;
        /// <summary>
        /// Ahşap Kaplamalarda fkl değeri
        /// </summary>
        public double Ahşap_fkl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ahşap_fkl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref _ahşap_fkl, value);
            }
        }

        private double _ahşap_El;
        /// <summary>
        /// Ahşap Kaplamalarda Elastisite Modülü (El)
        /// </summary>
        public double Ahşap_El
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ahşap_El;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref _ahşap_El, value);
            }
        }
        #endregion

        #region propsKaplama
        private double _kaplama_fel;
        /// <summary>
        /// Kaplamalarda Dinamik Elastisite Modülü (fel)
        /// </summary>
        public double Kaplama_fel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _kaplama_fel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _kaplama_fel, value); }
        }

        private double _kaplama_fkl;
        /// <summary>
        /// Kaplamalarda fkl değeri
        /// </summary>
        public double Kaplama_fkl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _kaplama_fkl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref _kaplama_fkl, value);
            }
        }

        private double _kaplama_El;
        /// <summary>
        /// Kaplamalarda Elastisite Modülü (El)
        /// </summary>
        public double Kaplama_El
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _kaplama_El;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref _kaplama_El, value);
            }
        } 
        #endregion

        #region propdsSteel

        private double _çelik_El;
        /// <summary>
        /// Çelik dikmelerin Elastisite Modülü (El)
        /// </summary>
        public double Çelik_El
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _çelik_El;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref _çelik_El, value);
            }
        }

        private double _çelik_fel;
        /// <summary>
        /// Çelik dikmelerin Dinamik Elastisite Modülü (fel)
        /// </summary>
        public double Çelik_fel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _çelik_fel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref _çelik_fel, value);
            }
        }

        private double _çelik_fkl;
        /// <summary>
        /// Çelik dikmelerin fkl değeri
        /// </summary>
        public double Çelik_fkl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _çelik_fkl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref _çelik_fkl, value);
            }
        }

        /// <summary>
        /// Stored as set; it is not tied to the diameters of DikmeKesitDış or DikmeKesitİç.
        /// </summary>
        private double _rodÇapı;
        /// <summary>
        /// Ak?lla yüklü çelik dikmelerimizin çapı
        /// </summary>
        public double RodÇapı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rodÇapı; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _rodÇapı, value); }
        }

        #endregion Props

        #region propsparmax


        /// <summary>
        /// G and Q are stored as given, and G_kn and Q_kn divide them by 1000; for example, G =
        /// 5000 gives G_kn = 5.
        /// </summary>
        private float _g;
        public float G
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _g; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _g, value); }
        }

        private float _q;
        /// <summary>
        /// Characteristics of live load kN/m2
        /// </summary>
        public float Q
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _q; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _q, value); }
        }

        /// <summary>
        /// Characteristics of dead load (kg/m2)
        /// </summary>
        public float G_kn => G / 1000;

        /// <summary>
        /// Characteristics of live load (kg/m2)
        /// </summary>
        public float Q_kn => Q / 1000;


        private float _kaplamaThickness;
        /// <summary>
        /// Kaplamalar?n kal?nl?klar?
        /// </summary>
        public float KaplamaThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _kaplamaThickness; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _kaplamaThickness, value); }
        }


        /// <summary>
        /// FloorScaffold passes this type to its simple method, which picks the prop from it;
        /// DikmeTipiSembol formats it as text.
        /// </summary>
        private DikmeTipi _dikmeTipi;
        public DikmeTipi DikmeTipi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dikmeTipi; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _dikmeTipi, value); }

        }
        #endregion proplarsonu

        #region dikmeprops


        /// <summary>
        /// Dikme semboll?
        /// </summary>
        public string DikmeTipiSembol
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Concatenating with an empty string gives the value's text form.
                var sembol = this.DikmeTipi + "";

                // Only names containing this substring change: their first character is replaced
                // with "O", so "XhDıaU…" becomes "OhDıaU…". Any other name is returned unchanged.
                // Substring(1) is safe here because a match means the text is not empty.
                if (sembol.Contains("hDıaU"))
                    sembol = "O" + sembol.Substring(1);
                return sembol;
            }
        }

        #endregion
    }
}
