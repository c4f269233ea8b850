/*
 * The Turkish 2007 earthquake code, driven by the TsEarthquakeInfo2007 held in Info. It picks one
 * of four shared spectra by the soil class, takes each direction's R from the info's structure
 * type, and before analysis builds two response spectrum cases (X and Y torsion cases) that are
 * scaled to the equivalent loads. GetState pairs a Y state with an X state in a SuperState.
 * CalculateInner needs State to be set, and it acts only when State is a SuperState: it sums
 * storey terms from Structure.FrameViews and compares them with limits from Info. Several
 * overrides simply return 0 or null.
 */
using System;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.DesingCodes.Ts;

public partial class TsEarthQuake2007 : EartQuakeCodeBase
{
    /// <summary>
    /// Supplies the soil class, basement level, eccentricity, R values and the Rv limits that
    /// CalculateInner clamps to. The public constructor sets it; after the internal constructor it
    /// stays null until assigned, and every member that reads it throws until then.
    /// </summary>
    public TsEarthquakeInfo2007 Info;

    /// <summary>
    /// Backing fields of the properties below. Of these, only kesmex and kesmey are read in this
    /// class, through KesmeX and KesmeY in IsContainEarthQuakeForce.
    /// </summary>
    private double kesmex;

    private double kesmex_yaklasık;

    private double kesmey;

    private double kesmey_yaklasık;

    private double momentx;

    private double momenty;

    internal TsEarthQuake2007()
    {
    }

    public TsEarthQuake2007(Structure yapı, CodeGroup group, TsEarthquakeInfo2007 info)
        : base(yapı, group)
    {
        Info = info;
    }

    /// <summary>
    /// True if either KesmeX or KesmeY is positive. The fields start at 0, so until one of them is
    /// set to a positive value the answer is false.
    /// </summary>
    public override bool IsContainEarthQuakeForce()
    {
        if (KesmeX <= 0.0)
        {
            return KesmeY > 0.0;
        }

        return true;
    }

    /// <summary>
    /// Null means there is no basement; otherwise the basement's top level from Info is returned.
    /// </summary>
    public override double? GetDepremAltKotuYüksekliği()
    {
        if (!Info.BodrumKatVarmı)
        {
            return null;
        }

        return Info.BodrumKatÜstKotu;
    }

    /// <summary>
    /// Each soil class from ZA to ZD maps to its own singleton spectrum. Any other value gives
    /// null, so callers must handle a missing spectrum.
    /// </summary>
    public override SpectrumBase GetSpectrum()
    {
        if (Info.ZeminSınıfı == ZeminSınıfı.ZA)
        {
            return TsEarquake2007SpectrumA.GetInstance();
        }

        if (Info.ZeminSınıfı == ZeminSınıfı.ZB)
        {
            return TsEarquake2007SpectrumB.GetInstance();
        }

        if (Info.ZeminSınıfı == ZeminSınıfı.ZC)
        {
            return TsEarquake2007SpectrumC.GetInstance();
        }

        if (Info.ZeminSınıfı == ZeminSınıfı.ZD)
        {
            return TsEarquake2007SpectrumD.GetInstance();
        }

        return null;
    }

    public override float GetMassEksantiriste()
    {
        return Info.eksantiriste;
    }

    /// <summary>
    /// The product of two Info values. For example, Cz 0.5 and DepremZeminGerilmeArttırım 1.2 give
    /// 0.6.
    /// </summary>
    internal override float GetStatic_ATorsion_EksantirsteScale()
    {
        return Info.Cz * Info.DepremZeminGerilmeArttırım;
    }

    public override void ControlDeflection(LoadCaseResponseSpectrum depremyükü)
    {
    }

    public override CodeInfoBase GetEaCodeInfo()
    {
        return Info;
    }

    /// <summary>
    /// Both states are marked MainDeprem false and point back to this code. The Y state is passed
    /// first, which the comment in CalculateInner reads as SubStates[0].
    /// </summary>
    public override FeaState GetState()
    {
        TsEarthQuakeStateX tsEarthQuakeStateX = new TsEarthQuakeStateX();
        tsEarthQuakeStateX.MainDeprem = false;
        tsEarthQuakeStateX.DesignCode = this;
        TsEarthQuakeStateY tsEarthQuakeStateY = new TsEarthQuakeStateY();
        tsEarthQuakeStateY.MainDeprem = false;
        tsEarthQuakeStateY.DesignCode = this;

        return new SuperState(tsEarthQuakeStateY, tsEarthQuakeStateX);
    }

    public double KesmeX
    {
        get
        {
            return kesmex;
        }
        set
        {
            kesmex = value;
        }
    }

    public double KesmeX_Yaklasık
    {
        get
        {
            return kesmex_yaklasık;
        }
        set
        {
            kesmex_yaklasık = value;
        }
    }

    public double KesmeY
    {
        get
        {
            return kesmey;
        }
        set
        {
            kesmey = value;
        }
    }

