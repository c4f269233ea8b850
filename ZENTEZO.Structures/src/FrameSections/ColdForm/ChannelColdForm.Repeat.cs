/*
 * Builds a channel-shaped cold-formed section from Balt, Büst, H, R, T1 and T2 as three polygons,
 * scales them by ten and stores them with a generated name before computing section properties.
 * SectionName only forwards to the base property but is kept out of XML serialization.
 */
using System.Xml.Serialization;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public class ChannelColdForm : ColdFormSection
    {
        public ChannelColdForm() : base()
        {

        }
        public float Balt { get; set; }
        public float Büst { get; set; }
        public float H { get; set; }

        public float R { get; set; }
        public override void UpdateSection()
        {
            // The first polygon spans y = 0 to R using Balt, the second spans H - R to H using
            // Büst, and the third runs from R to H - R between x = R - T2 and R.
            var polygons = new float[][][]
            {
                new float[][]{
                    new float[2]{Balt, 0},
                    new float[2]{Balt,R },
                    new float[2]{2*R-T1,R },
                    new float[2]{2*R-T2,R },
                },
                new float[][]{
                    new float[2]{Büst, H},
                    new float[2]{Büst,H-R },
                    new float[2]{2*R-T1,H-R },
                    new float[2]{2*R-T2,H-R },
                },
                new float[][]{
                    new float[2]{R, R},
                    new float[2]{R,H-R },
                    new float[2]{R-T2,H-R },
                    new float[2]{R-T2,2*R-T2},
                },
            };


            // Scales each coordinate in place, so (Balt, R) = (4, 1) becomes (40, 10).
            for (int i = 0; i < polygons.Length; i++)
                for (int j = 0; j < polygons[i].Length; j++)
                    for (int k = 0; k < polygons[i][j].Length; k++)
                        polygons[i][j][k] *= 10;

            Points = polygons;
            // H = 10, Balt = 4, Büst = 4 and T1 = 2 give "SC10x4x4x2".
            _name = $"SC{H}x{Balt}x{Büst}x{T1}";

            CalculateSectionPropertyNow();
        }

        /// <summary>
        /// XmlIgnore keeps this property out of XmlSerializer output and input; both accessors only
        /// pass through to the base.
        /// </summary>
        [XmlIgnore]
        public override string SectionName
        {
            get => base.SectionName;
            set => base.SectionName = value;
        }
    }
}
