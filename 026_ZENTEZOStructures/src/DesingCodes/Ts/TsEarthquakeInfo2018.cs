using ZENTEZO.Structures.DesingCodes.CodeInfos;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Seismic settings under the 2018 code: building type per direction, ground motion level, soil
    /// class, site coordinates and spectral values. Inherits the shared code-info base.
    /// </summary>
    public class TsEarthquakeInfo2018 : ZENTEZO.Structures.DesingCodes.CodeInfos.CodeInfoBase
    {

        /// <summary>
        /// Static factory for a prepared instance. Callers must handle a null result.
        /// </summary>
        public static ZENTEZO.Structures.DesingCodes.Ts.TsEarthquakeInfo2018 CreateTestData()
        {
            return null;
        }

        /// <summary>
        /// Returns a TsEarthquakeInfo2018 or null, so callers must check the result before using
        /// it.
        /// </summary>
        public ZENTEZO.Structures.DesingCodes.Ts.TsEarthquakeInfo2018 CreateCopy()
        {
            return null;
        }

        /// <summary>
        /// Both outputs are nullable. A null R or D means the building type gives no value, and
        /// callers must check before using it.
        /// </summary>
        public static void CalculateValuesFromBuildingType(ZENTEZO.Structures.DesingCodes.Ts.Ea2018BuildType type, out float? R, out float? D)
        {
            R = null;
            D = null;
        }

        /// <summary>
        /// Read-only and derived from the other settings, so it has no setter. The Y variant below
        /// follows the same rule.
        /// </summary>
        public bool RequireKolonMafsallıX
        {
            get { return true; }
        }

        public bool RequireKolonMafsallıY
        {
            get { return true; }
        }

        /// <summary>
        /// Method form of the X-direction hinge-analysis check. Keep it consistent with the
        /// matching Y method.
        /// </summary>
        public bool IsrequireMafsallıanalizX()
        {
            return true;
        }

        public bool IsrequireMafsallıanalizY()
        {
            return true;
        }

        public bool ÖtelemeSınırYüzde50Arttır
        {
            get { return true; }
            set
            {
            }
            }

        /// <summary>
        /// Building type for the X direction. It is the input to CalculateValuesFromBuildingType
        /// and UpdateSuneklikInfo.
        /// </summary>
        public ZENTEZO.Structures.DesingCodes.Ts.Ea2018BuildType BuildingTypeX
        {
            get { return default(ZENTEZO.Structures.DesingCodes.Ts.Ea2018BuildType); }
            set
            {
            }
            }

        public ZENTEZO.Structures.DesingCodes.Ts.Ea2018BuildType BuildingTypeY
        {
            get { return default(ZENTEZO.Structures.DesingCodes.Ts.Ea2018BuildType); }
            set
            {
            }
            }

        /// <summary>
        /// Splits one building type into three ductility parts: frame, brace and wall. All three
        /// are out parameters, so each is assigned on every path.
        /// </summary>
        private void UpdateSuneklikInfo(ZENTEZO.Structures.DesingCodes.Ts.Ea2018BuildType buildtype, out ZENTEZO.Structures.DesingCodes.Ts.CerceveTıpı cercevesunek, out ZENTEZO.Structures.DesingCodes.Ts.CaprazTıpı caprazsunek, out ZENTEZO.Structures.DesingCodes.Ts.PerdeTıpı perdesunek)
        {
            cercevesunek = default(ZENTEZO.Structures.DesingCodes.Ts.CerceveTıpı);
            caprazsunek = default(ZENTEZO.Structures.DesingCodes.Ts.CaprazTıpı);
            perdesunek = default(ZENTEZO.Structures.DesingCodes.Ts.PerdeTıpı);
        }

        /// <summary>
        /// Read-only class exposed publicly. The value is produced by the private GetBks method.
        /// </summary>
        public ZENTEZO.Structures.DesingCodes.CodeInfos.BKS2018 BinaKullanımSınıfı
        {
            get { return default(ZENTEZO.Structures.DesingCodes.CodeInfos.BKS2018); }
        }

        private ZENTEZO.Structures.DesingCodes.CodeInfos.BKS2018 GetBks()
        {
            return default(ZENTEZO.Structures.DesingCodes.CodeInfos.BKS2018);
        }

        /// <summary>
        /// Read-only class exposed publicly. The value is produced by the private getdts method.
        /// </summary>
        public ZENTEZO.Structures.DesingCodes.CodeInfos.DTS2018 DepremTasarımSınıfı
        {
            get { return default(ZENTEZO.Structures.DesingCodes.CodeInfos.DTS2018); }
        }

        private ZENTEZO.Structures.DesingCodes.CodeInfos.DTS2018 getdts()
        {
            return default(ZENTEZO.Structures.DesingCodes.CodeInfos.DTS2018);
        }

        public float I
        {
            get { return 0F; }
            set
            {
            }
            }

        public float n
        {
            get { return 0F; }
            set
            {
            }
            }

        public float eksantiriste
        {
            get { return 0F; }
            set
            {
            }
            }

        public float ye
        {
            get { return 0F; }
            set
            {
            }
            }

        public ZENTEZO.Structures.DesingCodes.Ts.YerHareketiDuzeyi YerHareketiDuzeyi
        {
            get { return default(ZENTEZO.Structures.DesingCodes.Ts.YerHareketiDuzeyi); }
            set
            {
            }
            }

        public ZENTEZO.Structures.DesingCodes.Ts.YerelZeminSınıfı YerelZeminSınıfı
        {
            get { return default(ZENTEZO.Structures.DesingCodes.Ts.YerelZeminSınıfı); }
            set
            {
            }
            }

        public ZENTEZO.Structures.DesingCodes.Ts.DolguDuvarBağlantı DuvarBağlantıTipi
        {
            get { return default(ZENTEZO.Structures.DesingCodes.Ts.DolguDuvarBağlantı); }
            set
            {
            }
            }

        /// <summary>
        /// Enlem and Boylam are the site coordinates, paired with the spectral values Ss and S1
        /// below.
        /// </summary>
        public float Enlem
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Boylam
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Ss
        {
            get { return 0F; }
            set
            {
            }
            }

        public float S1
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Sds
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Sd1
        {
            get { return 0F; }
            set
            {
            }
            }

        /// <summary>
        /// Read-only and derived, so it cannot be set directly.
        /// </summary>
        public bool IsOnlyTensionBrace
        {
            get { return true; }
        }

        /// <summary>
        /// The numbered Sds and Sd1 values are kept apart from the single Sds and Sd1, so setting
        /// one does not change the other.
        /// </summary>
        public float Sds1
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Sds2
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Sds3
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Sds4
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Sd11
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Sd12
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Sd13
        {
            get { return 0F; }
            set
            {
            }
            }

        public float Sd14
        {
            get { return 0F; }
            set
            {
            }
            }

        public float BodrumKatÜstKotu
        {
            get { return 0F; }
            set
            {
            }
            }

        public bool ISDüşeyModelDeprem
        {
            get { return true; }
            set
            {
            }
            }

        public bool DynamicAccidentalTorsion
        {
            get { return true; }
            set
            {
            }
            }

        public bool BodrumKatVarmı
        {
            get { return true; }
            set
            {
            }
            }

        public float Cz
        {
            get { return 0F; }
            set
            {
            }
            }

        public float DepremZeminGerilmeArttırım
        {
            get { return 0F; }
            set
            {
            }
            }

        /// <summary>
        /// Overload that takes a user R value. Its parameter order differs from the 2007 method, so
        /// positional calls do not carry over between the two classes.
        /// </summary>
        public double calculate_Ra(double T, double Ruser, bool xdirection)
        {
            return 0.0;
        }

        /// <summary>
        /// Overload with no user values. R is taken from the stored building type for the chosen
        /// direction.
        /// </summary>
        public double calculate_Ra(double T, bool xdirection)
        {
            return 0.0;
        }

         /// <summary>
         /// Overload that takes a user D value and a ratio of R to I, instead of R itself.
         /// </summary>
         public double calculate_Ra(double T, bool xdirection, double Duser, double R_böl_I)
        {
            return 0.0;
        }

        public TsEarthquakeInfo2018()
        {
        }

    }
}
