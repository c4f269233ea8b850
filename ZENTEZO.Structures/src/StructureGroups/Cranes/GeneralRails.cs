/*
 * A crane rail kind whose section values are plain settable numbers, preset to area 0.043, Ix
 * 1.50e-5, IY 4.17e-4, Wx 5.211e-5 and tensile stress 235e3. It has no geometric section: Section
 * always returns null.
 */
using CoreApi.AutoSaving;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public class GeneralRails : CraneRails
    {
        public override float Area { get; set; } = 0.043f;
        public override float Ix { get; set; } = 1.50e-5f;
        public override float IY { get; set; } = 4.17e-4f;
        public override float Wx { get; set; } = 5.211e-5f;
        public override float TensileStress { get; set; } = 235e3f;
        public override SectionDesigner.GeometricSection Section
        {
            get { return null; }
        }
        public GeneralRails() : base()
        {

        }
    }
}
