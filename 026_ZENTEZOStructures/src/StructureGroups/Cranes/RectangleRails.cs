using CoreApi.AutoSaving;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    /// <summary>
    /// Rectangular rail. B and H are stored, but the section properties keep the same fixed
    /// defaults and do not follow them.
    /// </summary>
    public class RectangleRails : CraneRails
    {
        public float B { get; set; }
        public float H { get; set; }
        public override float Area { get; set; } = 0.043f;
        public override float Ix { get; set; } = 1.50e-5f;
        public override float IY { get; set; } = 4.17e-4f;
        public override float Wx { get; set; } = 5.211e-5f;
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
