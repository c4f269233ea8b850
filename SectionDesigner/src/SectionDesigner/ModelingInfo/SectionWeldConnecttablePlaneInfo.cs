/*
 * Describes a section plane that can be welded to: its thickness, the span Pmin to Pmax along it,
 * its plane type, the part group it belongs to and its points.
 */
using System;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace SectionDesigner.ModelingInfo
{
    public class SectionWeldConnecttablePlaneInfo
    {
        public float Thickness;
        public float Pmax;
        public float Pmin;
        public BoltConnecttablePlaneType Type;
        public int GroupId;
        /// <summary>
        /// The section points the weldable plane runs through.
        /// </summary>
        public Vector2d[] SectionWeldPoints;

        public SectionWeldConnecttablePlaneInfo(int sectionpartgroup)
        {
        }

        public void Transform(in MatrixDG TransformMatrix)
        {
        }
        /// <summary>
        /// Mirrors the span about zero by negating each bound in place.
        /// </summary>
        public void Invert()
        {
            Pmin = -Pmin;
            Pmax = -Pmax;
        }
    }
}