    public double KesmeY_Yaklasık
    {
        get
        {
            return kesmey_yaklasık;
        }
        set
        {
            kesmey_yaklasık = value;
        }
    }

    public double MomentX
    {
        get
        {
            return momentx;
        }
        set
        {
            momentx = value;
        }
    }

    public double MomentY
    {
        get
        {
            return momenty;
        }
        set
        {
            momenty = value;
        }
    }

    /// <summary>
    /// Each direction's R comes from Info for that direction's structure type. CalculateInner
    /// multiplies both by 9.81.
    /// </summary>
    public override double Rx => Info.GetRvalue(Info.StructureTypeX);

    public override double Ry => Info.GetRvalue(Info.StructureTypeY);

    /// <summary>
    /// newstates is always null; the cases come from CreateResponseSpectrumCases.
    /// </summary>
    public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
    {
        newstates = null;
        return CreateResponseSpectrumCases(solver);
    }

    /// <summary>
    /// A given userR replaces the direction's R. Info.calculate_Ra here takes the direction before
    /// R.
    /// </summary>
    public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
    { 
        return Info.calculate_Ra(T, xdirection, userR ?? (xdirection ? Rx : Ry));
    }

    public override double Calculate_SarBodrum(bool xdirection, double T)
    {
        return 0;
    }

    protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
    {
        return null;
    }

    /// <summary>
    /// Base acceleration is not supported in this mode, so it is rejected before any loads are
    /// built. Two spectrum cases are returned, X and Y, each covering both signs of the torsion,
    /// their modal base shears raised to β of the equivalent ones.
    /// </summary>
    protected override LoadCaseBase[] CreateLoadsPreAnalysisInner(Solver solver)
    {
        if (WillContainBaseAcceleration)
        {
            throw new Exception("TS500-2000 deprem hesabı etkili ivme 2007 algoritması ile elastic modellerde hesaplanamaz.");
        }

        LoadCaseSeismic loadCaseSeismic = CreateSeismicLoadResultant();
        CreateSupportDisplacement();
        return ScaledToEquivalent(solver, new LoadCaseResponseSpectrum[2] { EkBurulmaDurumuNoKo012(true), EkBurulmaDurumuNoKo012(false) });
    }

    public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
    {
        return 0;
    }

