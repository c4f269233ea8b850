using CoreApi.Design.SectionClass;
using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    /// <summary>
    /// Channel section. Dimensions are stored as given, with no range checks here.
    /// </summary>
    public partial class ChannelSection : GeometricSection
    {
        public ChannelSection()
        {
        }
        /// <summary>
        /// Argument order is h, tw, tf, b, with web thickness before flange thickness. All four are
        /// float, so swapping them at a call site still compiles.
        /// </summary>
        public ChannelSection(float h, float tw, float tf, float b)
        {
            this.h = h;
            this.tf = tf;
            this.tw = tw;
            this.b = b;
            UpdateSectionMeshanicalProperty();
        }

        public float emin { get; set; }
        public float emax { get; set; }
        public string MaxFlangeBolt { get; set; }

        public float h { get; set; }
        public float b { get; set; }
        public float tw { get => (float)WebThickness; set => WebThickness = value; }
        public float tf { get => (float)tfs; set => tfs = value; }
        public float r1 { get; set; }
        public float r2 { get; set; }

        /// <summary>
        /// The slope of the flanges' inner faces (UPN: 8%, 0.08); 0 for parallel flanges.
        /// </summary>
        public float FlangeSlope { get; set; }

        /// <summary>
        /// Where tf is measured on sloped flanges: its distance from the flange's toe (UPN: b/2).
        /// </summary>
        public float tfFromToe { get; set; }
        public float d { get; set; }
        public float ys { get; set; }
        public float ym { get; set; }
        public float fs { get; set; }
        public float u { get; set; }
        public float Ss { get; set; }

        public override SectionBound GetBound()
        {
            return base.GetBound();
        }

        /// <summary>
        /// The [ with the back of its web on x = 0 and its mid-height on y = 0, the flanges b wide
        /// and tf thick, the web tw thick, with its root radii r1 and toe radii r2; sloped flanges
        /// (FlangeSlope) are tf thick tfFromToe from their toes.
        /// </summary>
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            // The lower half, then mirrored: the toe (b, t - y) and the root (tw, t + s(b - tw) - y) of
            // the bottom flange, t its thickness at the toe, each rounded in n chords (16 or 4).
            double y = h / 2.0, t = tf - FlangeSlope * tfFromToe;
            bool round = type != SectionPolygonPointsType.WithoutCornerRadius;
            int n = type == SectionPolygonPointsType.LowQuality || type == SectionPolygonPointsType.Preview ? 4 : 16;
            Vector2d toe = new Vector2d(b, t - y), root = new Vector2d(tw, t + FlangeSlope * (b - tw) - y);
            var half = new System.Collections.Generic.List<Vector2d> { new Vector2d(0, -y), new Vector2d(b, -y) };
            half.AddRange(WideFlangeSection.RoundCorner(toe, half[1], root, round ? r2 : 0, n));
            half.AddRange(WideFlangeSection.RoundCorner(root, toe, new Vector2d(tw, 0), round ? r1 : 0, n));
            return new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(half.Concat(Enumerable.Reverse(half).Select(p => new Vector2d(p.X, -p.Y))).Concat(new[] { half[0] }).ToArray(), 0));
        }

        public override SectionFeMeshInfo[] GetFeMeshInfos()
        {
            return null;
        }

        public override string ConvertToString()
        {
            return null;
        }

        public override void AssingManuelSectionProperty()
        {
        }

        public override string SectionName { get; set; }

        public override float GetMinThicknes()
        {
            return System.Math.Min(tw, tf);
        }

        public override float GetMaxThicknes()
        {
            return System.Math.Max(tw, tf);
        }

        public override AiscSectionClass GetAiscSectionClass(FrameMaterial material)
        {
            return null;
        }

        /// <summary>
        /// Material and Fcr are not used. The result is always the gross area A.
        /// </summary>
        public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
        {
            return this.A;
        }

        /// <summary>
        /// Both axes get curve ci, whatever the material or dimensions.
        /// </summary>
        public override void GetEcBucklingCurve(FrameSteelMaterial material, out BucklingCurveEc eksen2, out BucklingCurveEc eksen3)
        {
            eksen2 = BucklingCurveEc.ci;
            eksen3 = BucklingCurveEc.ci;
        }

        /// <summary>
        /// The compressed parts of EN 1993-1-1 Table 5.2: the flange outstands (c = b - tw - r)
        /// and the web between the flanges and their roots.
        /// </summary>
        public override Ec3_ctpair[] GetEc3_ctpairs()
        {
            return new[]
            {
                new Ec3_ctpair(b - tw - r1, tf, Ec3pairthicknesstype.Side),
                new Ec3_ctpair(h - 2 * tf - 2 * r1, tw, Ec3pairthicknesstype.Inner),
            };
        }

    }
}
