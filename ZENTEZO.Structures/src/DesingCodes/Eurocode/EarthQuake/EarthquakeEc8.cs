/*
 * Implements the EC8 earthquake code for a Structure. It turns the TsEarthquakeInfoEc8 input into
 * spectrum ordinates, load cases and the earthquake part of Yapı.State. GetState builds a fresh
 * state in which -1 marks values not yet computed and 1 marks neutral scales.
 * CreateResponseSpectrumLoads runs one response spectrum analysis, works through the pending
 * spectrum items and then rewrites the static and dynamic groups of Yapı.State.DepremState,
 * including ag, which Calculate_SarBodrum and Calculate_Sarvertical read. ControlDeflection
 * appends drift checks to that same state, CreateLoadsAfterAnalysisInner derives base shear scales
 * from the Z case, and CreateElementWiseLoads reads results 102 and 103, the numbers used in the
 * EX and EY case names.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;

using ZENTEZO.Structures.StructureElements;


using ZENTEZO.FiniteElements;


using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Numerics;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using Vector3D = ZENTEZO.Graphics.Vector3d;



namespace ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake
{
    public partial class EarthquakeEc8 : EartQuakeCodeBase
    {
        /// <summary>
        /// Input parameters; GetEaCodeInfo copies them into a new record on every call, and most
        /// calculations here read them directly.
        /// </summary>
        public TsEarthquakeInfoEc8 Info;
        /// <summary>
        /// Backing fields for the Kesme and Moment properties; only kesmex is written inside this
        /// class, in CreateResponseSpectrumLoads, and the others change only through their setters.
        /// </summary>
        private double kesmex, kesmex_yaklasık, kesmey, kesmey_yaklasık;
        private double momentx, momenty;

        /// <summary>
        /// Leaves Yapı, Info and DesingCode unassigned, so they must be set before any member that
        /// reads them is called.
        /// </summary>
        internal EarthquakeEc8()
        {

        }
        public EarthquakeEc8(Structure yapı, CodeGroup group, TsEarthquakeInfoEc8 info)
        {
            Yapı = yapı;
            Info = info;
            DesingCode = group;
        }
        /// <summary>
        /// Always true, so callers always treat this code as producing earthquake forces.
        /// </summary>
        public override bool IsContainEarthQuakeForce()
        {

            return true;
        }

        /// <summary>
        /// Returns null without a basement. Otherwise it returns the basement top level minus the Z
        /// of the first ground node (the lowest node where none is marked as ground). Example: a top level
        /// of 0.6 and ground Z of 0 give 0.6.
        /// </summary>
        public override double? GetDepremAltKotuYüksekliği()
        {
            var bodrumlu = Info.BodrumKatVarmı;
            if (bodrumlu == false) return null;

            var zeminkotu = Yapı.StructuralBlockData.BuildingNodes.Where(c => c.IsZeminNode).ToList();

            var bodrumustkotim = Info.BodrumKatÜstKotu;
            // With several ground nodes, the first in list order is used, not the lowest; with no
            // nodes at all, DefaultIfEmpty makes the fallback 0.
            var zeminkotu1 = zeminkotu.Count > 0 ? zeminkotu[0].Z : Yapı.StructuralBlockData.BuildingNodes.Select(c => c.Z).DefaultIfEmpty(0).Min();
            var abbodrumyüksekliği = bodrumustkotim - zeminkotu1;

            return abbodrumyüksekliği;
        }

        public override SpectrumBase GetSpectrum()
        {
            // No spectrum object is returned; the response spectrum cases instead carry their own
            // ordinate tables built from Calculate_Sar.
            return null;



        }

        /// <summary>
        /// Returns 0 whenever eksantiriste is 0, because that value only switches the calculation
        /// on; otherwise (n−1)/(n−0.5)·I/A0/100, capped at 0.5. With the defaults n=2, I=1 and
        /// A0=0.4: 1/1.5 = 0.667, /0.4 = 1.667, /100 = 0.0167.
        /// </summary>
        public override float GetMassEksantiriste()
        {
            if (Info.eksantiriste == 0)
                return 0;
            var evm = (Info.n - 1) / (Info.n - 0.5f);
            var dnm_1 = evm * Info.I / Info.A0 / 100;
            if (dnm_1 > 0.5)
                dnm_1 = 0.5f;
            return dnm_1;


        }

        internal override float GetStatic_ATorsion_EksantirsteScale()
        {
            // A scale of 1 plus 1.7 times the mass eccentricity; the 0.0167 from the defaults
            // gives 1.028, and 1 is returned when eksantiriste is 0.
            return Info.eksantiriste == 0 ? 1 : 1 + 1.7f * GetMassEksantiriste();
        }
        /// <summary>
        /// Builds one drift check per storey entry in each direction. The limit is a drift ratio
        /// times the storey reference height hi, and the results are added to the state's
        /// depremTeleme list.
        /// </summary>
        public override void ControlDeflection(LoadCaseResponseSpectrum depremyükü)
        {
            LoadCaseResponseSpectrum a = depremyükü;
            var yer = Yapı.StructuralBlockData.GetMasterLevels();
            List<DisplacementCheckResult> sonuç = new List<DisplacementCheckResult>();
            float limitoteleme;
            foreach (var itemx in a.AnlysisिDataX)
            {
                // The levels up to and including the checked one. The height hi is measured from
                // the nearest master level below the checked one (the last in that range if none).
                var lns = Yapı.LevelData.Level.TakeUntil(c => c != itemx.Level).Append(itemx.Level);
                var bolge = lns.TakeWhileInRange<MasterLevel>(yer).Last();
                // Example: a level at 6 with master levels at 0 and 3 gives differences 6 and 3,
                // so hi is 3. The fallback applies only when no master level lies strictly below.
                var hi = yer.Select(c => itemx.Level.Elevation - c.Elevation).Where(d => d > 0).MinOrNull() ?? itemx.Level.Elevation - bolge.Elevation;

                // The ratio is 0.0075 only when the 50 % flag is set and either the X type is
                // sbuduvar or ssüneklik, or eccentricity is nonzero and the type is neither
                // tbuduvar nor tsüneklik; otherwise it is 0.005. With hi = 3 this gives 0.0225 or
                // 0.015.
                if (Info.ÖtelemeSınırYüzde50Arttır == false)
                    limitoteleme = 0.005f;
                else if ((Info.StructureTypeX == StructureType.sbuduvar || Info.StructureTypeX == StructureType.ssüneklik ||
                       (Info.eksantiriste != 0 && Info.StructureTypeX != StructureType.tbuduvar && Info.StructureTypeX != StructureType.tsüneklik)))
                    limitoteleme = 0.0075f;
                else
                    limitoteleme = 0.005f;

                limitoteleme *= hi;
                sonuç.Add(new DisplacementCheckResult(itemx.StoryA, Vector3D.LeftDirection, itemx.MaxNodeDisplacementX, itemx.MaxNodeDeltaX, limitoteleme, itemx.DeltaXCombination));
            }
            // Same rules as the X pass, but tested against StructureTypeY and recorded along
            // ForwardDirection with the Y displacements.
            foreach (var itemx in a.AnlysisिDataY)
            {
                var lns = Yapı.LevelData.Level.TakeUntil(c => c != itemx.Level).Append(itemx.Level);
                var bolge = lns.TakeWhileInRange<MasterLevel>(yer).Last();
                var hi = yer.Select(c => itemx.Level.Elevation - c.Elevation).Where(d => d > 0).MinOrNull() ?? itemx.Level.Elevation - bolge.Elevation;

                if (Info.ÖtelemeSınırYüzde50Arttır == false)
                    limitoteleme = 0.005f;
                else if ((Info.StructureTypeY == StructureType.sbuduvar || Info.StructureTypeY == StructureType.ssüneklik ||
                       (Info.eksantiriste != 0 && Info.StructureTypeY != StructureType.tbuduvar && Info.StructureTypeY != StructureType.tsüneklik)))
                    limitoteleme = 0.0075f;
                else
                    limitoteleme = 0.005f;

                limitoteleme *= hi;
                sonuç.Add(new DisplacementCheckResult(itemx.StoryA, Vector3D.ForwardDirection, itemx.MaxNodeDisplacementY, itemx.MaxNodeDeltaY, limitoteleme, itemx.DeltaYCombination));
            }
            // Appends without clearing, so repeated calls keep adding entries until GetState
            // supplies a new empty list.
            Yapı.State.DepremState.depremTeleme.AddRange(sonuç);
        }
        
        /// <summary>
        /// Creates a new record each call and copies the listed fields, writing the type fields
        /// directly; fields not listed keep the record's defaults.
        /// </summary>
        public override CodeInfoBase GetEaCodeInfo()
        {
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
        /// <summary>
        /// The Sar values call Calculate_Sar with Ta and the Rx and Ry properties. The dbSA values
        /// call Calculate_SarBodrum, which reads the current Yapı.State ag, so Yapı.State must
        /// already exist and ag is whatever was last stored. StaticInfo and StaticX receive
        /// identical values.
        /// </summary>
        public override FeaState GetState()
        {
            var code = Info;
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

                        ksiX = Info.ye,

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
                        ksiY=Info.ye

                    }
                ,
                    AlfaP = new float[1] { 0 },


                }
            };
        }

        /// <summary>
        /// Plain accessors over the backing fields; KesmeX shows the last value computed by
        /// CreateResponseSpectrumLoads.
        /// </summary>
        public double KesmeX
        {
            get => kesmex;
            set => kesmex = value;
        }

        public double KesmeX_Yaklasık
        {
            get => kesmex_yaklasık;
            set => kesmex_yaklasık = value;
        }

        public double KesmeY
        {
            get => kesmey;
            set => kesmey = value;
        }

        public double KesmeY_Yaklasık
        {
            get => kesmey_yaklasık;
            set => kesmey_yaklasık = value;
        }

        public double MomentX
        {
            get { return momentx; }
            set { momentx = value; }
        }


        public double MomentY
        {
            get { return momenty; }
            set { momenty = value; }
        }

        public override DepremStandart StandartType => DepremStandart.EC8;

        /// <summary>
        /// For the code name "E-2017", calculate_Ra returns a fixed constant. Otherwise R comes
        /// from the X analysis entry with the largest Ta, and 2 is used when that data is null; a
        /// non-null but empty list makes First throw.
        /// </summary>
        public override double Rx
        {
            get
            {
                if (DesingCode.Code.CodeSettings.CodeName == "E-2017")
                    return Info.calculate_Ra(Yapı.LevelData.LongestPeriod, true);
                else if (Yapı.EarthQuakeData.AnlysisिDataX != null)
                    return Yapı.EarthQuakeData.AnlysisिDataX.OrderByDescending(c => c.Ta).First().R;
                return 2;
            }
        }
        /// <summary>
        /// Computed by the same steps and from the same X inputs as Rx, so both properties return
        /// the same value.
        /// </summary>
        public override double Ry
        {
            get
            {
                if (DesingCode.Code.CodeSettings.CodeName == "E-2017")
                    return Info.calculate_Ra(Yapı.LevelData.LongestPeriod, true);
                else if (Yapı.EarthQuakeData.AnlysisिDataX != null)
                    return Yapı.EarthQuakeData.AnlysisिDataX.OrderByDescending(c => c.Ta).First().R;
                return 2;
            }
        }
        /// <summary>
        /// Runs the response spectrum analysis once. It then processes each spectrum work item,
        /// updates the static and dynamic parts of the state, and returns the EX and EY load cases
        /// and their modal case.
        /// </summary>
        public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
        {
            // Always null on return; no per-case states are produced here.
            newstates = null;

            // The lowest level's elements are handed to the spectrum model as the base.
            var basestory = Yapı.StructuralBlockData.GetTheLowestLevel();

            // These names hide the Rx and Ry properties. The values are the damping ratios ksiX
            // and ksiY, which are stored as the case Value.
            // The cases rest on one modal case and tabulate Sar(T) of the code values (every
            // 0.02 s up to 10 s, with TA and TB).
            float Rx = (float)Yapı.State.DepremState.DynamicX.ksiX, Ry= (float)Yapı.State.DepremState.DynamicY.ksiY;
            var modal = new LoadCaseModal { Name = "MODAL", ExternalCase = false };
            // 501 grid periods from 0 to 10 s in 0.02 s steps, plus Ta and Tb, in ascending order.
            // Distinct drops Ta or Tb only when it equals a grid value exactly.
            var periods = Enumerable.Range(0, 501).Select(i => i * 0.02).Concat(new double[] { Info.Ta, Info.Tb }).Distinct().OrderBy(t => t).ToArray();
            // The case is named "102_EX". Its ordinates come from Calculate_Sar with the flag true
            // and Info.Rx, while the Y case uses false and Info.Ry.
            var loadx = new LoadCaseResponseSpectrum(string.Format("{0}_EX", 102))
            {
                LoadType = LoadType.EarthquakeX,
                Description = Info.StructureTypeX.ToString(),
                Value = Rx,
                ModalCase = modal, Direction = CaseDirection.X, SpectrumDirection = SpectrumDirection.X,
                ExternalCase = false,
                SpectrumPeriods = periods, SpectrumAccelerations = periods.Select(t => Calculate_Sar(true, t, Info.Rx)).ToArray(),
            };

            var loady = new LoadCaseResponseSpectrum(string.Format("{0}_EY", 103))
            {
                LoadType = LoadType.EarthquakeY,
                Description = Info.StructureTypeY.ToString(),
                Value = Ry,
                ModalCase = modal, Direction = CaseDirection.Y, SpectrumDirection = SpectrumDirection.Y,
                ExternalCase = false,
                SpectrumPeriods = periods, SpectrumAccelerations = periods.Select(t => Calculate_Sar(false, t, Info.Ry)).ToArray(),
            };



            // Both cases share one model with CQC3 modal combination; Info.I is passed divided by
            // 100.
            var spectrumModel = new LinearResponseSpectrumModel(solver, loadx, loady, basestory.Eleman, Info.I / 100, SpectrumMethod.CQC3);
            var anlysg = new FiniteElements.Analysis.AnalysisOptions.ResponseSpectrumAnalysisOptions();


            var analysis = spectrumModel.CreateAnalysis(anlysg);


            var preciseWidth = true;
            float kesmecollection = 0;

            var basestorystoryseçim = Yapı.LevelData.GetSpecialStory(this);

            var worklist = Yapı.State.DepremState.inSpectrumDatas.ToArray();

            IEnumerable<LevelData.DerivedCalculationSectionGroup> previousList;
            Vector3D forceRoof;

            var weight = Yapı.GetTotalGravityWeight(this);
            float sign1 = 0;
            float[][] value1 = null;

            // The analysis is generated and solved once, before the loop, so every work item reads
            // the same solution.
            analysis.Generate(analysis.AnalysisPackage);
            analysis.InvokeWith(analysis.Solver);

            // Each item's context is flipped in here and flipped back at the end of the item, so
            // the two flips must stay paired.
            foreach (var item in worklist)
            {
                item.FlipContext();
                item.Sadecedik.FlipStateContext();
                for (int i = 0; i < item.Numorstrı; i++)
                {


                    // Items whose Çalışıyormu flag is false are passed over. The flag is cleared
                    // once a pass starts and set back to true after the item finishes.
                    if (item.Çalışıyormu == false) continue;
                    item.Sadeceel.FlipStateContext();
                    item.Sadeceel.TempAnalysis = analysis;

                    if (item.AlfaP.TakeAll(c => c == 0).IsStrictlyPositive())
                        item.AlfaP = new float[] { 0 };
                    item.Çalışıyormu = false;

                    previousList = ((DepremDesignStates)item.BeforeState).LevelDatas;

                    if (previousList.TakeAll(c => c.SadecedesignİnfoissecondtimeEurocodea3 is null).IsStrictlyPositive())
                        previousList = null;

                    // Single-pass items compute their level data once. With several passes, the
                    // first pass fills item.LevelDatas and later passes refine previousList, which
                    // then replaces item.LevelDatas for the rest of the pass.
                    if (item.Numorstrı == 1)
                    {

                        (forceRoof, item.LevelDatas) = DönenÇarpanlar(item);


                    }
                    else
                    {
                        if (i == 0)
                        {

                            (forceRoof, item.LevelDatas) = DönenÇarpanlar(item, true);
                        }
                        else
                        {

                            (forceRoof, previousList) = DönenÇarpanlar(item, false, previousList);
                        }
                    }
                    foreach (var item3 in item.LevelDatas.Order(false, c => c.Level.Elevation))
                        item.Levels.Add(item3.Level);
                    foreach (var item3 in item.LevelDatas.Order(false, c => c.Level.Elevation))
                    {
                        item.Levels.Add(item3.Level);
                        // Inclined displacement info is recorded only for single-pass items and
                        // only when the custom solver is off.
                        if (item.Numorstrı == 1 && analysis.Solver.UseCustomSolver == false)
                            item3.Level.DynamicInclined_TDRENK_E2.Add(item3.InfoDisplacementByAngle(item.DirectionAngle));
                    }

                    // The sum of the shear scales over the special story's spectrum data, times
                    // 0.01; for example, a sum of 250 gives 2.5.
                    var kesme = ((basestorystoryseçim.StorySpectrumDatas.Sum(c => c.TDRENK_E2.ShearScale)) * 0.01f);

                    // The first branch stores kesme alone. The second stores the running total of
                    // earlier passes plus half of kesme; for example, a total of 2 and a kesme of
                    // 3 give 3.5, and the total then grows to 5. On the first pass the test also
                    // needs i == 1, so the second branch is taken.
                    kesmex = (i == 0 ? Info.structuretypex == StructureType.yndüğümnoktalımoment && i == 1 : Info.structuretypey == StructureType.yndüğümnoktalımoment) ? kesme : kesmecollection + kesme * 0.5f;
                    kesmecollection += (float)kesme;


                    if (item.EccentricLevel.TakeAll(c => c == null).IsStrictlyPositive())
                        item.EccentricLevel = null;

                    IEnumerable<LevelData.DerivedCalculationSectionGroup> levdata;

                    if (previousList == null) levdata = item.LevelDatas;
                    else levdata = previousList;

                    // Makes sure each level data has a second-design info and a direction entry
                    // for pass i. Missing ones are created, and existing ones are kept unchanged.
                    foreach (var item4 in levdata)
                    {
                        var cond = item4.SadecedesignİnfoissecondtimeEurocodea3 is not null;
                        var info2 = cond ? item4.SadecedesignİnfoissecondtimeEurocodea3 :
                            (item4.SadecedesignİnfoissecondtimeEurocodea3 = new LevelData.SecondDesignInfo());
                        var list2 = cond ? info2.EarthQuakeDirectionInfo[i] : (info2.EarthQuakeDirectionInfo[i] = new());


                    }

                    // Drift is checked against the eccentric levels when they are set, and against
                    // the master levels otherwise.
                    item.ResultDisplacementCheck(sign1, value1, preciseWidth, item.Levels, item.EccentricLevel ?? Yapı.LevelData.GetMasterLevels(), out var hdr);
                }

                item.AdjustLevelDatas();

                item.CompleteState();
                // After the passes, the analysis master levels are narrowed to the special story.
                // TempAnalysis is cleared so the item no longer holds the solved analysis.
                item.Sadeceel.AnalysisMasterLevels = new MasterLevel[] { basestorystoryseçim };
                item.Sadeceel.DirectionAngle = item.DirectionAngle;



                item.Sadeceel.TempAnalysis = null;

                item.Çalışıyormu = true;
                item.FlipContext();
                item.Sadecedik.FlipStateContext();
            }
            // Levels outside the master levels get empty inclined lists, which discards any data
            // left from earlier runs.
            Yapı.LevelData.StructureLevelsCOPY.Where(c => !Yapı.LevelData.GetMasterLevels().Contains(c)).ForEach(item =>
            {
                item.DynamicInclined_TDRENK_E2 = new();
                item.DynamicInclinedDeterminded_TDRENK_E2 = new();
            }
            );


            // The factor is 1.0 for yndüğümnoktalımoment, ssüneklik and sbuduvar, and 0.8
            // otherwise; the Kc1 values below become 1.333 or 1.067.
            float dx = (Info.StructureTypeX == StructureType.yndüğümnoktalımoment || Info.StructureTypeX == StructureType.ssüneklik || Info.StructureTypeX == StructureType.sbuduvar) ? 1.0f : 0.8f;
            float dy = (Info.StructureTypeY == StructureType.yndüğümnoktalımoment || Info.StructureTypeY == StructureType.ssüneklik || Info.StructureTypeY == StructureType.sbuduvar) ? 1.0f : 0.8f;

            // Design ground acceleration ag = γI·agR = A0·I·g (EN 1998-1, 3.2.1(3)).
            Yapı.State.DepremState.ag = (float)(Info.A0 * Info.I * ZENTEZO.FiniteElements.Calculate.Gravity);
            var newStaticInfo = new EarthQuakeState.StaticBasestoryCalculationSectionGroup()
            {
                As1 = (float)Calculate_SarBodrum(false, Info.Ta),
                BSr1 = (float)basestorystoryseçim.SpectrumDatas.Sum(item => item.TDRENK_E2.ShearScale * (float)-Math.Sin(worklist[0].DirectionAngle)),
                Kc1 = dx /0.75f,
                Sar = (float)Calculate_SarBodrum(false, Info.Ta),
                Vt1 = (float)(weight * (0.4f * (effectiveAccelerationForHorizantalCoefficient(0.475f) - (Info.n == 8 ? 0.5f : Info.n == 9 ? 0.7f : 0.3f))))
            };

            var newStaticInfo2 = new EarthQuakeState.StaticBasestoryCalculationSectionGroup()
            {
                As1 = (float)Calculate_SarBodrum(true, Info.Ta),
                BSr1 = (float)basestorystoryseçim.SpectrumDatas.Sum(item => item.TDRENK_E2.ShearScale * (float)Math.Cos(worklist[1].DirectionAngle)),
                Kc1 = dy /0.75f,
                Sar = (float)Calculate_SarBodrum(true, Info.Ta),
                Vt1 = (float)(weight * (0.4f * (effectiveAccelerationForHorizantalCoefficient(0.475f) - (Info.n == 8 ? 0.5f : Info.n == 9 ? 0.7f : 0.3f))))
            };

            // Only BSr1 of the two new groups is copied into the state; the with expressions keep
            // every other field as it was.
            Yapı.State.DepremState.StaticInfo = Yapı.State.DepremState.StaticInfo with { BSr1 = newStaticInfo.BSr1 };
            Yapı.State.DepremState.StaticY = Yapı.State.DepremState.StaticY with { BSr1 = newStaticInfo2.BSr1 };


            var convArry = new float[]
            {
                1
                } ;
            Yapı.State.DepremState.AlfaP = convArry;



            // SkipCalculation is cleared and Fw1, Sad1 and Sae1 are reset to -1. Tcx and Tcy come
            // from calculateA_t, which returns Ta unless Ta is 0.
            Yapı.State.DepremState.DynamicX = Yapı.State.DepremState.DynamicX with { SkipCalculation = false };
            Yapı.State.DepremState.DynamicY = Yapı.State.DepremState.DynamicY with { SkipCalculation = false };

            Yapı.State.DepremState.DynamicX = Yapı.State.DepremState.DynamicX with
            {
                Fw1 = -1,
                Sad1 = -1,
                Sae1 = -1,
                Tcx = (float)Info.calculateA_t(Yapı.LevelData.LongestPeriod)
            };
            Yapı.State.DepremState.DynamicY = Yapı.State.DepremState.DynamicY with
            {
                Fw1 = -1,
                Sad1 = -1,
                Sae1 = -1,
                Tcy = (float)Info.calculateA_t(Yapı.LevelData.LongestPeriod),
            };


            // Without FE results, Sad1 is read at Tcx and Sae1 at Tx with userR 1; with FE
            // results, both are set to -2 as markers.
            if (Yapı.IsFeResultUsed == false)
            {
                Yapı.State.DepremState.DynamicX = Yapı.State.DepremState.DynamicX with
                {
                    Sad1 = (float)Calculate_Sar(false, Yapı.State.DepremState.DynamicX.Tcx),
                    Sae1 = (float)Calculate_Sar(false, Yapı.State.DepremState.DynamicX.Tx, 1),
                };
                Yapı.State.DepremState.DynamicY = Yapı.State.DepremState.DynamicY with
                {
                    Sad1 = (float)Calculate_Sar(true, Yapı.State.DepremState.DynamicY.Tcy),
                    Sae1 = (float)Calculate_Sar(true, Yapı.State.DepremState.DynamicY.Ty, 1),
                };
            }
            else
            {
                Yapı.State.DepremState.DynamicX = Yapı.State.DepremState.DynamicX with
                {
                    Sad1 = -2,
                    Sae1 = -2
                };
                Yapı.State.DepremState.DynamicY = Yapı.State.DepremState.DynamicY with
                {
                    Sad1 = -2,
                    Sae1 = -2,
                };
            }




            // The modal case is returned last, after EX and EY.
            return [loadx, loady, modal];
        }

        /// <summary>
        /// Delegates to CalculateEc8Sar and passes the direction, period and userR through
        /// unchanged.
        /// </summary>
        public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
        {
            var code = GetEaCodeInfo();
            if (code is null) return -1;
            double el;
            el = CalculateEc8Sar(xdirection, T, userR);
            return el;
        }

        /// <summary>
        /// T does not enter the result: it is calculateat0 for the direction times the ag currently
        /// stored in the state.
        /// </summary>
        public override double Calculate_SarBodrum(bool xdirection, double T)
        {
            var code = GetEaCodeInfo();
            if (code is null) return -1;
            var al0 = Yapı.State.DepremState.ag;

            double etato = calculateat0(xdirection);
            var S = etato * al0;
            double scb = S;
            return scb;
        }
        /// <summary>
        /// Splits the Z case shear into element groups and turns it into a base shear scale and a
        /// Kc1 ratio, which are stored on the state.
        /// </summary>
        protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {
            var anylysis = Yapı.AnalysisResult[LoadCaseBase.Z];
            var z = anylysis.PostProcessor.GetDisplacementResult(LoadCaseBase.Z, solver);
            var forceRoof = z.GetGlobalForceshear(new ShearForceOptions2()
            {
                QuadsIncludeFModifier = true,
                QuadsOverModifier = false,
                AreaIntegration = false,
                ClearWallIntegral = true,
                CollumnIncludeFModifier = true,
                CollumnOverModifier = false,
                VerticalAnalitic = false,
                HasShearScaleModifier = false,
                ParapetAsColumn = true,
                GreenLabel = false,
                IncludeExMoment = true,
                IncludeTMoment = true,
                IncludeCompressMoment = false,
                SaccardModifier = false,
                CrossArea = CrossAreaType.MaxShear,
                Displacement = DisplacementType.ZONLY
            });
            var als2 = forceRoof.Site1_Column;
            var als3 = forceRoof.Site5_Clearwall;
            var als4 = forceRoof.Site5_HybrideWall;
            var als5 = forceRoof.Site5_Quad;
            // Throws when columns carry more than 0.1 while hybrid walls carry any shear, or when
            // quads carry any shear. After this check the quad share is 0.
            if ((als2 > 0.1 && als4 > 0) || als5 > 0) throw new Exception();
            // The column plus hybrid share of the total including clear walls; for example,
            // columns 60 and clear walls 40 give 0.6. A total of 0 gives NaN.
            var trueval = ((als2 + als4 + als5) / (als2 + als3 + als4 + als5));

            var xp = Yapı.State.DepremState;
            var Area = 100 * 100f;
            var elastik = 0.6f;

            var basehigh = Yapı.LevelData.GetTheLowestLevel();
            // Single requires exactly one level copy whose elevation equals Height plus Basehigh,
            // and throws otherwise.
            var basestorystoryseçim = Yapı.LevelData.StructureLevelsCOPY.Single(c => c.Level.Elevation == basehigh.Height + basehigh.Basehigh);

            var basestoryheight = basestorystoryseçim.ReferansPeriodu;
            var periodfork = CalculationModifiers.CubicWoodEQFormulaFactor(this);
            // For example, a reference period of 5, a factor of 1 and a ratio of 0.6 give
            // 5·0.6·4·1/10000·0.6 = 0.00072.
            float kesme = (float)(basestoryheight * elastik * 4 * periodfork / Area * trueval);

            // BSr1 is written only when the groups are first created; later calls update Kc1
            // alone.
            if (xp.StaticInfo is null)
            {
                xp.StaticInfo = new EarthQuakeState.StaticBasestoryCalculationSectionGroup
                {
                    Kc1 = (float)trueval,
                    BSr1 = kesme
                };
                xp.StaticY = new EarthQuakeState.StaticBasestoryCalculationSectionGroup
                {
                    Kc1 = (float)trueval,
                    BSr1 = kesme
                };
            }
            else
            {
                xp.StaticInfo = xp.StaticInfo with
                {
                    Kc1 = (float)trueval
                };
                xp.StaticY = xp.StaticY with
                {
                    Kc1 = (float)trueval
                };
            }
            // For example, 0.6·0.00072/0.45 = 0.00096.
            xp.P_w2 = elastik * kesme / 0.45f;


            // GetState builds a new default state, so the snapshot holds initial values rather
            // than the ones just written to xp.
            Yapı.State.States.Add(new SerializibleState()
            {
                State = GetState()
            });

            // Returns an empty array, while CreateLoadsPreAnalysisInner returns null.
            return [];
        }

        protected override LoadCaseBase[] CreateLoadsPreAnalysisInner(Solver solver)
        {
            return null;
        }

        /// <summary>
        /// Always 1, so modal results are never rescaled to the equivalent static shear.
        /// </summary>
        public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
        {
            return 1;
        }
        protected override void CalculateInner()
        {

        }


        /// <summary>
        /// The normalized vertical spectrum value at T times the stored ag.
        /// </summary>
        public override double Calculate_Sarvertical(double T)
        {
            var code = GetEaCodeInfo();
            if (code is null) return -1;


            var etav = verticalNormalizedStrengthResponseSpectrum(T);

            return etav * Yapı.State.DepremState.ag;
        }

        /// <summary>
        /// Uses the same ratio and throw rules as CreateLoadsAfterAnalysisInner, but reads result
        /// 102 with the analysis shear options.
        /// </summary>
        public override double Column_ShearWallRatio()
        {
            var forceRoof = Yapı.AnalysisResult[102].PostProcessor.UndeformedResult.SuperStructureResult.GetFirstSuperstructureResult().GetGlobalForceshear(GetShearForceOptionsForAnalysis());
            var als2 = forceRoof.Site1_Column;
            var als3 = forceRoof.Site5_Clearwall;
            var als4 = forceRoof.Site5_HybrideWall;
            var als5 = forceRoof.Site5_Quad;
            if ((als2 > 0.1 && als4 > 0) || als5 > 0) throw new Exception();
            return (als2 + als4 + als5) / (als2 + als3 + als4 + als5);
        }

        protected override LoadCombination[] CreateElementWiseLoadsInner(CodeDesignerBase codedesigner, Frame frame)
        {
            return null;
        }
        /// <summary>
        /// Returns 1 for nyduvarisolated, 0.8 for yndüğümnoktalımoment and 0.6 for any other type.
        /// </summary>
        private float GetStructureTypeScale(StructureType a)
        {
            return a == StructureType.nyduvarisolated ? 1 : a == StructureType.yndüğümnoktalımoment ? 0.8f : 0.6f;
        }


        /// <summary>
        /// Builds two moveable combinations per detail from the reactions in results 102 and 103; a
        /// detail with no combinations gets an empty array.
        /// </summary>
        public override LoadCombination[] CreateElementWiseLoads(CodeDesignerBase codedesigner, DetailBase detail)
        {
            if (detail.Loads.Combinations.Count == 0) return [];

            var loadx = new LoadCombination("AY-X") { Type = LoadCombinationType.Moveable };
            var loady = new LoadCombination("AY-Y") { Type = LoadCombinationType.Moveable };

            const float L = 0.01f;
            // The switch is 1 without FE results and 0 with them, and it multiplies every factor,
            // so with FE results all factors are 0.
            var fswch = Yapı.IsFeResultUsed == false ? 1 : 0;
            Vector3D positionx = detail.Position;
            foreach (var item in detail.Loads.GetAllLoads().Select(c => c.Load))
            {
                // The offsets accumulate: with offsets a and then b, the second load sees
                // detail.Position + a + b, and each lookup adds detail.Position once more.
                positionx += item.PositionOffset;
                var g = new Vector3D(fswch * item.Values.FX, fswch * item.Values.FY, fswch * item.Values.FZ);

                var memory = Yapı.AnalysisResult[102].PostProcessor.UndeformedResult.ReactionForce
                    .GetNodeSupportResult(item.Element)
                    .GetForceResultNodeByName(item.PositionOffset)
                    .PositionDependent(detail.Position + positionx);

                memory = Yapı.GetResponseValues0PositioDependent(memory.ToArray(), item.ElementLocation.ToArray(),
                    c => g).PositionDependent(Vector3D.Zero + L);

                // Single requires exactly one response value. Its X component becomes the X case
                // factor, and ye times it becomes the Delta factor.
                var gd = memory.Single().Vector3D.X * fswch;
                loadx.CreateAutomatedFactor(new LoadCaseResponseSpectrum(LoadCaseBase.X) { LoadType = LoadType.EarthquakeX }, 0, L,
                    gd);

                loadx.CreateAutomatedFactor(new LoadCaseResponseSpectrum(LoadCaseBase.Delta) { LoadType = LoadType.EarthquakeX }, 0, L,
                    Info.ye * gd);



                memory = Yapı.AnalysisResult[103].PostProcessor.UndeformedResult.ReactionForce
                    .GetNodeSupportResult(item.Element)
                    .GetForceResultNodeByName(item.PositionOffset)
                    .PositionDependent(detail.Position + positionx);

                memory = Yapı.GetResponseValues0PositioDependent(memory.ToArray(), item.ElementLocation.ToArray(),
                    c => g).PositionDependent(Vector3D.Zero + L);

                // The same steps as for X, reading result 103 and taking the Y component.
                var ghyd = memory.Single().Vector3D.Y * fswch;

                loady.CreateAutomatedFactor(new LoadCaseResponseSpectrum(LoadCaseBase.Y) { LoadType = LoadType.EarthquakeY }, 0, L,
                    ghyd);

                loady.CreateAutomatedFactor(new LoadCaseResponseSpectrum(LoadCaseBase.Delta) { LoadType = LoadType.EarthquakeY }, 0, L,
                    Info.ye * ghyd);
            }

            return new[] { loadx, loady };
        }
    }
}
