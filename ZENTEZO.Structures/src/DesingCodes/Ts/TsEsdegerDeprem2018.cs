using System;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Ts;
/// <summary>
/// Esdeğer deprem yükleri altında tasarım yapmak için kullanılacak temel yapı.
/// </summary>
public partial class TsEsdegerDeprem2018 : EsdegerEarthQuakeBase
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
        // Same 0.05 mass eccentricity ratio as the 2007 rules.
        return 0.05f;
    }

    /// <inheritdoc/>
    public override CodeInfos.CodeInfoBase GetEaCodeInfo()
    {
        return Info;
    }

    /// <inheritdoc/>
    public override ZENTEZO.FiniteElements.States.FeaState GetState()
    {
        return null;
    }

    /// <summary>
    /// X Yönündeki Taşıyıcı Sistem Davranış Katsayısı Tanımlar ve Hesaplar
    /// </summary>
    public override DepremStandart StandartType => DepremStandart.TBDY2018;

    public override double Rx => GetR(Info.BuildingTypeX);

    /// <summary>
    /// Y Yönündeki Taşıyıcı Sistem Davranış Katsayısı Tanımlar ve Hesaplar
    /// </summary>
    public override double Ry => GetR(Info.BuildingTypeY);

    static double GetR(Ea2018BuildType type)
    {
        TsEarthquakeInfo2018.CalculateValuesFromBuildingType(type, out var R, out _);
        return R.Value;
    }


    #region TDY2018-2019 Methods

    /// <summary>
    /// Deprem yüklerini oluşturur
    /// </summary>
    public void CreateSeismicLoads(out double vtex, out double vtey, out double vtex_notmin, out double vtey_notmin, out double tepeFx, out double tepeFy, double bodrumkatıyüksekliği, ZENTEZO.Structures.FeStructures.BuildingBlocks.BuildingBlock block, double? modexkullan = null, double? modeykullan = null)
    {
        // TBDY 2018, 4.7: the base shear Vt = mt SaR(T1) >= 0.04 mt I SDS g of the storey masses,
        // the extra top force ΔFN = 0.0075 N Vt, and the storey forces as the EX and EY cases.
        var towernodes = TowerNodes(block);
        var levels = GetStoreyMasses(bodrumkatıyüksekliği, out var basez, towernodes);
        double mt = levels.Sum(l => l.Sum(n => n.Value)), HN = levels.Last().Key - basez;
        double minimum = 0.04 * mt * Info.I * Info.Sds * ZENTEZO.FiniteElements.Calculate.Gravity;
        vtex_notmin = mt * Calculate_Sar(true, controlperiot(modexkullan ?? EmpiricalPeriod(HN), HN));
        vtey_notmin = mt * Calculate_Sar(false, controlperiot(modeykullan ?? EmpiricalPeriod(HN), HN));
        vtex = Math.Max(vtex_notmin, minimum);
        vtey = Math.Max(vtey_notmin, minimum);
        tepeFx = 0.0075 * levels.Length * vtex;
        tepeFy = 0.0075 * levels.Length * vtey;
        CreateStoreyLoads(levels, basez, "EX", vtex, tepeFx, true, 0, towernodes);
        CreateStoreyLoads(levels, basez, "EY", vtey, tepeFy, false, 0, towernodes);
        CreateBasementLoads(bodrumkatıyüksekliği, "EX", true);
        CreateBasementLoads(bodrumkatıyüksekliği, "EY", false);
    }

    /// <summary>
    /// Ampirik periyot T = Ct HN^(3/4) (TBDY 2018, 4.7.3.4): Ct 0.08 for steel frames, else 0.07.
    /// </summary>
    private double EmpiricalPeriod(double yükseklik)
    {
        return (Info.BuildingTypeX == Ea2018BuildType.ÇerçeveliYapı ? 0.08 : 0.07) * Math.Pow(yükseklik, 0.75);
    }

    private double controlperiot(double periyot, double yükseklik)
    {
        // The period taken is at most 1.4 times the empirical one.
        return Math.Min(periyot, 1.4 * EmpiricalPeriod(yükseklik));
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
    public override double Calculate_SarBodrum(bool xdirection, double T)
    {
        // The basement value uses the same spectrum and the default R for the direction; no user R
        // is passed.
        TDY2018Spectrum spectrum = new TDY2018Spectrum(this);
        return Calculate_Sar(xdirection, spectrum, T);
    }
    /// <inheritdoc/>
    public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
    {
        // A new spectrum is built on each call, so changes made to this object after one call are
        // picked up by the next.
        TDY2018Spectrum spectrum = new TDY2018Spectrum(this);
        return Calculate_Sar(xdirection, spectrum, T, userR);
    }
    /// <summary>
    /// Göçme Bölgesi Spektrum değerlerini oluşturur
    /// </summary>
    public double Calculate_Sar(bool xdirection, TDY2018Spectrum spectrum, double T, double? userR = null)
    {
        // A user R takes precedence; otherwise Rx or Ry is picked by direction. SaR = Sae g / Ra
        // (TBDY 2018, 4.7.1), in m/s².
        double R = userR.HasValue ? userR.Value : (xdirection ? Rx : Ry);
        return spectrum.Sae(T) * ZENTEZO.FiniteElements.Calculate.Gravity / Info.calculate_Ra(T, R, xdirection);
    }

    /// <inheritdoc/>
    public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
    {
        // TBDY 2018, 4.8.4.1: the modal base shear is raised to at least γE of the equivalent.
        double scaler = modalkesme < EşdeğerShare * blokeşdeğerkesme ? EşdeğerShare * blokeşdeğerkesme / modalkesme : 1;
        return scaler;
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
