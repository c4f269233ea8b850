using System;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.EarthQuake.Braces
{
    /// <summary>
    /// The control of a brace bay's stiffness by its storey drifts: the drifts in the two
    /// directions, and the limits the drifts set on the brace forces.
    /// </summary>
    public interface IRigidityControl
    {
        void SetDisplacements(float first, float second);

        /// <summary>
        /// The drift limits of the elastic (Ycr) and plastic (Ypl) states, and the factors the
        /// two directions get between them.
        /// </summary>
        void ApplyLimits(float ycr, float ypl, float factor1, float factor2);

        /// <summary>
        /// The factor past the plastic state.
        /// </summary>
        void ApplyLimits(float factor);
    }

    public class RigidityControl : IRigidityControl
    {
        public float Displacement1 { get; private set; }
        public float Displacement2 { get; private set; }
        public float Ycr { get; private set; }
        public float Ypl { get; private set; }
        public float Factor1 { get; private set; } = 1;
        public float Factor2 { get; private set; } = 1;

        public void SetDisplacements(float first, float second)
        {
            Displacement1 = first;
            Displacement2 = second;
        }

        public void ApplyLimits(float ycr, float ypl, float factor1, float factor2)
        {
            Ycr = ycr;
            Ypl = ypl;
            Factor1 = factor1;
            Factor2 = factor2;
        }

        public void ApplyLimits(float factor)
        {
            Factor1 = factor;
            Factor2 = factor;
        }
    }

    /// <summary>
    /// The rigidity control of an earthquake code, and of a frame.
    /// </summary>
    public static class RigidityControls
    {
        private static readonly ConditionalWeakTable<object, RigidityControl> controls = new();

        extension(EartQuakeCodeBase code)
        {
            public RigidityControl RijitlikControl => controls.GetValue(code, c => new RigidityControl());
        }

        extension(Frame frame)
        {
            public RigidityControl RijitlikControl => controls.GetValue(frame, c => new RigidityControl());
        }
    }

    public static class BraceMath
    {
        /// <summary>
        /// The direction of a drift: 1 for a positive one, -1 for a negative one, 0 for none.
        /// </summary>
        public static float Factor(float drift) => Math.Sign(drift);
    }
}
