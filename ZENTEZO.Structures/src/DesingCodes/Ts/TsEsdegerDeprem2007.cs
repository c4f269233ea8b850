using System;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Ts;

/// <summary>
/// Esdeğer deprem yükleri altında tasarım yapmak için kullanılacak temel yapı.
/// </summary>
public class TsEsdegerDeprem2007 : EsdegerEarthQuakeBase
{
    /// <inheritdoc/>
    public override double? GetDepremAltKotuYüksekliği()
    {
        // The basement's top level; null without a basement.
        return Info.BodrumKatVarmı ? Info.BodrumKatÜstKotu : (double?)null;
    }

    /// <inheritdoc/>
    public override float GetMassEksantiriste()
    {
        // Mass eccentricity ratio used by callers: 0.05 of the plan dimension, so a 20 m side
        // gives a 1 m offset.
        return 0.05f;
    }

    /// <inheritdoc/>
    public override CodeInfos.CodeInfoBase GetEaCodeInfo()
    {
        return Info;
    }

    /// <summary>
    /// The code values the loads are worked out by.
    /// </summary>
    public TsEarthquakeInfo2007 Info;

    /// <inheritdoc/>
    public override ZENTEZO.FiniteElements.States.FeaState GetState()
    {
        return null;
    }

    /// <summary>
    /// X Yönündeki Taşıyıcı Sistem Davranış Katsayısı Tanımlar ve Hesaplar
    /// </summary>
    public override DepremStandart StandartType => DepremStandart.TDY2007;

    public override double Rx => Info.GetRvalue(Info.StructureTypeX);

    /// <summary>
    /// Y Yönündeki Taşıyıcı Sistem Davranış Katsayısı Tanımlar ve Hesaplar
    /// </summary>
    public override double Ry => Info.GetRvalue(Info.StructureTypeY);

    #region TDY2007-2007 Methods

    /// <summary>
    /// Verilen depremsel değerler için deprem yüklerini oluşturur
    /// </summary>
    public void CreateSeismicLoads(out double vtex, out double vtey, out double vtex_notmin, out double vtey_notmin, out double tepeFx, out double tepeFy, double bodrumkatıyüksekliği, ZENTEZO.Structures.FeStructures.BuildingBlocks.BuildingBlock block)
    {
        // TDY 2007, 2.7: Vt = W A(T1) / Ra(T1) >= 0.10 A0 I W of the storey masses, the extra top
        // force ΔFN = 0.0075 N Vt, and the storey forces as the EX and EY cases, each acting the
        // accidental eccentricity (2.7.3.1: 5 % of the storey's width across it) off the storey's
        // mass centre: the storey takes the torsion moment Fi e L more.
        var towernodes = TowerNodes(block);
        var levels = GetStoreyMasses(bodrumkatıyüksekliği, out var basez, towernodes);
        double mt = levels.Sum(l => l.Sum(n => n.Value)), HN = levels.Last().Key - basez;
        double T1 = controlperiot(0.08 * Math.Pow(HN, 0.75), HN);
        double minimum = 0.10 * Info.A0 * Info.I * mt * ZENTEZO.FiniteElements.Calculate.Gravity;
        vtex_notmin = mt * Calculate_Sar(true, T1);
        vtey_notmin = mt * Calculate_Sar(false, T1);
        vtex = Math.Max(vtex_notmin, minimum);
        vtey = Math.Max(vtey_notmin, minimum);
        tepeFx = 0.0075 * levels.Length * vtex;
        tepeFy = 0.0075 * levels.Length * vtey;
        CreateStoreyLoads(levels, basez, "EX", vtex, tepeFx, true, Info.eksantiriste, towernodes);
        CreateStoreyLoads(levels, basez, "EY", vtey, tepeFy, false, Info.eksantiriste, towernodes);
        CreateBasementLoads(bodrumkatıyüksekliği, "EX", true);
        CreateBasementLoads(bodrumkatıyüksekliği, "EY", false);
    }

    /// <summary>
    /// TDY 2007, 2.10: δi = R Δi, (δi)max / hi <= 0.02; θi = (Δi)ort Σwj / (Vi hi) <= 0.12.
    /// </summary>
    protected override void GetStoryCheckLimits(bool xdirection, out double driftscale, out double driftlimit, out double thetascale, out double thetalimit)
    {
        driftscale = xdirection ? Rx : Ry;
        driftlimit = 0.02;
        thetascale = 1;
        thetalimit = 0.12;
    }

    /// <summary>
    /// TDY 2007 2.7.3.2: a storey the storey checks found torsionally irregular (A1, 1.2 < ηbi <=
    /// 2.0 in the direction) takes Di = (ηbi / 1.2)² times the eccentricity.
    /// </summary>
    protected override double EccentricityScale(double z, bool xdirection)
    {
        var ηb = Yapı.EarthQuakeData.StoryTorsions.Where(r => r.Direction == (xdirection ? ZENTEZO.FiniteElements.Loads.LoadCases.CaseDirection.X : ZENTEZO.FiniteElements.Loads.LoadCases.CaseDirection.Y) && r.Kat != null && Math.Abs(r.Kat.StoryHeight * Yapı.LengthScale - z) < 0.01).Select(r => r.Ratio).DefaultIfEmpty(1).Max();
        return ηb > 1.2 && ηb <= 2.0 ? Math.Pow(ηb / 1.2, 2) : 1;
    }

    /// <summary>
    /// The period taken is at most 1.4 times the empirical one, T1A = 0.08 HN^(3/4) (steel frames).
    /// </summary>
    private double controlperiot(double periyot, double yükseklik)
    {
        return Math.Min(periyot, 1.4 * 0.08 * Math.Pow(yükseklik, 0.75));
    }

    /// <inheritdoc/>
    public override ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseBase[] CreateResponseSpectrumLoads(ZENTEZO.FiniteElements.Solvers.Solver solver, out ZENTEZO.FiniteElements.States.FeaState[] newstates)
    {
        newstates = null;
        return null;
    }
    /// <inheritdoc/>
    protected override void CalculateInner()
    {

    }
    /// <inheritdoc/>
    public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
    {
        // Sar = A(T) g / Ra(T) (TDY 2007, 2.4), with the user's R or that of the direction.
        return Info.calculate_Ra(T, xdirection, userR ?? (xdirection ? Rx : Ry));
    }
    /// <inheritdoc/>
    public override double Calculate_SarBodrum(bool xdirection, double T)
    {
        // The basement's spectrum is the code's (at T = 0: A0 I g / Ra, Ra(0) = 1.5).
        return Calculate_Sar(xdirection, T);
    }

    /// <inheritdoc/>
    public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
    {
        // TDY 2007, 2.8.5: the modal base shear is raised to at least β of the equivalent one.
        return modalkesme < EşdeğerShare * blokeşdeğerkesme ? EşdeğerShare * blokeşdeğerkesme / modalkesme : 1;
    }

    /// <inheritdoc/>
    public override double Calculate_Sarvertical(double T)
    {
        return 0;
    }

    /// <inheritdoc/>
    public override double Column_ShearWallRatio()
    {
        return 0;
    }

    #endregion


}
