/*
 * Holds the EC8 earthquake inputs with their defaults: Tb 0.6, Ta 0.1, I 1, A0 0.4, ye 0.05,
 * eksantiriste 0, n 2, Cz 0.075, a basement at 0.6 and the drift limit flag on. It also provides
 * calculateA_t and calculate_Ra, which EarthquakeEc8 calls for the period and the behaviour
 * factor. EarthquakeEc8 writes the internal type fields directly when it copies a record.
 */
using CoreApi;
using System;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake
{
    public class TsEarthquakeInfoEc8 : CodeInfoBase
    {
        internal StructureType structuretypex;
        internal StructureType structuretypey;
        bool _ÖtelemeSınırYüzde50Arttır = true;
        private bool _BodrumKatVarmı = true;
        private float _BodrumKatÜstKotu = 0.600f;

        //StaticCalculation
        float _Cz = 0.075f;

        //zeminart
        float _Tb = 0.6f, _Ta = 0.1f, _I = 1, _A0 = 0.4f;

        //Eksantirite
        float _ye = 0.05f, _eksantiriste = 0;


        /// <summary>
        /// n is used by GetMassEksantiriste as (n−1)/(n−0.5) and selects the Vt1 offset for 8 and
        /// 9.
        /// </summary>
        float _n = 2;

        public float n { get => _n; set => _n = value; }
        public float eksantiriste { get => _eksantiriste; set => _eksantiriste = value; }
        public float ye { get => _ye; set => _ye = value; }
        public float A0 { get => _A0; set => _A0 = value; }
        public float I { get => _I; set => _I = value; }

        /// <summary>
        /// Zeminin 2a türü bölgesindeki spektrum değerleri
        /// </summary>
        public float Ta { get => _Ta; set => _Ta = value; }
        /// <summary>
        /// Zeminin 2a türü bölgesindeki spektrum değerleri
        /// </summary>
        public float Tb { get => _Tb; set => _Tb = value; }


        public bool BodrumKatVarmı
        {
            get => _BodrumKatVarmı;
            set => _BodrumKatVarmı = value;
        }

        public float BodrumKatÜstKotu
        {
            get => _BodrumKatÜstKotu;
            set => _BodrumKatÜstKotu = value;
        }


        public float Cz { get => _Cz; set => _Cz = value; }




        public float DepremZeminGerilmeArttırım { get => zemingernlemeart; set => zemingernlemeart = value; }

        private float zemingernlemeart = 1;

        public TsEarthquakeInfoEc8()
            : base("EC8", "TS EC8")
        {
        }


        public StructureType StructureTypeX
        {
            get => structuretypex;
            set => structuretypex = value;
        }
        public StructureType StructureTypeY
        {
            get => structuretypey;
            set => structuretypey = value;
        }

        float belirlenendepremreatio(StructureType a) => (a == StructureType.tbuduvar || a == StructureType.tsüneklik || a == StructureType.ssüneklik || a == StructureType.sbuduvar) ? 0.8f : 0.7f; //Binadeki taşıyıcı sistem tipi TS-EN 1998'e uygun "B2" ise dx=0.8, Binadeki taşıyıcı sistem tipi TS-EN 1998'e uygun "B1" ise dx=0.7

        #region first_method
        public bool ÖtelemeSınırYüzde50Arttır { get => _ÖtelemeSınırYüzde50Arttır; set => _ÖtelemeSınırYüzde50Arttır = value; }
        #endregion

        /// <summary>
        /// A nonzero Ta is returned as is. A zero Ta gives max(0.15·(st ?? T)^0.75, 0.2), so T = 2
        /// gives 0.252 and T = 0.5 gives 0.2. For the code name "E-2017", Ta is returned even when
        /// it is 0.
        /// </summary>
        public double calculateA_t(double T, double? st = null)
        {

            double ta = Ta == 0 ? Math.Max(0.15f * Math.Pow(st ?? T, 0.75f), 0.2f) : this.Ta;
            if (CodeName == "E-2017")
                ta = Ta;
            return ta;
        }

        /// <summary>
        /// T and xdirection do not affect the result. "E-2017" gets a fixed constant, a null or
        /// zero Ruser falls back to Rx, and any other Ruser is returned unchanged.
        /// </summary>
        public double calculate_Ra(double T, bool xdirection, double? Ruser = null)
        {

            double b;
            if (CodeName == "E-2017")
                b = 329.02634f;
            else if (Ruser is null || Ruser is 0)
                b = Calculate_R1ax1();
            else
                b = Ruser.Value;

            return b;
        }

        /// <summary>
        /// The behaviour factor the user gave for the first (X) axis.
        /// </summary>
        double Calculate_R1ax1() => Rx;
    }
}
