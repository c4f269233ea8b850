using CoreApi.Design.SectionClass;
using SectionDesigner;
using ZENTEZO.Graphics;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Structures.Materials;
using System.ComponentModel;
using System.Linq;

namespace ZENTEZO.Structures.FrameSections.SingleSections;

/// <summary>
/// Single wide-flange section: height h, web thickness tw, flange thickness tf, flange width b.
/// The parameterless constructor leaves all dimensions at zero; they come through the setters.
/// </summary>
public partial class WideFlangeSection : GeometricSection, IWideFlange
{
    public WideFlangeSection()
    {
    }

    public WideFlangeSection(float h, float tw, float tf, float b)
    {
        this.h = h;
        this.d = h;
        this.tw = tw;
        this.tf = tf;
        this.b = b;
        UpdateSectionMeshanicalProperty();
    }

    /// <summary>
    /// The I outline (12 corners, counter-clockwise, centred on the web), grown by the offset;
    /// x across the flanges, y along the depth.
    /// </summary>
    public override Vector2d[] GetConnectivtyTestBound(double sectionboundofset)
    {
        double hb = b / 2 + sectionboundofset, hh = h / 2 + sectionboundofset, hw = tw / 2 + sectionboundofset, ft = tf;
        return new[]
        {
            new Vector2d(-hb, -hh), new Vector2d(hb, -hh), new Vector2d(hb, -hh + ft), new Vector2d(hw, -hh + ft),
            new Vector2d(hw, hh - ft), new Vector2d(hb, hh - ft), new Vector2d(hb, hh), new Vector2d(-hb, hh),
            new Vector2d(-hb, hh - ft), new Vector2d(-hw, hh - ft), new Vector2d(-hw, -hh + ft), new Vector2d(-hb, -hh + ft)
        };
    }

    /// <summary>
    /// Sıcak haddelenmiş profiller için; Minumum kalınlıktır...
    ///
    /// Kullanıcının bilgisi dışında;
    /// Standart profiller haddeler üzerinde prifilin web ve flanş kalınlıkları ile farklı üretilebilir.
    /// Bu nedenle sadece minimum ve maksimum değerlerine göre profiller isimlendirilmektedir...
    /// Ve Bu özellik sadece internel olarak kullanılır.
    /// </summary>
    public float Pmin { get; set; }

    public float Pmax { get; set; }

    public string MaxFlangeBolt { get; set; }

    public float u { get; set; }

    /// <summary>
    /// Localizable(true) only marks the property for designer localisation of its presentation; the
    /// stored float is unaffected.
    /// </summary>
    [Localizable(true)] public float b { get; set; }

    [Localizable(true)] public float d { get; set; }

    [Localizable(true)] public float h { get; set; }

    public float Height { get => h; set => h = value; }

    /// <summary>
    /// The section itself, for callers that take the geometric section of a part.
    /// </summary>
    public GeometricSection GeometricSection => this;

    [Localizable(true)] public float r1 { get; set; }

    [Localizable(true)] public float r2 { get; set; }

    /// <summary>
    /// The slope of the flanges' inner faces (IPN: 14%, 0.14); 0 for parallel flanges.
    /// </summary>
    public float FlangeSlope { get; set; }

    /// <summary>
    /// Where tf is measured on sloped flanges: its distance from the flange's toe (IPN: b/4).
    /// </summary>
    public float tfFromToe { get; set; }

    /// <summary>
    /// ReadOnly(true) affects property grids and designers only; the public setter still lets code
    /// and deserialisers assign Ss.
    /// </summary>
    [ReadOnly(true), Localizable(true)] public float Ss { get; set; }

    // The base section's flange and web thickness are these sizes.
    [Localizable(true)] public float tf { get => (float)tfs; set => tfs = value; }

    [Localizable(true)] public float tw { get => (float)WebThickness; set => WebThickness = value; }

    [Localizable(true)] public float fs { get; set; }

    #region staging

    /// <summary>
    /// b wide and h high, centred on the origin.
    /// </summary>
    public override SectionDesigner.SectionBound GetBound()
    {
        return new SectionDesigner.SectionBound(-b / 2.0, b / 2.0, -h / 2.0, h / 2.0);
    }

