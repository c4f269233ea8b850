using CoreApi.AutoSaving;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    /// <summary>
    /// Rectangular rail B wide and H high (m): its section values follow them, Ix and Wx about
    /// its horizontal axis, IY about its vertical one.
    /// </summary>
    public class RectangleRails : CraneRails
    {
        public float B { get; set; }
        public float H { get; set; }
        public override float Area { get => B * H; set { } }
        public override float Ix { get => B * H * H * H / 12; set { } }
        public override float IY { get => H * B * B * B / 12; set { } }
        public override float Wx { get => B * H * H / 6; set { } }
        public override float TensileStress { get; set; } = 235e3f;
        /// <summary>
        /// No geometric section is drawn for this rail type, so callers must handle null.
        /// </summary>
        public override SectionDesigner.GeometricSection Section
        {
            get { return null; }
        }
        public RectangleRails() : base()
        {

        }
    }
}