    protected override void CalculateInner()
    {
        if (State == null)
        {
            throw new Exception("Analiz yapılmamış.");
        }

        if (State is SuperState superState)
        {
            // These scaled R values weight each frame's FromAsalX and FromAsalY share in the sums
            // below.
            double num2 = Rx * 9.81;
            double num3 = Ry * 9.81;
            // Mass comes from the mass combination. The storey Dz entries give the weight that
            // divides each view's force in the loop.
            base.Mass = Structure.CalculateMass(TsEarthQuakeBase.GetMassLoadcombination());
            int num4 = 0;
            float num5 = 0f;
            FrameView[] frameViews = Structure.FrameViews;
            foreach (FrameView view in frameViews)
            {
                // Ratio of the storey's force along Y (the state's direction, SubStates[0]) to the
                // weight of the storey masses. Views at or above ZayıfKat_Oran are skipped.
                float num6 = Structure.CalculateForcesTotal(ForceDirection.FY, superState.SubStates[0], view.Frames, view.StartOffsetY, view.StartOffsetZ, view.EndOffsetY, view.EndOffsetJ) / (view.Frames.Sum((Frame i) => base.Mass.GetStory(i.Story).Dz) * 9.81f);
                // Only views whose ratio is below ZayıfKat_Oran add to num5. num4 counts only
                // those views, so the first and last flags refer to their order among the views
                // that count.
                if (!(num6 < Info.ZayıfKat_Oran))
                {
                    continue;
                }

                bool flag = num4 == 0;
                bool flag2 = num4 == Structure.ViewCount - 1;
                // Weight of the view: FirstDiscrete for the last counted view, 1 - LastDiscrete
                // for every other one.
                float num7 = (flag2 ? view.FirstDiscrete : (1f - view.LastDiscrete));
                foreach (Frame item in view.Frames)
                {
                    // Each frame adds (start Z times end Z)², times the view's weight. For
                    // example, Z values 3 and 6 with weight 0.5: 18² × 0.5 = 162.
                    float num8 = (float)(flag ? item.StartPoint.Z : item.StartPoint.Z) *
                                 (float)(flag2 ? item.EndPoint.Z : item.EndPoint.Z);
                    num5 += num8 * num8 * num7;
                }

                num4++;
            }

            // If num5 is zero, no view counted (or every product was zero). num9 and num13 then
            // stay 0, and num10 is Rv0.
            double num9 = 0.0;
            double num10;
            if (num5 != 0f)
            {
                frameViews = Structure.FrameViews;
                foreach (FrameView frameView in frameViews)
                {
                    // num4 restarts at zero for each view here, so in this loop the flags count
                    // frames within one view.
                    num4 = 0;
                    foreach (Frame item2 in frameView.Frames)
                    {
                        bool flag3 = num4 == 0;
                        bool flag4 = num4 == Structure.ViewCount - 1;
                        float num11 = (flag4 ? frameView.FirstDiscrete : (1f - frameView.LastDiscrete));
                        float num12 = (float)(flag3 ? item2.StartPoint.Z : item2.StartPoint.Z) *
                                      (float)(flag4 ? item2.EndPoint.Z : item2.EndPoint.Z);
                        // Each frame's term is num2 × FromAsalX × its share of num5, summed over
                        // the frames of every view.
                        num9 += num2 * item2.FromAsalX * (num12 * num12 * num11) / num5;
                        num4++;
                    }
                }

                // num10 = 0.09 num9 / (1 + 0.55 Eksantrisite). For example, num9 100 with
                // Eksantrisite 0 gives 9. It is then raised to at least Rv0 and capped by Rvmax;
                // if Rv0 exceeds the cap, the cap wins because Min runs last.
                num10 = num9 * 0.09 / (double)(1f + Structure.Eksantrisite * 0.55f);
                num10 = Math.Max(num10, Info.Rv0);
                num10 = Math.Min(num10, Info.Rvmax);
                num9 = Math.Max(num9, Info.Rv0);
                num9 = Math.Min(num9, Info.RvmaxNotChecked);
            }
            else
            {
                num10 = Info.Rv0;
            }

            double num13 = 0.0;
            if (num5 != 0f)
            {
                frameViews = Structure.FrameViews;
                foreach (FrameView frameView2 in frameViews)
                {   
                    num4 = 0;
                    foreach (Frame item3 in frameView2.Frames)
                    {
                        bool flag5 = num4 == 0;
                        bool flag6 = num4 == Structure.ViewCount - 1;
                        float num14 = (flag6 ? frameView2.FirstDiscrete : (1f - frameView2.LastDiscrete));
                        float num15 = (float)(flag5 ? item3.StartPoint.Z : item3.StartPoint.Z) *
                                      (float)(flag6 ? item3.EndPoint.Z : item3.EndPoint.Z);
                        num13 += num3 * item3.FromAsalY * (num15 * num15 * num14) / num5;
                        num4++;
                    }
                }

                // The Y sum replaces num10 with its own value, clamped between Rv0 and Rvmin. From
                // here on, num10 reflects Y only.
                num10 = num13 * 0.09 / (double)(1f + Structure.Eksantrisite * 0.55f);
                num10 = Math.Max(num10, Info.Rv0);
                num10 = Math.Min(num10, Info.Rvmin);
                num13 = Math.Max(num13, Info.Rv0);
                num13 = Math.Min(num13, Info.RvminNotChecked);
            }

            // Warns, with the code's Name appended, if either directional sum falls below num10.
            if (num9 < num10 || num13 < num10)
            {
                CreateWarning("Perde kolon R katsayısı 0.09L/a' dan küçük çıktığı için R=ARTTIRILMIŞ ELASTİK HESAPTA bu katsayıya eşitlenmiştir." + base.Name);
            }
        }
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

    public override LoadCombination[] CreateElementWiseLoads(CodeDesignerBase codedesigner, Structures.Connections.DetailBase detail)
    {
        return null;
    }

    /// <summary>
    /// Returns a fixed factor per structure type; types not listed give 0. For example,
    /// ÇelikMoment_CEL2 gives 0.4 and ÇelikÇtYığmaDolguDuvar_CEL4 gives 0.17.
    /// </summary>
    public float calculatekapasiteçarpan(StructureType tip)
    {
        if (tip == StructureType.CariyerSistem)
        {
            return 0.33f;
        }

        if (tip == StructureType.BetonÇtPerde_BET1)
        {
            return 0.5f;
        }

        if (tip == StructureType.BetonÇtPerdeC_BET2)
        {
            return 0.5f;
        }

        if (tip == StructureType.ÇelikÇtCaprazÇerçeve_CEL1)
        {
            return 0.5f;
        }

        if (tip == StructureType.ÇelikMoment_CEL2)
        {
            return 0.4f;
        }

        if (tip == StructureType.CelikEksantrikCaprazSistem_CEL3)
        {
            return 0.5f;
        }

        if (tip == StructureType.ÇelikÇtYığmaDolguDuvar_CEL4)
        {
            return 0.17f;
        }

        if (tip == StructureType.CelikCaprazSistem_CEL5)
        {
            return 0.33f;
        }

        if (tip == StructureType.CelikPlakaliKayma_CEL6)
        {
            return 0.33f;
        }

        if (tip == StructureType.CelikYanalMesnetliCaprazSistem_CEL8)
        {
            return 0.33f;
        }

        if (tip == StructureType.BirleşikCelik__CEL9)
        {
            return 0.33f;
        }

        if (tip == StructureType.ÖnGerilmeliB__BET3)
        {
            return 0.33f;
        }

        return 0.0f;
    }
}