    /// <summary>
    /// The I outline (flanges b x tf, web tw), centred on the origin and closed on its first
    /// point, with its root radii r1 and toe radii r2; sloped flanges (FlangeSlope) are tf thick
    /// tfFromToe from their toes.
    /// </summary>
    public override ShapeSectionGraphicsData GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType type)
    {
        // The lower right quarter, then mirrored: the toe (x, t - y) and the root (w, t + s(x - w) - y)
        // of the bottom flange, t its thickness at the toe, each rounded in n chords (16 or 4).
        double x = b / 2.0, y = h / 2.0, w = tw / 2.0, t = tf - FlangeSlope * tfFromToe;
        bool round = type != SectionPolygonPointsType.WithoutCornerRadius;
        int n = type == SectionPolygonPointsType.LowQuality || type == SectionPolygonPointsType.Preview ? 4 : 16;
        Vector2d toe = new Vector2d(x, t - y), root = new Vector2d(w, t + FlangeSlope * (x - w) - y);
        var quarter = new System.Collections.Generic.List<Vector2d> { new Vector2d(x, -y) };
        quarter.AddRange(RoundCorner(toe, quarter[0], root, round ? r2 : 0, n));
        quarter.AddRange(RoundCorner(root, toe, new Vector2d(w, 0), round ? r1 : 0, n));
        var right = quarter.Concat(Enumerable.Reverse(quarter).Select(p => new Vector2d(p.X, -p.Y))).ToList();
        return new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(right.Concat(Enumerable.Reverse(right).Select(p => new Vector2d(-p.X, p.Y))).Concat(new[] { right[0] }).ToArray(), 0));
    }

    /// <summary>
    /// The corner p between the sides to previous and to next, rounded by r in n chords: the arc
    /// from its tangent point on the first side to that on the second (p itself where r is 0).
    /// </summary>
    internal static System.Collections.Generic.IEnumerable<Vector2d> RoundCorner(Vector2d p, Vector2d previous, Vector2d next, double r, int n)
    {
        Vector2d u = (previous - p).Normalize(), v = (next - p).Normalize();
        if (r <= 0)
        {
            yield return p;
            yield break;
        }
        double half = System.Math.Acos(Vector2d.Dot(u, v)) / 2;
        var centre = p + (u + v).Normalize() * (r / System.Math.Sin(half));
        Vector2d a = p + u * (r / System.Math.Tan(half)) - centre, e = p + v * (r / System.Math.Tan(half)) - centre;
        double sweep = a.GetAngleTo(e);
        for (int k = 0; k <= n; k++)
        {
            double angle = sweep * k / n, c = System.Math.Cos(angle), s = System.Math.Sin(angle);
            yield return centre + new Vector2d(a.X * c - a.Y * s, a.X * s + a.Y * c);
        }
    }

    public override SectionFeMeshInfo[] GetFeMeshInfos() { return null; }

    /// <summary>
    /// Explicit interface implementation: reachable only through an IWideFlange reference, not
    /// through a WideFlangeSection variable.
    /// </summary>
    WideFlangeSection IWideFlange.GetWideFlange()
    {
        return this;
    }

    public override string ConvertToString()
    {
        return default(string);
    }

    public override void AssingManuelSectionProperty()
    {
    }

    #region shap info staging

    public override string SectionName { get; set; }

    #endregion shap info staging

    #region section design staging

    #region section dimention staging

    public override float GetMinThicknes()
    {
        return System.Math.Min(tw, tf);
    }

    public override float GetMaxThicknes()
    {
        return System.Math.Max(tw, tf);
    }

    #endregion section dimention staging

    #endregion section design staging

    #endregion staging

    public override AiscSectionClass GetAiscSectionClass(FrameMaterial material)
    {
        return null;
    }

    public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
    {
        return default;
    }

    /// <summary>
    /// The compressed parts of EN 1993-1-1 Table 5.2: the flange outstands (c = (b - tw) / 2 - r)
    /// and the web between the flanges and their roots.
    /// </summary>
    public override SectionDesigner.Design.Ec3_ctpair[] GetEc3_ctpairs()
    {
        return new[]
        {
            new SectionDesigner.Design.Ec3_ctpair((b - tw) / 2 - r1, tf, SectionDesigner.Design.Ec3pairthicknesstype.Side),
            new SectionDesigner.Design.Ec3_ctpair(h - 2 * tf - 2 * r1, tw, SectionDesigner.Design.Ec3pairthicknesstype.Inner),
        };
    }

    /// <summary>
    /// The buckling curves of an I section (EN 1993-1-1, Table 6.2) about its major (2) and minor
    /// (3) axes. Rolled (a catalogue section, with root radii): a and b for h/b above 1.2 and tf
    /// up to 40 mm, b and c up to 100 mm; b and c for stockier sections up to 100 mm, d above.
    /// Welded (no roots): b and c for tf up to 40 mm, c and d above. The sizes are in mm, or in m
    /// when the depth is under 10.
    /// </summary>
    public override void GetEcBucklingCurve(FrameSteelMaterial malzemesteel, out CoreApi.Design.SectionClass.BucklingCurveEc BuckCurve2, out CoreApi.Design.SectionClass.BucklingCurveEc BuckCurve3)
    {
        double t = h < 10 ? tf * 1000 : tf;
        if (r1 <= 0)
        {
            BuckCurve2 = t <= 40 ? BucklingCurveEc.B : BucklingCurveEc.ci;
            BuckCurve3 = t <= 40 ? BucklingCurveEc.ci : BucklingCurveEc.D;
        }
        else if (h / b > 1.2 && t <= 40)
        {
            BuckCurve2 = BucklingCurveEc.A;
            BuckCurve3 = BucklingCurveEc.B;
        }
        else if (t <= 100)
        {
            BuckCurve2 = BucklingCurveEc.B;
            BuckCurve3 = BucklingCurveEc.ci;
        }
        else
            BuckCurve2 = BuckCurve3 = BucklingCurveEc.D;
    }
}
