/*
 * Supplies equivalent static earthquake loads and the matching code values for a building under
 * the TS EC8 inputs held in Info. CreateSeismicLoads is the main path: it gets the storey masses
 * of a block, derives the period T1 and the base shears, stores ag in the shared earthquake state,
 * and then writes the EX and EY storey and basement loads. Calculate_SarBodrum and
 * Calculate_Sarvertical read ag back from that state, so their results depend on whether
 * CreateSeismicLoads has run and on the ag it left. GetState builds a fresh state whose damping
 * values CreateResponseSpectrumLoads later reads back as the case values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.StructureElements.Frames;
using DepremDataBlocks = ZENTEZO.Structures.FeStructures.BuildingBlocks.BuildingBlock;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements;
using System.Windows;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Numerics;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake
{
    /// <summary>
    /// Equivalent static earthquake for TS EC8. It reads values already present in the state and
    /// has no mass eccentricity.
    /// </summary>
    public partial class EsdegerDepremEc8 : EsdegerEarthQuakeBase
    {
        /// <summary>
        /// The code values the loads are worked out by.
        /// </summary>
        public TsEarthquakeInfoEc8 Info;
        /// <summary>
        /// The "first" ground node is the first in node order, not the lowest one. With no ground
        /// node the lowest node Z is used, and 0 if the building has no nodes. Example: a top level
        /// of 0.6 and a lowest Z of -2.4 give 3.0.
        /// </summary>
        public override double? GetDepremAltKotuYüksekliği()
        {
            var bodrumlu = Info.BodrumKatVarmı;
            if (bodrumlu == false) return null;

            var zeminkotu = Yapı.StructuralBlockData.BuildingNodes.Where(c => c.IsZeminNode).ToList();
            var bodrumustkotim = Info.BodrumKatÜstKotu;
            var zeminkotu1 = zeminkotu.Count > 0 ? zeminkotu[0].Z : Yapı.StructuralBlockData.BuildingNodes.Select(c => c.Z).DefaultIfEmpty(0).Min();
            var abbodrumyüksekliği = bodrumustkotim - zeminkotu1;

            return abbodrumyüksekliği;
        }

        public override float GetMassEksantiriste()
        {
            return 0;

        }

        /// <summary>
        /// Any field added to TsEarthquakeInfoEc8 must also be copied here, or the copy returns its
        /// default value instead of the user's.
        /// </summary>
        public override CodeInfoBase GetEaCodeInfo()
        {
            var ucv = Info as CodeInfoBase;
            // Without a structure, Info itself is returned, so changes to the result affect Info.
            if (Yapı == null) return ucv;
            var info = new TsEarthquakeInfoEc8();

            info.structuretypex = Info.StructureTypeX;
            info.structuretypey = Info.StructureTypeY;
            info.Rx = Info.Rx;
            info.Ry = Info.Ry;
            info.Tb = Info.Tb;
            info.Ta = Info.Ta;
            info.I = Info.I;
            info.A0 = Info.A0;
            info.ye = Info.ye;
            info.eksantiriste = Info.eksantiriste;
            info.n = Info.n;
            info.ÖtelemeSınırYüzde50Arttır = Info.ÖtelemeSınırYüzde50Arttır;
            info.BodrumKatVarmı = Info.BodrumKatVarmı;
            info.BodrumKatÜstKotu = Info.BodrumKatÜstKotu;
            info.Cz = Info.Cz;
            info.DepremZeminGerilmeArttırım = Info.DepremZeminGerilmeArttırım;
            return info;



        }
        public override FeaState GetState()
        {
            // The cast relies on GetEaCodeInfo returning TsEarthquakeInfoEc8. Unlike
            // EarthquakeEc8, the damping values here are fixed at 2.
            var code = (TsEarthquakeInfoEc8)GetEaCodeInfo();
            // Rx and Ry here are this class's properties, so with no analysis data the Sar values
            // use a behaviour factor of 2. The dbSA values read the ag already in the current
            // state.
            return new EarthQuake_FeaState()
            {

                DepremState = new EarthQuakeState
                {
                    depremTeleme = new List<DisplacementCheckResult>(),
                    DynamicSpectrum = new EarthQuakeState.DynamicSpectrumInfo
                    {
                        EşitlikScale = 1,
                        GerçekKütleScale = 1,
                        MinKesmeScale = 1
                    },

                    StaticTorsion = new EarthQuakeState.ŞuanlıkCalistırılmıyor(),


                    StaticInfo = new EarthQuakeState.StaticBasestoryCalculationSectionGroup
                    {
                        As1 = -1,
                        BSr1 = -1,
                        Kc1 = 1,
                        Vt1 = -1,
                        Sar = (float)Calculate_Sar(false, code.Ta, Rx),
                        dbSA = (float)Calculate_SarBodrum(false, code.Ta),

                    },

                    StaticY = new EarthQuakeState.StaticBasestoryCalculationSectionGroup
                    {
                        As1 = -1,
                        BSr1 = -1,
                        Kc1 = 1,
                        Vt1 = -1,
                        Sar = (float)Calculate_Sar(true, code.Ta, Ry),
                        dbSA = (float)Calculate_SarBodrum(false, code.Ta),


                    },
                    StaticX = new EarthQuakeState.StaticBasestoryCalculationSectionGroup
                    {
                        As1 = -1,
                        BSr1 = -1,
                        Kc1 = 1,
                        Vt1 = -1,
                        Sar = (float)Calculate_Sar(false, code.Ta, Rx),
                        dbSA = (float)Calculate_SarBodrum(false, code.Ta),

                    },
                    ShearX = new EarthQuakeState.ShearCheckInfo
                    {
                        Cy1 = 1,
                        Py = 1,
                        Vsd = 1,
                        Qdesign = 1
                    },
                    ShearY = new EarthQuakeState.ShearCheckInfo
                    {
                        Cy1 = 1,
                        Py = 1,
                        Vsd = 1,
                        Qdesign = 1
                    },
                    DynamicX = new EarthQuakeState.ModalDynamicCalculationGroup
                    {
                        Fw1 = -1,
                        Sad1 = -1,
                        Sae1 = -1,
                        Tcx = Info.Tb,
                        Tx = Info.Ta,

                        ksiX = 2,
                        n=Info.n
                    },
                    DynamicY = new EarthQuakeState.ModalDynamicCalculationGroup
                    {
                        Fw1 = -1,
                        Sad1 = -1,
                        Sae1 = -1,
                        Tcy = Info.Tb,
                        Ty = Info.Ta,

                        n=Info.n,
                        ksiY=2

                    }
                ,



                }
            };
        }

        /// <summary>
        /// EN 1998-1, 4.3.3.2: T1 = Ct H^(3/4), Fb = Sd(T1) m λ with Sd(T1) >= 0.2 ag (3.2.2.5(4),
        /// ag = A0 I g) and λ = 0.85 where T1 <= 2 TC over more than two storeys; Fi = Fb zi mi /
        /// Σ zj mj as the EX and EY cases, acting at the accidental eccentricity ye of the storey's
        /// width (4.3.2); no extra top force. The basement's storeys take their masses times the
        /// state's ag, set here (CreateBasementLoads).
        /// </summary>
        public void CreateSeismicLoads(out double vtex, out double vtey, out double vtex_notmin, out double vtey_notmin, out double tepeFx, out double tepeFy, double bodrumkatıyüksekliği, DepremDataBlocks block)
        {
            var towernodes = TowerNodes(block);
            // levels is grouped by elevation, and basez is the base level those heights are taken
            // from.
            var levels = GetStoreyMasses(bodrumkatıyüksekliği, out var basez, towernodes);
            // H takes the last group's key as the top, so the groups must come in ascending
            // elevation, and an empty result throws in Last. Example: three storeys of 100 at 3, 6
            // and 9 above a base of 0 give m = 300 and H = 9.
            double m = levels.Sum(l => l.Sum(n => n.Value)), H = levels.Last().Key - basez;
            // The X structure type sets the period factor for both directions. Example: a factor
            // of 0.075 and H = 9 give 0.075 × 5.196 ≈ 0.39.
            double T1 = CalculationModifiers.CubicWoodEQFormulaFactor(Info.StructureTypeX) * Math.Pow(H, 0.75);
            // With the default Tb of 0.6 the limit is 1.2, so T1 = 0.39 over three storey groups
            // gives λ = 0.85, while two groups keep 1.
            double lambda = T1 <= 2 * Info.Tb && levels.Length > 2 ? 0.85 : 1;
            // ag must be set before the floor below and before CreateBasementLoads, which both
            // read it. Example: A0 = 0.4 and I = 1 give 0.4·g.
            Yapı.State.DepremState.ag = (float)(Info.A0 * Info.I * ZENTEZO.FiniteElements.Calculate.Gravity);
            double minimum = 0.2 * Yapı.State.DepremState.ag * m * lambda;
            // The values before the floor are returned as well, so callers can report how far the
            // spectral shear falls below the minimum.
            vtex_notmin = Calculate_Sar(true, T1, Info.Rx) * m * lambda;
            vtey_notmin = Calculate_Sar(false, T1, Info.Ry) * m * lambda;
            // Example: a spectral shear of 50 against a floor of 60 gives vtex = 60 while
            // vtex_notmin stays 50.
            vtex = Math.Max(vtex_notmin, minimum);
            vtey = Math.Max(vtey_notmin, minimum);
            tepeFx = tepeFy = 0;
            CreateStoreyLoads(levels, basez, "EX", vtex, 0, true, Info.ye, towernodes);
            CreateStoreyLoads(levels, basez, "EY", vtey, 0, false, Info.ye, towernodes);
            CreateBasementLoads(bodrumkatıyüksekliği, "EX", true);
            CreateBasementLoads(bodrumkatıyüksekliği, "EY", false);
        }


        /// <summary>
        /// EN 1998-1: dr = q de (4.3.4); dr ν <= 0.005 h, 0.0075 h with ductile non-structural
        /// elements (ÖtelemeSınırYüzde50Arttır), ν = 0.5 (4.4.3.2); θ = Ptot dr / (Vtot h) <= 0.10
        /// (4.4.2.2).
        /// </summary>
        protected override void GetStoryCheckLimits(bool xdirection, out double driftscale, out double driftlimit, out double thetascale, out double thetalimit)
        {
            // The cast holds in both branches of GetEaCodeInfo, because each returns a
            // TsEarthquakeInfoEc8. The same factor scales drift and θ, and a zero Rx or Ry falls
            // back to Rx through calculate_Ra.
            var info = (TsEarthquakeInfoEc8)GetEaCodeInfo();
            driftscale = thetascale = info.calculate_Ra(0, xdirection, xdirection ? info.Rx : info.Ry);
            // Dividing by ν = 0.5 turns the limits into 0.01 or 0.015 of the storey height.
            driftlimit = (Info.ÖtelemeSınırYüzde50Arttır ? 0.0075 : 0.005) / 0.5;
            thetalimit = 0.10;
        }

        private double GetPeriodRatioFactor(double a, double b)
        {
            // Gives 2π·(min/max + 0.5). Example: periods of 1 and 2 give 2π·1.0 ≈ 6.28. A zero
            // period makes the ratio infinite.
            return (2 * Math.PI) * (1.0 / ((b > a ? b : a) / (b < a ? b : a)) + 0.5);
        }


        /// <summary>
        /// Like EarthquakeEc8, both directions read the X analysis data. The fallback is 2.
        /// </summary>
        public override DepremStandart StandartType => DepremStandart.EC8;

        public override double Rx
        {
            get
            {
                // An AnlysisिDataX list that is not null but empty throws in First.
                if (DesingCode.Code.CodeSettings.CodeName == "E-2017")
                    return 329.02634f;
                else if (Yapı.EarthQuakeData.AnlysisिDataX != null)
                    return Yapı.EarthQuakeData.AnlysisिDataX.OrderByDescending(c => c.Ta).First().R;
                return 2;
            }

        }
        public override double Ry
        {
            get
            {
                if (DesingCode.Code.CodeSettings.CodeName == "E-2017")
                    return 329.02634f;
                else if (Yapı.EarthQuakeData.AnlysisिDataX != null)
                    return Yapı.EarthQuakeData.AnlysisिDataX.OrderByDescending(c => c.Ta).First().R;
                return 2;
            }
        }
        public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
        {
            // Unlike EarthquakeEc8, no analysis runs and newstates always stays null.
            newstates = null;
            // Builds the cases from the damping values in the state without running an analysis.
            var loadx = new LoadCaseResponseSpectrum(string.Format("{0}_EX", 102), Value: (float)Yapı.State.DepremState.DynamicX.ksiX);
            // Only a name and Value are set on each case. The Value is the damping that GetState
            // fixed at 2, unless the state was changed since.
            var loady = new LoadCaseResponseSpectrum(string.Format("{0}_EY", 103), Value: (float)Yapı.State.DepremState.DynamicY.ksiY);



            // No modal case is returned with these two cases.
            return new LoadCaseBase[] { loadx, loady };
        }


        protected override void CalculateInner()
        {

        }

        public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
        {
            var code = GetEaCodeInfo();
            // -1 is reached only when both Yapı and Info are null. With Yapı set and Info null,
            // the copy in GetEaCodeInfo throws first.
            if (code is null) return -1;


            double el;
            // The copy made above is discarded, and only its null check affects the result.
            el = CalculateEc8Sar(xdirection, T, userR);


            return el;
        }

        public override double Calculate_SarBodrum(bool xdirection, double T)
        {
            var code = GetEaCodeInfo();
            if (code is null) return -1;


            // T is not used. ag comes from the state, so before CreateSeismicLoads sets it the
            // result rests on whatever ag the state holds, and it is 0 when ag is 0.
            var al0 = Yapı.State.DepremState.ag;

            double etato = calculateat0(xdirection);
            var S = etato * al0;
            double scb = S;

            return scb;
        }






        public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
        {

            // Both shears are ignored, so the equivalent static scale is always neutral.
            return 1;
        }


        public override double Calculate_Sarvertical(double T)
        {
            var code = GetEaCodeInfo();
            if (code is null) return -1;
            // Like Calculate_SarBodrum, the vertical value scales with the ag last stored in the
            // state.
            var al0 = Yapı.State.DepremState.ag;


            var etav = verticalNormalizedStrengthResponseSpectrum(T);

            return etav * al0;
        }

        /// <summary>
        /// Always returns 1 and reads no analysis results.
        /// </summary>
        public override double Column_ShearWallRatio()
        {
            return 1;
        }
    }
}
