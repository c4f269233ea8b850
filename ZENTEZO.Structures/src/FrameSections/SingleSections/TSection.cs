using CoreApi.Design.SectionClass;
using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.FrameSections.SingleSections;

/// <summary>
/// Single T-shaped section. The parameterless constructor leaves every float property at zero, so
/// dimensions arrive only through the setters.
/// </summary>
public class TSection : GeometricSection
{
    public TSection()
    {
    }

    public TSection(float h, float tw, float tf, float b)
    {
        H = h;
        this.tw = tw;
        this.tf = tf;
        B = b;
        UpdateSectionMeshanicalProperty();
    }

    public float H { get; set; }
    public float B { get; set; }
    public float tf { get; set; }
    public float tw { get; set; }

    public float r1 { get; set; }
    public float r2 { get; set; }

    public float fs { get; set; }

    #region staging

    /// <summary>
    /// Settable override so the section can be renamed after construction.
    /// </summary>
    public override string SectionName { get; set; }

    public override string ConvertToString()
    {return default(string);}

    #region shap info staging

    /// <summary>
    /// The T: its flange B wide and tf thick on top, its web tw thick below, H high in all,
    /// about the middle of its bound.
    /// </summary>
    public override ShapeSectionGraphicsData GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType type)
    {
        return new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(Outline(B, tf, tw, H), 0));
    }

    /// <summary>
    /// A T b wide with a flange tf thick on top and a web tw thick, h high in all, centred on
    /// the middle of its bound.
    /// </summary>
    internal static Vector2d[] Outline(double b, double tf, double tw, double h)
    {
        double x = b / 2, y = h / 2, w = tw / 2, f = y - tf;
        return new[] { new Vector2d(-w, -y), new Vector2d(w, -y), new Vector2d(w, f), new Vector2d(x, f), new Vector2d(x, y), new Vector2d(-x, y), new Vector2d(-x, f), new Vector2d(-w, f), new Vector2d(-w, -y) };
    }

    public override SectionDesigner.SectionBound GetBound()
    {return new SectionDesigner.SectionBound(-B / 2.0, B / 2.0, -H / 2.0, H / 2.0);}

    #endregion shap info staging

    #region section design staging

    public override void AssingManuelSectionProperty()
    {}

    #region section dimention staging

    public override float GetMinThicknes()
    {return System.Math.Min(tf, tw);}

    public override float GetMaxThicknes()
    {return System.Math.Max(tf, tw);}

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

    // TS EN 1993-1-1 Compression Part
    public override void GetEcBucklingCurve(FrameSteelMaterial material, out CoreApi.Design.SectionClass.BucklingCurveEc eksen2, out CoreApi.Design.SectionClass.BucklingCurveEc eksen3)
    {
        eksen2 = default;
        eksen3 = default;
    }

    /// <summary>
    /// The outstands of EN 1993-1-1 Table 5.2: the flange either side of the stem and the stem
    /// below the flange.
    /// </summary>
    public override SectionDesigner.Design.Ec3_ctpair[] GetEc3_ctpairs()
    {
        return new[]
        {
            new SectionDesigner.Design.Ec3_ctpair((B - tw) / 2 - r1, tf, SectionDesigner.Design.Ec3pairthicknesstype.Side),
            new SectionDesigner.Design.Ec3_ctpair(H - tf - r1, tw, SectionDesigner.Design.Ec3pairthicknesstype.Side),
        };
    }
}
