using CoreApi.Design.SectionClass;
using SectionDesigner;
using SectionDesigner.Design;
using SectionDesigner.ModelingInfo;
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

    public override ShapeSectionGraphicsData GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType type)
    {
        return null;
    }

    public override SectionDesigner.SectionBound GetBound()
    {return default;}

    #endregion shap info staging

    #region section design staging

    public override void AssingManuelSectionProperty()
    {}

    #region section dimention staging

    public override float GetMinThicknes()
    {return default;}

    public override float GetMaxThicknes()
    {return default;}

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

    public override SectionDesigner.Design.Ec3_ctpair[] GetEc3_ctpairs()
    {
        return null;
    }
}
