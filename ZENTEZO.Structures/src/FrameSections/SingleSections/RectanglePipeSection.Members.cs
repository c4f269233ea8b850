using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    public partial class RectanglePipeSection
    {
        /// <summary>
        /// Brings the outline and the section values in line with the dimensions just set: the
        /// outline is rebuilt (UpdateSection) and the values worked out again
        /// (UpdateSectionMeshanicalProperty).
        /// </summary>
        private void RefreshSectionAndStrand()
        {
            UpdateSection();
            UpdateSectionMeshanicalProperty();
        }

        /// <summary>
        /// The closed outline (counter-clockwise) of a b x h rectangle centred on the origin, its
        /// corners rounded by r in n chords each (square where r is 0).
        /// </summary>
        private static Vector2d[] RoundedRectangle(double b, double h, double r, int n)
        {
            if (r <= 0)
                return RectangleSection.Rectangle(b, h);
            var points = new System.Collections.Generic.List<Vector2d>();
            // The corners from the bottom right round: each arc a quarter turn about its centre.
            double[,] centres = { { b / 2 - r, -h / 2 + r }, { b / 2 - r, h / 2 - r }, { -b / 2 + r, h / 2 - r }, { -b / 2 + r, -h / 2 + r } };
            for (int c = 0; c < 4; c++)
                for (int k = 0; k <= n; k++)
                {
                    double angle = (c - 1 + (double)k / n) * System.Math.PI / 2;
                    points.Add(new Vector2d(centres[c, 0] + r * System.Math.Cos(angle), centres[c, 1] + r * System.Math.Sin(angle)));
                }
            points.Add(points[0]);
            return points.ToArray();
        }
    }
}
