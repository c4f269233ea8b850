using ZENTEZO.Structures.DesingCodes.CodeInfos;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    public partial class TsEarthquakeInfo2018 : CodeInfoBase
    {
        #region private class lar
        bool avm;
        bool avn;

        float avo;
        float avp;

        bool avq = true;
        Ea2018BuildType buildtype_x;
        Ea2018BuildType buildtype_y;
        public CerceveTıpı CerceveTıpıX;
        public CerceveTıpı CerceveTıpıY;
        public CaprazTıpı CaprazTıpıX;
        public CaprazTıpı CaprazTıpıY;
        public PerdeTıpı PerdeTipiX;
        public PerdeTıpı PerdeTipiY;
        float Iinner = 0.2f;
        float avr;
        float avs;
        float avt;
        YerHareketiDuzeyi avu;
        YerelZeminSınıfı avv;
        DolguDuvarBağlantı avw;

        float avx;
        float avy;
        float avz;
        float awa;
        float awb;
        float awc;
        float awd;
        float awe;
        float awf;
        float awg;
        float awh;
        float awi;
        float awj;
        float awk;
        float awl;

        bool awm;
        bool awn;
        bool awo;
        float awp;
        float awq;
        #endregion

        public static TsEarthquakeInfo2018 CreateTestData()
        {
            return null;
        }
        public bool IsUserEşdeğerTx { get => avm; set => avm = value; }
        public bool IsUserEşdeğerTy { get => avn; set => avn = value; }
        public float UserEşdeğerTx { get => avo; set => avo = value; }
        public float UserEşdeğerTy { get => avp; set => avp = value; }
        public TsEarthquakeInfo2018 CreateCopy()
        {
            return null;
        }
        /// <summary>
        /// R and D of the type (TBDY 2018, Table 4.1): KısmiÇerçeveli gives R 7, the others R 8;
        /// D is 3 for frames and 2.5 for the others.
        /// </summary>
        public static void CalculateValuesFromBuildingType(Ea2018BuildType type, out float? R, out float? D)
        {
            D = type == Ea2018BuildType.ÇerçeveliYapı ? 3 : 2.5f;
            // Every switch branch, the default included, overwrites this, so R and D always come
            // out non-null and the .Value reads in calculate_Ra cannot throw.
            R = default;
            switch (type)
            {
                case Ea2018BuildType.ÇerçeveliYapı:
                    R = 8;
                    break;
                case Ea2018BuildType.KısmiÇerçeveli:
                    R = 7;
                    break;
                case Ea2018BuildType.PerdeliYapı:
                    R = 8;
                    break;
                default:
                    R = 8;
                    break;
            }
        }
        public bool RequireKolonMafsallıX  =>  true;
        public bool RequireKolonMafsallıY { get => true; }

        public bool IsrequireMafsallıanalizX()
        {
            return true;
        }

        public bool IsrequireMafsallıanalizY()
        {
            return true;
        }

        /// <summary>
        /// mafsallı analizde öteleme sınırı yüzde 50 artırılabilir maddesi
        /// </summary>
        public bool ÖtelemeSınırYüzde50Arttır { get => avq; set => avq = value; }
        /// <summary>
        /// calculate_Ra reads this (or BuildingTypeY for the y direction) to pick R and D, so the
        /// type of each direction must be set before Ra is computed for it.
        /// </summary>
        public Ea2018BuildType BuildingTypeX
        {
            get => buildtype_x;
            set
            {
                buildtype_x = value;
            }
        }
        public Ea2018BuildType BuildingTypeY
        {
            get => buildtype_y;
            set
            {
                buildtype_y = value;
            }

        }

        /// <summary>
        /// Maps a building type to its frame, brace and wall types. ÇerçeveliYapı and PerdeliYapı
        /// both get BetonarmeVeyaCelikCerceveli as frame type, and CelikÇaprazlıYapı gets the
        /// braced frame type. KısmiÇerçeveli or any other value throws System.Exception, so callers
        /// must pass one of the three handled types.
        /// </summary>
        void GetSystemTypes(Ea2018BuildType a, out CerceveTıpı b, out CaprazTıpı c, out PerdeTıpı d)
        {
            b = default(CerceveTıpı);
            c = default(CaprazTıpı);
            d = default(PerdeTıpı);
            if (a == Ea2018BuildType.ÇerçeveliYapı)
            {
                b = CerceveTıpı.BetonarmeVeyaCelikCerceveli;
                d = PerdeTıpı.PerdesizYapı;
                c = CaprazTıpı.DiyagonalCaprazYok;
            }
            else if (a == Ea2018BuildType.CelikÇaprazlıYapı)
            {
                b = CerceveTıpı.DepremCerceveSistemiTasiyicisizCelikCaprazSistem;
                d = PerdeTıpı.PerdesizYapı;
                c = CaprazTıpı.CelikCaprazlıSistem;
            }
            else if (a == Ea2018BuildType.PerdeliYapı)
            {
                b = CerceveTıpı.BetonarmeVeyaCelikCerceveli;
                d = PerdeTıpı.BetonarmePerdelerVeyaCelikCaprazliPerdeler;
                c = CaprazTıpı.BetonarmeVeyaCelikCaprazlıSistem;
            }
            else
            {
                throw new System.Exception();
            }

        }
        public BKS2018 BinaKullanımSınıfı { get => GetBuildingUsageClass(); }
        BKS2018 GetBuildingUsageClass()
        {
            return default;
        }
        public DTS2018 DepremTasarımSınıfı { get => GetDesignClass(); }
        DTS2018 GetDesignClass()
        {
            return default;
        }
        /// <summary>
        /// bina önem katsayısı
        /// </summary>
        public float I { get; set; } = 1;
        public float n { get => avr; set => avr = value; }
        public float eksantiriste { get => avs; set => avs = value; }
        public float ye { get => avt; set => avt = value; }
        public YerHareketiDuzeyi YerHareketiDuzeyi { get => avu; set => avu = value; }
        public YerelZeminSınıfı YerelZeminSınıfı { get => avv; set => avv = value; }
        public DolguDuvarBağlantı DuvarBağlantıTipi { get => avw; set => avw = value; }
        public float Enlem { get => avx; set => avx = value; }
        public float Boylam { get => avy; set => avy = value; }
        public float Ss { get => avz; set => avz = value; }
        public float S1 { get => awa; set => awa = value; }
        /// <summary>
        /// Sds and Sd1 are the two values calculate_Ra reads to form TB. The numbered Sds1–Sds4 and
        /// Sd11–Sd14 are separate fields that calculate_Ra does not touch.
        /// </summary>
        public float Sds { get; set; }
        public float Sd1 { get; set; }

        public bool IsOnlyTensionBrace => true;
        public float Sds1 { get => awb; set => awb = value; }
        public float Sds2 { get => awc; set => awc = value; }
        public float Sds3 { get => awd; set => awd = value; }
        public float Sds4 { get => awe; set => awe = value; }
        public float Sd11 { get => awf; set => awf = value; }
        public float Sd12 { get => awg; set => awg = value; }
        public float Sd13 { get => awh; set => awh = value; }
        public float Sd14 { get => awi; set => awi = value; }
        public float BodrumKatÜstKotu { get => awj; set => awj = value; }
        public bool ISDüşeyModelDeprem { get => awm; set => awm = value; }
        public bool DynamicAccidentalTorsion { get => awn; set => awn = value; }
        public bool BodrumKatVarmı { get => awo; set => awo = value; }
        public float Cz { get => awk; set => awk = value; }
        public float DepremZeminGerilmeArttırım { get => awl; set => awl = value; }

        /// <summary>
        /// Deprem yükü azaltma katsayısı Ra(T) (TBDY 2018, 4.2.2), with the R given and the D of
        /// the direction's building type.
        /// </summary>
        public double calculate_Ra(double T, double Ruser, bool xdirection)
        {
            CalculateValuesFromBuildingType(xdirection ? BuildingTypeX : BuildingTypeY, out _, out var D);
            return calculate_Ra(T, xdirection, D.Value, Ruser / I);
        }
        public double calculate_Ra(double T, bool xdirection)
        {
            // R.Value is passed as Ruser, which resolves to the overload above. The result thus
            // uses the type's own R and D, with R divided by I; for ÇerçeveliYapı and I 1 that is
            // R 8 and D 3.
            CalculateValuesFromBuildingType(xdirection ? BuildingTypeX : BuildingTypeY, out var R, out _);
            return calculate_Ra(T, R.Value, xdirection);
        }
        /// <summary>
        /// Ra = R/I above TB, and D + (R/I - D) T/TB up to TB (TB = SD1/SDS).
        /// </summary>
        public double calculate_Ra(double T, bool xdirection, double Duser, double R_böl_I)
        {
            // Example: Sd1 0.5 and Sds 1.0 give TB 0.5. With D 3 and R/I 8, T 0.25 gives 3 + 5 ×
            // 0.25 / 0.5 = 5.5, and T 1 gives 8. If Sds is 0 and Sd1 positive, the float division
            // makes TB infinite, so the result is Duser for every finite T.
            double TB = Sd1 / Sds;
            // T equal to TB takes the second branch, which then gives exactly R_böl_I, so the two
            // branches meet at TB. At T 0 the result is Duser.
            return T > TB ? R_böl_I : Duser + (R_böl_I - Duser) * T / TB;
        }

    }
}
