using Drawing.Entities;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.Sections;
using Designer.Steel.Connections.Cuts;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;
using System.ComponentModel;

namespace Designer.Steel.Connections.Parts
{
    /// <summary>
    /// Plate checks. Results are kept through DesignResultContainer, as with the weld and bolt
    /// designers. The internal parameterless constructor means only this assembly can create one
    /// without a plate.
    /// </summary>
    public class PlateDesigner : DesignResultContainer
    {
        /// <summary>
        /// Levha tasarımı yapan nesneyi oluşturur.
        /// </summary>
        [MethodImpl(NoInlining)]
        internal PlateDesigner()
        {
        }
        /// <summary>
        /// Levha tasarımı yapan nesneyi oluşturur.
        /// </summary>
        /// <param name="plate">Levha</param>
        [MethodImpl(NoInlining)]
        public PlateDesigner(PartPlate plate) : base(plate)
        {
            Plate = plate;
        }

        /// <summary>
        /// Tasarımı yapılan levha
        /// </summary>
        public PartPlate Plate { get; }

        /// <summary>
        /// Each bolt group's force on the plate, in each combination, in the order designed.
        /// </summary>
        public List<PlateResult> Results { get; } = new List<PlateResult>();

        /// <summary>
        /// The plate under the force (N, in the model's axes) a bolt group puts on it, in its
        /// plane: its section across the force pulled (EN 1993-1-1 6.2.3 Npl,Rd = A fy / γM0,
        /// Nu,Rd = 0.9 Anet fu / γM2; AISC 360-16 J4.1 φ 0.90 Fy Ag, φ 0.75 Fu Ae, Ae = An ≤
        /// 0.85 Ag) and its section along the force sheared (EN 1993-1-1 6.2.6 and 1-8 3.10.2
        /// Av fy / (√3 γM0), Anv fu / (√3 γM2); AISC J4.2 φ 1.00 0.60 Fy Agv, φ 0.75 0.60 Fu Anv),
        /// the holes those of the group; γM0 = 1.0, γM2 = 1.25, ASD Ω 1.67 / 2.00 and 1.50 / 2.00.
        /// </summary>
        [MethodImpl(NoInlining)]
        public void Calculate(LoadCombination combination, Vector3d force, BoltLinear bolt)
        {
            var n = Plate.Normal.Normalized;
            var f = force - n * force.Dot(n);
            if (f.Length < 1e-6 || Plate.PlateMaterial == null)
                return;
            var tension = TensileSectionFinder.CalculateTensileRupture(Plate, f, bolt);
            var shear = TensileSectionFinder.CalculateShearRupture(Plate, f, bolt);
            double fy = Plate.PlateMaterial.fy, fu = Plate.PlateMaterial.fu, s3 = System.Math.Sqrt(3);
            var result = new PlateResult { Combination = combination, Force = (float)f.Length, Tension = tension, Shear = shear };
            switch (bolt.Structure?.DesignCodeGroup?.SteelCode?.DesignType)
            {
                case CodeDesignerType.LrfdAisc:
                    result.Rt = (float)System.Math.Min(0.9 * fy * tension.Ag, 0.75 * fu * System.Math.Min(tension.An, 0.85 * tension.Ag));
                    result.Rv = (float)System.Math.Min(0.6 * fy * shear.Ag, 0.75 * 0.6 * fu * shear.An);
                    break;
                case CodeDesignerType.ASD:
                    result.Rt = (float)System.Math.Min(fy * tension.Ag / 1.67, fu * System.Math.Min(tension.An, 0.85 * tension.Ag) / 2.0);
                    result.Rv = (float)System.Math.Min(0.6 * fy * shear.Ag / 1.5, 0.6 * fu * shear.An / 2.0);
                    break;
                default:
                    result.Rt = (float)System.Math.Min(fy * tension.Ag, 0.9 * fu * tension.An / 1.25);
                    result.Rv = (float)System.Math.Min(fy * shear.Ag / s3, fu * shear.An / (s3 * 1.25));
                    break;
            }
            result.Safe = (float)System.Math.Max(tension.Ag > 0 ? f.Length / result.Rt : 0, shear.Ag > 0 ? f.Length / result.Rv : 0);
            Results.Add(result);
            SafeFactor = Results.Max(r => r.Safe);
        }

        /// <summary>
        /// Every force's ratio is at most 1.
        /// </summary>
        public override bool IsYeterli { [MethodImpl(NoInlining)] get => Results.TrueForAll(r => r.Safe <= 1); }
    }

    /// <summary>
    /// A plate under one bolt group's force (N): its sections pulled and sheared, their design
    /// resistances Rt, Rv (N) and the larger ratio.
    /// </summary>
    public struct PlateResult
    {
        public LoadCombination Combination;
        public RuptureInfo Tension, Shear;
        public float Force, Rt, Rv, Safe;
    }
}
