/*
 * Computes equivalent-lateral-load earthquake values for one building block from the settings held
 * in Info. For each direction it works out a top force and a base-shear coefficient from the
 * period band. It also gives the basement level, the mass eccentricity and the R factors, and
 * builds an analysis state that pairs two equivalent-earthquake states. The response-spectrum and
 * spectral-acceleration overrides give no values, and CalculateInner only checks that a state
 * exists.
 */
using System;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;

namespace ZENTEZO.Structures.DesingCodes.Ts;

public class TsEsdegerDeprem2007 : EsdegerEarthQuakeBase
{
    private TsEarthquakeInfo2007 Info;

    /// <summary>
    /// A level is returned only when Info marks a basement as present, so callers get null for
    /// blocks without one.
    /// </summary>
    public override double? GetDepremAltKotuYüksekliği()
    {
        if (!Info.BodrumKatVarmı)
        {
            return null;
        }

        return Info.BodrumKatÜstKotu;
    }

    public override float GetMassEksantiriste()
    {
        return Info.eksantiriste;
    }

    public override CodeInfoBase GetEaCodeInfo()
    {
        return Info;
    }

    /// <summary>
    /// Two states are built and neither is the main earthquake. Only the second is flagged for the
    /// X direction. The SuperState also holds the seismic state that the second one derives with
    /// GetEsdegerSeismicState(true).
    /// </summary>
    public override FeaState GetState()
    {
        TsEsdegerDepremState tsEsdegerDepremState = new TsEsdegerDepremState();
        tsEsdegerDepremState.MainDeprem = false;
        tsEsdegerDepremState.DesignCode = this;
        TsEsdegerDepremState tsEsdegerDepremState2 = new TsEsdegerDepremState();
        tsEsdegerDepremState2.IsForDirectionX = true;
        tsEsdegerDepremState2.MainDeprem = false;
        tsEsdegerDepremState2.DesignCode = this;

        return new SuperState(tsEsdegerDepremState, tsEsdegerDepremState2, tsEsdegerDepremState2.GetEsdegerSeismicState(true));
    }

    /// <summary>
    /// Each direction takes its R from its own structure type in Info, so X and Y can differ.
    /// </summary>
    public override double Rx => Info.GetRvalue(Info.StructureTypeX);

    public override double Ry => Info.GetRvalue(Info.StructureTypeY);

    /// <summary>
    /// Works out the top-force and base-shear coefficients for each direction from the period band.
    /// Below Ta the shear is scaled by (T/Ta)^0.83, and above Tb by Tb/T. For blocks taller than 25
    /// the coefficient is held to at least 0.18.
    /// </summary>
    public void CreateSeismicLoads(out double vtex, out double vtey, out double vtex_notmin, out double vtey_notmin, out double tepeFx, out double tepeFy, double bodrumkatıyüksekliği, BuildingBlock block)
    {
        // Every out value starts at zero, so any value that no branch sets stays zero.
        vtex = 0f;
        vtey = 0f;
        vtex_notmin = 0f;
        vtey_notmin = 0f;
        tepeFx = 0f;
        tepeFy = 0f;
        // The 0.18 lower bound applies only to blocks taller than 25. Otherwise vtex stays 0, and
        // the later floor checks never raise the coefficient.
        if (block.TopFloorHeight > 25)
        {
            vtex = 9 / 50.0f;
            vtey = 9 / 50.0f;
        }

        // The factor comes from Info.calculateA_t, using the X period and the basement height.
        float num = (float)Info.calculateA_t(TimePeriodX, bodrumkatıyüksekliği);
        // On the plateau Ta..Tb the coefficient is (2/Rx)·1.5·0.1·num. With Rx = 4 and num = 1
        // that gives 0.075, and a tall block raises it to 0.18. The top force is the same base
        // term multiplied by g and has no R.
        if (TimePeriodX >= Ta() && TimePeriodX <= Tb())
        {
            tepeFx =(float)0.1 * num * 1.5f * (float)Structures.Steel.Eurocode.SteelOverwrites.g;
            vtex_notmin = (2 / Rx) * 1.5f * (float)0.1 * num;
            if (vtex_notmin < vtex)
            {
                vtex_notmin = vtex;
            }
        }
        else if (TimePeriodX < Ta())
        {
            tepeFx = (float)0.1 * num * 1.5f * (float)Structures.Steel.Eurocode.SteelOverwrites.g;
            // Below Ta only the shear coefficient is reduced, by (T/Ta)^0.83. When T/Ta is 0.5 the
            // factor is about 0.56. The top force keeps its plateau value.
            float num2 = (float)Math.Pow(TimePeriodX / Ta(), 0.8299999833106995);
            vtex_notmin = (2f / Rx) * 1.5f * (float)0.1 * num2 * num;
            if (vtex_notmin < vtex)
            {
                vtex_notmin = vtex;
            }
        }
        else
        {
            // Above Tb both the top force and the coefficient are multiplied by Tb/T, so doubling
            // T past Tb halves them. A NaN period fails both earlier comparisons and lands here.
            tepeFx = (Tb() / TimePeriodX) * 0.1f * num * 1.5f * (float)Structures.Steel.Eurocode.SteelOverwrites.g;
            vtex_notmin = (2f / Rx) * 1.5f * (Tb() / TimePeriodX) * 0.1f * num;
            if (vtex_notmin < vtex)
            {
                vtex_notmin = vtex;
            }
        }

        // The factor is recomputed for the Y period, and the same three bands are applied with Ry.
        num = (float)Info.calculateA_t(TimePeriodY, bodrumkatıyüksekliği);
        if (TimePeriodY >= Ta() && TimePeriodY <= Tb())
        {
            tepeFy = 0.1f * num * 1.5f * (float)Structures.Steel.Eurocode.SteelOverwrites.g;
            vtey_notmin = (2f / Ry) * 1.5f * 0.1f * num;
            if (vtey_notmin < vtey)
            {
                vtey_notmin = vtey;
            }
        }
        else if (TimePeriodY < Ta())
        {
            tepeFy = 0.1f * num * 1.5f * (float)Structures.Steel.Eurocode.SteelOverwrites.g;
            float num3 = (float)Math.Pow(TimePeriodY / Ta(), 0.8299999833106995);
            vtey_notmin = (2f / Ry) * 1.5f * 0.1f * num3 * num;
            if (vtey_notmin < vtey)
            {
                vtey_notmin = vtey;
            }
        }
        else
        {
            tepeFy = (Tb() / TimePeriodY) * 0.1f * num * 1.5f * (float)Structures.Steel.Eurocode.SteelOverwrites.g;
            vtey_notmin = (2f / Ry) * 1.5f * (Tb() / TimePeriodY) * 0.1f * num;
            if (vtey_notmin < vtey)
            {
                vtey_notmin = vtey;
            }
        }
    }

    private double TruncatedRatio(double value, double divisor)
    {
        return (double)(int)value / divisor;
    }

    public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
    {
        newstates = null;
        return null;
    }

    /// <summary>
    /// Only confirms that an analysis state has been set; it throws when State is null.
    /// </summary>
    protected override void CalculateInner()
    {
        if (State == null)
        {
            throw new Exception("Analiz yapılmamış.");
        }
    }

    public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
    {
        return 0;
    }

    public override double Calculate_SarBodrum(bool xdirection, double T)
    {
        return 0;
    }

    public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
    {
        return 0;
    }

    public override double Calculate_Sarvertical(double T)
    {
        return 0;
    }

    public override double Column_ShearWallRatio()
    {
        return 0;
    }
}
