using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake
{
    // What CreateResponseSpectrumLoads and CreateLoadsAfterAnalysisInner work out the EC8 state
    // with.
    public partial class EarthquakeEc8
    {
        /// <summary>
        /// The level values of a spectrum pass (the previous pass's, or one per analysed level)
        /// and the top force of the direction, from the state's storey forces.
        /// </summary>
        private (Vector3d, IEnumerable<LevelData.DerivedCalculationSectionGroup>) DönenÇarpanlar(SpectrumWorkItem item, bool first = true, IEnumerable<LevelData.DerivedCalculationSectionGroup> previous = null)
        {
            var levels = previous ?? (item.Sadeceel.AnalysisMasterLevels ?? Yapı.LevelData.GetMasterLevels())
                .Select(l => new LevelData.DerivedCalculationSectionGroup(l)).ToArray();
            var state = Yapı.State.DepremState;
            var roof = new Vector3d(state.MasterX.LevelCombinations.Sum(c => c.FXInclinedBy0) * Math.Cos(item.DirectionAngle),
                state.MasterY.LevelCombinations.Sum(c => c.FYInclinedBy0) * Math.Sin(item.DirectionAngle), 0);
            return (roof, levels);
        }

        /// <summary>
        /// Effective ground acceleration coefficient for an exceedance return period given in
        /// thousands of years: A0·I scaled by (TL / 475 years)^(1/3) (EN 1998-1, 2.1(4), k = 3).
        /// </summary>
        private double effectiveAccelerationForHorizantalCoefficient(float returnperiod)
        {
            return Info.A0 * Info.I * Math.Pow(returnperiod / 0.475, 1.0 / 3);
        }

        /// <summary>
        /// What the column to shear-wall ratio of an analysis takes in: the shear of columns and
        /// walls, without moment parts.
        /// </summary>
        private ShearForceOptions2 GetShearForceOptionsForAnalysis()
        {
            return new ShearForceOptions2 { CollumnIncludeFModifier = true, ClearWallIntegral = true, ParapetAsColumn = true, CrossArea = CrossAreaType.MaxShear };
        }
    }

    /// <summary>
    /// Factors of the period formulas.
    /// </summary>
    public static class CalculationModifiers
    {
        /// <summary>
        /// Ct of T1 = Ct·H^(3/4) (EN 1998-1, 4.3.3.2.2(3)): 0.085 for a moment frame, 0.05 for
        /// other structures.
        /// </summary>
        public static double CubicWoodEQFormulaFactor(EarthquakeEc8 code)
        {
            return CubicWoodEQFormulaFactor(code.Info.StructureTypeX);
        }

        public static double CubicWoodEQFormulaFactor(StructureType type)
        {
            return type == StructureType.yndüğümnoktalımoment ? 0.085 : 0.05;
        }
    }

    /// <summary>
    /// The directions the drift checks are reported in.
    /// </summary>
    public static class DriftDirections
    {
        extension(Vector3d)
        {
            public static Vector3d LeftDirection => Vector3d.XAxis;

            public static Vector3d ForwardDirection => new Vector3d(0, 1, 0);
        }
    }
}
