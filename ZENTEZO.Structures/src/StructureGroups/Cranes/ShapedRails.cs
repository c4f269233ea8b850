using CoreApi.AutoSaving;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public class ShapedRails : CraneRails
    {

        public override float Area { get; set; } = 0.043f;
        public override float Ix { get; set; } = 1.50e-5f;
        public override float IY { get; set; } = 4.17e-4f;
        public override float Wx { get; set; } = 5.211e-5f;
        public override float TensileStress { get; set; } = 235e3f;
        /// <summary>
        /// The profile is rebuilt on every access. Dimensions are given in millimetres and
        /// converted to metres, for example 50 / 1000 = 0.05.
        /// </summary>
        public override GeometricSection Section =>
            Createsection(15f / 1000f, 50f / 1000f, 50f / 1000f, 27f / 1000f, 5f / 1000f, 52.6f / 1000f);
        /// <summary>
        /// Traces a closed outline with relative moves, starting at the bottom left: the foot B
        /// wide, its sides rising H and leaning (B - S) / 2, the head above it B wide, h2 then h1
        /// high, B - 2S wide on top; the left side comes down the way the right went up, so Close
        /// meets the start point.
        /// </summary>
        private GeometricSection Createsection(float P, float B, float h1, float h2, float S, float H)
        {
            var s = SectionBuilder.StartSection((-B + 2 * S) / 2, H + P);
            s.DownRight(B, 0).UpRight((B - S) / 2, H).UpRight((S), h2)
              .UpLeft(S, h1).UpLeft(B - 2 * S, 0).UpLeft(S, -h1).UpLeft(S, -h2)
              .UpLeft((B - S) / 2, -H).Close();

            return s;
        }
        public ShapedRails() : base()
        {

        }
    }
}
