using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using System;

namespace SectionDesigner.ModelingInfo
{
    public class SectionWeldInfo
    {
        public SectionWeldInfoType Type;
        public float Thickness;
        public RegionEdgeBase ParentEdge;

        /// <summary>
        /// Only the parent edge is set here. Type and Thickness keep their default values until
        /// assigned.
        /// </summary>
        public SectionWeldInfo(RegionEdgeBase parentedge)
        {
            ParentEdge = parentedge;
        }

        /// <summary>
        /// A fillet weld along the edge: its legs a1 and a2, whether it runs on both faces of the
        /// part and the whole section round, its joint and fillet kinds, whether it welds part of
        /// the section only or against the edge's direction, and its label.
        /// </summary>
        public SectionWeldInfo(RegionEdgeBase parentedge, double a1, double a2, double offset, bool bothsides, bool allaround,
            ZENTEZO.Structures.FrameSections.GroupSections.JointWeldType jointtype, ZENTEZO.Structures.FrameSections.GroupSections.FilletWeldType fillettype,
            bool partialsection, bool flipwelddirection, string label) : this(parentedge)
        {
            Thickness = (float)a1;
            A2 = a2;
            Offset = offset;
            BothSides = bothsides;
            AllAround = allaround;
            JointType = jointtype;
            FilletType = fillettype;
            PartialSection = partialsection;
            FlipWeldDirection = flipwelddirection;
            Label = label;
        }

        public double A2;
        public double Offset;
        public bool BothSides;
        public bool AllAround;
        public ZENTEZO.Structures.FrameSections.GroupSections.JointWeldType JointType;
        public ZENTEZO.Structures.FrameSections.GroupSections.FilletWeldType FilletType;
        public bool PartialSection;
        public bool FlipWeldDirection;
        public string Label;
        public ZENTEZO.Structures.FrameSections.GroupSections.AssemblingType Assembling;

        /// <summary>
        /// Where the weld is made (in the shop or on site); the weld itself is returned.
        /// </summary>
        public SectionWeldInfo SetAssembling(ZENTEZO.Structures.FrameSections.GroupSections.AssemblingType assembling)
        {
            Assembling = assembling;
            return this;
        }

        public void Transform(in MatrixDG TransformMatrix)
        {
        }
        public void Invert()
        {
        }
    }
}
