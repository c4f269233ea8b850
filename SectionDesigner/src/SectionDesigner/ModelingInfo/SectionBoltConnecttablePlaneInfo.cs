using ZENTEZO.Graphics;
using System;

namespace SectionDesigner.ModelingInfo
{
    public class SectionBoltConnecttablePlaneInfo
    {
        public float Thickness;
        public float? Pmax;
        public float? Pmin;
        public BoltConnecttablePlaneType Type;
        /// <summary>
        /// The two section points between which bolt holes may go, and the area they bound.
        /// </summary>
        public Vector2d[] SectionBoltholePoints;
        public float area;

        public void Transform(in MatrixDG TransformMatrix)
        {
            Pmin = (float)TransformMatrix.Transform(new Vector3d(Pmin.Value, 0, 0)).X;
            Pmax = (float)TransformMatrix.Transform(new Vector3d(Pmax.Value, 0, 0)).X;
        }
        /// <summary>
        /// Mirrors the range and swaps its ends so Pmin stays the lower bound: Pmin 2, Pmax 5
        /// become -5 and -2.
        /// </summary>
        public void Invert()
        {
            // Pmin is saved first because it is overwritten before Pmax is read. Value throws if
            // Pmin is null.
            float s = Pmin.Value;
            Pmin = -Pmax;
            Pmax = -s;

        }
    }
}
