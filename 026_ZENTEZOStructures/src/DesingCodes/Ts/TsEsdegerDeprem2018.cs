using System;

namespace ZENTEZO.Structures.DesingCodes.Ts;
/// <summary>
/// Esdeğer deprem yükleri altında tasarım yapmak için kullanılacak temel yapı.
/// </summary>
public partial class TsEsdegerDeprem2018 : EsdegerEarthQuakeBase
{




    /// <inheritdoc/>
    public override double? GetDepremAltKotuYüksekliği()
    {
        return null;
    }

    /// <inheritdoc/>
    public override float GetMassEksantiriste()
    {
        // Same 0.15 mass eccentricity ratio as the 2007 rules.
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
    public override DepremStandart StandartType => DepremStandart.TBDY2018;

    public override double Rx => 4;

    /// <summary>
    /// Y Yönündeki Taşıyıcı Sistem Davranış Katsayısı Tanımlar ve Hesaplar
    /// </summary>
    public override double Ry => 4;


    #region TDY2018-2019 Methods

    /// <summary>
    /// Deprem yüklerini oluşturur
    /// </summary>
    public void CreateSeismicLoads(out double vtex, out double vtey, out double vtex_notmin, out double vtey_notmin, out double tepeFx, out double tepeFy, double bodrumkatıyüksekliği, ZENTEZO.Structures.FeStructures.BuildingBlocks.BuildingBlock block, double? modexkullan = null, double? modeykullan = null)
    {
        // NaN outputs make any unchecked use of these loads show up as NaN, not as zero load;
        // modexkullan and modeykullan are not read.
        vtex = double.NaN;
        vtey = double.NaN;
        vtex_notmin = double.NaN;
        vtey_notmin = double.NaN;
        tepeFx = double.NaN;
        tepeFy = double.NaN;
    }

    private double controlperiot(double periyot, double yükseklik)
    {
        // Periods above 0.25 throw, so only short-period input is accepted.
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
        // A user R takes precedence; otherwise Rx or Ry is picked by direction, both 4 here. The
        // result is 0 whatever R is.
        double R = userR.HasValue ? userR.Value : (xdirection ? Rx : Ry);
        return 0;
    }

    /// <inheritdoc/>
    public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
    {
        // Returning 0 means multiplying modal shear by this factor gives zero.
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
