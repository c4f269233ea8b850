using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Kesme blok göçmesi bilgisi: the block a bolt group may tear out of a plate, its gross and
    /// net areas in shear (along the force) and its net area in tension (across it), mm²; the
    /// bolt group, the plate's thickness and steel (BlockShearFinder.assinginfo).
    /// </summary>
    public struct BlockShearInfo
    {
        public double Agv, Anv, Ant;
        public BoltLinear Bolt;
        public float Thickness;
        public ZENTEZO.Structures.Materials.FrameMaterial Material;

        /// <summary>
        /// The block made of both cuts (their areas added).
        /// </summary>
        public static BlockShearInfo operator +(BlockShearInfo a, BlockShearInfo b) => new BlockShearInfo { Agv = a.Agv + b.Agv, Anv = a.Anv + b.Anv, Ant = a.Ant + b.Ant };

        /// <summary>
        /// The resistance with the block's own steel (0 when it has none).
        /// </summary>
        public double Resistance(bool ec3, double factor) => Material is ZENTEZO.Structures.Materials.FrameSteelMaterial steel ? Resistance(steel.fy, steel.fu, ec3, factor) : 0;

        /// <summary>
        /// The block's design resistance (N) with the plate's fy, fu (N/mm²): EN 1993-1-8 3.10.2
        /// Veff,1,Rd = fu Ant / γM2 + fy Anv / (√3 γM0), γM0 = 1.0, γM2 = 1.25; AISC 360-16 J4.3
        /// Rn = 0.60 Fu Anv + Ubs Fu Ant ≤ 0.60 Fy Agv + Ubs Fu Ant (Ubs = 1) times φ (or 1/Ω).
        /// </summary>
        public double Resistance(double fy, double fu, bool ec3, double factor)
        {
            return ec3 ? fu * Ant / 1.25 + fy * Anv / System.Math.Sqrt(3) : factor * (System.Math.Min(0.6 * fu * Anv, 0.6 * fy * Agv) + fu * Ant);
        }
        /// <summary>
        /// Blok kesme alanını hesaplar: the net area in shear.
        /// </summary>
        [MethodImpl(NoInlining)]
        public double CalculateShearBlockArea_Aisc()
        {
            return Anv;
        }
        /// <summary>
        /// Blok kesme alanını hesaplar: the net area in shear.
        /// </summary>
        [MethodImpl(NoInlining)]
        public double CalculateShearBlockArea_Ec3()
        {
            return Anv;
        }
    }
}
