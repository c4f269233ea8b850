/*
 * TsEarthquakeInfoEc8 holds a structure's seismic inputs and derives two period-dependent values
 * from them. One is a spectral value that rises with period up to Ta and is constant after it. The
 * other is a reduction factor that ramps from 1.5 to the direction's R. R comes from a fixed table
 * keyed by StructureTypeX or StructureTypeY, and the caller can override it. EarthquakeEc8
 * implements the earthquake code base with overrides that, as shown, return 0, null or true. It
 * also keeps caller-assigned shear and moment values and a private table of ratios per structure
 * type.
 */
using STAAD;
using ZENTEZO.Loads;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.DesingCodes.Spectrums;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using System;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Panels;
using ZENTEZO.FiniteElements.Panels.PanelResults;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Graphics.Drawing.GraphicClasses;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Geometries;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.Connections.ConnectorGenerals;
using ZENTEZO.SectionUserInterfaces;
using ZENTEZO.Structures.FeStructures.Diafram;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake
{
    /// <summary>
    /// R is looked up per direction, so X and Y can carry different structure types and reduction
    /// factors.
    /// </summary>
    public class TsEarthquakeInfoEc8 : CodeInfoBase
    {

        public StructureType StructureTypeX { get; set; }
        public StructureType StructureTypeY { get; set; }


        /// <summary>
        /// A fixed table from structure type to R, where several types share a value; for example,
        /// KalendametaliYapılar and CerceveliveCercevesizBinalar1 both give 8.
        /// </summary>
        float GetRvalue(StructureType tip)
        {
            switch (tip)
            {
                case StructureType.CerceveliveCercevesizBinalar1:
                    return 8;
                case StructureType.CerceveliveCercevesizBinalar2:
                    return 7;
                case StructureType.CerceveliveCercevesizBinalar3:
                    return 5.5f;
                case StructureType.CerceveliveCercevesizBinalar4:
                    return 6;
                case StructureType.KalendametaliYapılar:
                    return 8;
                case StructureType.OrguToplamList:
                    return 7;
                case StructureType.Cantileverler:
                    return 2;
                case StructureType.Sarkacform:
                    return 2;
                case StructureType.TekKatOrguveKuleformYapılar:
                    return 4;
                case StructureType.ChevronliPerdtBrac:
                    return 2.5f;
                case StructureType.TekKatlıYapılar:
                    return 4;
                case StructureType.VPerdeliYapılar1:
                    return 5;

                case StructureType.SistemselYapilar:
                    return 7.5f;
                default:
                    break;
            }
            // An unlisted type gets R = 1. In calculate_Ra that gives 1.5 + (1 − 1.5)·T/Ta, which
            // falls from 1.5 at T = 0 to 1 at T = Ta.
            return 1;
        }


        /// <summary>
        /// Zemin Tabaka Sayısı min 4
        /// </summary>
        public float n { get; set; }
        public float eksantiriste { get; set; }
        public float ye { get; set; }
        public float A0 { get; set; }
        /// <summary>
        /// With the default 1, the (I − 1) term in calculateA_t vanishes, and the short-period
        /// branch becomes the power curve alone.
        /// </summary>
        public float I { get; set; } = 1;
        /// <summary>
        /// Divides T in both calculateA_t and calculate_Ra and splits each into a rising and a
        /// constant branch, so it must be non-zero.
        /// </summary>
        public float Ta { get; set; }
        public float Tb { get; set; }

        public bool BodrumKatVarmı { get; set; } = true;
        public float BodrumKatÜstKotu { get; set; } = 0;
        /// <summary>
        /// Multiplies both branches of calculateA_t linearly.
        /// </summary>
        public float Cz { get; set; } = -1;
        /// <summary>
        /// Raised to the power 1.5 in calculateA_t, so the default 1.4 contributes a factor of
        /// about 1.657.
        /// </summary>
        public float DepremZeminGerilmeArttırım { get; set; } = 1.4f;


        /// <summary>
        /// 3.20
        /// </summary>
        public double calculateA_t(double T, double? st = null)
        {
            double a_t;
            // The short branch is 0 at T = 0 and meets the long branch at T = Ta, where (1 + (I −
            // 1))·1 = I. With Cz = 1, A0 = 0.3, I = 1, Ta = 0.5 and T = 0.25, it gives
            // 0.3·1.657·0.5^1.25 ≈ 0.209, and any T above 0.5 gives 0.3·1.657 ≈ 0.497.
            if (T <= Ta)
            {
                a_t = Cz * (double)A0 * (1 + (I - 1) * T / Ta)
               * Math.Pow((double)DepremZeminGerilmeArttırım, 1.5) *
               Math.Pow(T / Ta, 1.25);
                return a_t;
            }
            else
            {
                a_t = Cz * (double)A0 * I * Math.Pow((double)DepremZeminGerilmeArttırım, 1.5);
                return a_t;
            }

        }

        public double calculate_Ra(double T, bool xdirection, double? Ruser = null)
        {
            // Starts as a float 0 and is always replaced by the tabled R of the chosen direction.
            var rval = 0f;
            if (xdirection)
                rval = GetRvalue(StructureTypeX);
            else
            {
                rval = GetRvalue(StructureTypeY);
            }

            // A user R replaces the tabled value but follows the same ramp. For example, R = 8, Ta
            // = 0.5 and T = 0.25 give 1.5 + 6.5·0.5 = 4.75, and T ≥ 0.5 gives 8. Both branches
            // equal R at T = Ta.
            if (Ruser == null)
            {
                //Ra = 1.5 + (R - 1.5) T/Ta ≤ R for T < Ta
                //Ra = R for T ≥ Ta
                if (T <= Ta) return 1.5f + (rval - 1.5f) * T / Ta;
                else
                {
                    return rval;
                }
            }
            else
            {
                var r = Ruser.Value;
                if (T <= Ta) return 1.5f + (r - 1.5f) * T / Ta;
                else
                {
                    return r;
                }
            }
        }

    }

    /// <summary>
    /// As shown, its overrides return 0, null or true, and the shear and moment properties keep
    /// whatever callers assign.
    /// </summary>
    public class EarthquakeEc8 : EartQuakeCodeBase
    {
        internal EarthquakeEc8()
        {

        }

        public EarthquakeEc8(Structure yapı, CodeGroup group, TsEarthquakeInfoEc8 info)
        {
        }

        public override bool IsContainEarthQuakeForce()
        {
            return true;
        }

        public override double? GetDepremAltKotuYüksekliği()
        {
            return null;
        }

        public override SpectrumBase GetSpectrum()
        {
            return null;
        }


        public override float GetMassEksantiriste()
        {
            return 0;
        }

        internal override float GetStatic_ATorsion_EksantirsteScale()
        {
            return 0;
        }


        public override void ControlDeflection(LoadCaseResponseSpectrumBZ depremyükü)
        {
        }


        public override CodeInfoBase GetEaCodeInfo()
        {
            return null;
        }

        public override FeaState GetState()
        {
            return null;
        }




        public double KesmeX { get; set; }

        public double KesmeX_Yaklasık { get; set; }
        public double KesmeY { get; set; }
        public double KesmeY_Yaklasık { get; set; }


        public double MomentX { get; set; }
        public double MomentY { get; set; }




        public override double Rx => 0;
        public override double Ry => 0;

        /// <summary>
        /// Being an out parameter, newstates has to be assigned before returning, so it is set to
        /// null along with the returned loads.
        /// </summary>
        public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
        {
            newstates = null;
            return null;
        }



        public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
        {
            return 0;
        }


        public override double Calculate_SarBodrum(bool xdirection, double T)
        {
            return 0;
        }

        protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {

            return null;
        }

        protected override LoadCaseBase[] CreateLoadsPreAnalysisInner(Solver solver)
        {

            return null;
        }


        public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
        {
            return 0;
        }






        protected override void CalculateInner()
        {


        }


        public override double Calculate_Sarvertical(double T)
        {

            return 0;
        }

        public override double Column_ShearWallRatio()
        {
            return 0;
        }

        protected override LoadCombination[] CreateElementWiseLoadsInner(CodeDesignerBase codedesigner, Frame frame)
        {
            return null;
        }

        /// <summary>
        /// 1.25*0.8 manauel matis hesabı asma durumu için
        /// </summary>
        /// <param name="tip"></param>
        private float calculatekapasiteçarpan(StructureType tip)
        {
            // Three cases use integer division (36 / 9, 16 / 4, 20 / 5) but divide exactly to 4.
            // The others have a float divisor, for example 29 / 8f = 3.625 and 11 / 2.5f = 4.4.
            switch (tip)
            {
                case StructureType.CerceveliveCercevesizBinalar1:
                    return 36 / 9;
                case StructureType.CerceveliveCercevesizBinalar2:
                    return 29 / 8f;
                case StructureType.CerceveliveCercevesizBinalar3:
                    return 22 / 7f;
                case StructureType.CerceveliveCercevesizBinalar4:
                    return 25 / 9f;
                case StructureType.KalendametaliYapılar:
                    return 36 / 9;
                case StructureType.OrguToplamList:
                    return 29 / 8f;
                case StructureType.Cantileverler:
                    return 9 / 2f;
                case StructureType.Sarkacform:
                    return 9 / 2f;
                case StructureType.TekKatOrguveKuleformYapılar:
                    return 16 / 4;
                case StructureType.ChevronliPerdtBrac:
                    return 11 / 2.5f;
                case StructureType.TekKatlıYapılar:
                    return 16 / 4;
                case StructureType.VPerdeliYapılar1:
                    return 20 / 5;
                case StructureType.SistemselYapilar:
                    return 29 / 8f;
                default:
                    break;
            }
            // An unlisted type gets 4, the same as the first case.
            return 36 / 9;
        }



    }
}
