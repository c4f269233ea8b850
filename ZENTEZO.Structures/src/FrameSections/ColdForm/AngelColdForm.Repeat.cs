/*
 * Builds an angle-shaped cold-formed section outline from B, H, R, T1 and T2 as four point
 * polygons. Every coordinate is scaled by ten, then the polygons go into Points with a generated
 * name before the section properties are computed. Changing a dimension has no effect until
 * UpdateSection is called again.
 */
using System.Xml.Serialization;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public class AngelColdForm : ColdFormSection
    {
        public AngelColdForm() : base()
        {

        }
        public float B { get; set; }
        public float H { get; set; }

        public float R { get; set; }
        public override void UpdateSection()
        {
            // Each polygon is a list of [x, y] pairs in the units of B, H and R; for example B =
            // 5, R = 1 and T1 = 0.5 give the first corner (5, 1.5).
            var polygons = new float[][][]
            {
                new float[][]
                {
                    new float[2]{B, 2*R-T1 },
                    new float[2]{B,R },
                    new float[2]{R,R },
                    new float[2]{R,2*R-T2 },
                },
                new float[][]
                {
                    new float[2]{R,H-2*R+T2/2 },
                    new float[2]{R,H-R+T2/2 },
                    new float[2]{B-R+T1/2,H-R+T1/2 },
                    new float[2]{B-R+T1/2,H-T1/2 },
                },

                new float[][]
                {
                    new float[2]{0,H-R },
                    new float[2]{0,H },
                    new float[2]{B,H },
                    new float[2]{B,H-2*R+T1 },
                    new float[2]{R-T2/2,H-2*R+T1 },
                    new float[2]{R-T2/2,H-R },
                },
                new float[][]
                {
                    new float[2]{R,0 },
                    new float[2]{R,R },
                    new float[2]{0,R },
                    new float[2]{0,0 },
                },
            };


            // Multiplies each x and y in place; the arrays are created just above, so the corner
            // (5, 1.5) becomes (50, 15).
            for (int i = 0; i < polygons.Length; i++)
                for (int j = 0; j < polygons[i].Length; j++)
                    for (int k = 0; k < polygons[i][j].Length; k++)
                        polygons[i][j][k] *= 10;

            Points = polygons;
            // H = 5, B = 5 and T1 = 2 give "A5x5x2".
            _name = $"A{H}x{B}x{T1}";

            // Runs last, once Points holds the scaled polygons and the name is set.
            CalculateSectionPropertyNow();
        }
    }
}
