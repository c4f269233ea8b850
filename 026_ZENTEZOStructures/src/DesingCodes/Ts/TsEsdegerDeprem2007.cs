using System;

namespace ZENTEZO.Structures.DesingCodes.Ts;

/// <summary>
/// Esdeğer deprem yükleri altında tasarım yapmak için kullanılacak temel yapı.
/// </summary>
public class TsEsdegerDeprem2007 : EsdegerEarthQuakeBase
{
    /// <inheritdoc/>
    public override double? GetDepremAltKotuYüksekliği()
    {
        // Returning null means this rule set supplies no separate lower earthquake level height to
        // callers.
        return null;
    }

    /// <inheritdoc/>
    public override float GetMassEksantiriste()
    {
        // Mass eccentricity ratio used by callers: 0.15 of the plan dimension, so a 20 m side
        // gives a 3 m offset.
        return 0.15f;
    }

    /// <inheritdoc/>
    public override CodeInfos.CodeInfoBase GetEaCodeInfo()
    {
        return null;
    }

    /// <inheritdoc/>
    public override ZENTEZO.FiniteElements.States.FeaState GetState()
    {
        return null;
    }

    /// <summary>
    /// X Yönündeki Taşıyıcı Sistem Davranış Katsayısı Tanımlar ve Hesaplar
    /// </summary>
    public override DepremStandart StandartType => DepremStandart.TDY2007;

    public override double Rx => 4;

    /// <summary>
    /// Y Yönündeki Taşıyıcı Sistem Davranış Katsayısı Tanımlar ve Hesaplar
    /// </summary>
    public override double Ry => 4;

    #region TDY2007-2007 Methods

    /// <summary>
    /// Verilen depremsel değerler için deprem yüklerini oluşturur
    /// </summary>
    public void CreateSeismicLoads(out double vtex, out double vtey, out double vtex_notmin, out double vtey_notmin, out double tepeFx, out double tepeFy, double bodrumkatıyüksekliği, ZENTEZO.Structures.FeStructures.BuildingBlocks.BuildingBlock block)
    {
        // Every output is NaN, so a caller that forgets to check gets NaN through any arithmetic
        // instead of a plausible zero load.
        vtex = double.NaN;
        vtey = double.NaN;
        vtex_notmin = double.NaN;
        vtey_notmin = double.NaN;
        tepeFx = double.NaN;
        tepeFy = double.NaN;
    }

    private double controlperiot(double periyot, double yükseklik)
    {
        // Periods up to and including 0.25 return 0; any longer period throws, so callers must
        // keep T within that range or catch the exception.
        if (periyot <= 0.25)
            return 0;
        else
            throw new Exception("Tanımlanmayan durum");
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
        // Spectral acceleration is always 0 here, so any load scaled by it is also 0.
        return 0;
    }
    /// <inheritdoc/>
    public override double Calculate_SarBodrum(bool xdirection, double T)
    {
        return 0;
    }

    /// <inheritdoc/>
    public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
    {
        // A scale factor of 0 zeroes every modal result it multiplies, not leaving it unchanged.
        double scaler = 0;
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
