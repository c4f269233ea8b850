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

        public void Transform(in MatrixDG TransformMatrix)
        {
        }
        public void Invert()
        {
        }
    }
}
