using SectionDesigner;
using CoreApi.Design.SectionClass;
using SectionDesigner.Design;
using ZENTEZO.Structures.Materials;
using System.Runtime.CompilerServices;
using CoreApi.Design;

namespace Designer.Steel.Eurocode;

public static class SectionClassifierEc3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    /// <summary>
    /// The class of the section (EN 1993-1-1, Table 5.2): the worst of its compressed parts, the
    /// outstands (Side) in compression, the inner parts under the axial force Ned (compression
    /// negative, N) with bending, a tube by its d / t; a section without parts is class 1. scale: metres in one unit
    /// of the section's lengths.
    /// </summary>
    public static SectionClassEc3 CalculateEc3SectionType(GeometricSection GeometricSection, FrameMaterial material, double? Ned = null, double scale = 1)
    {
        var pairs = GeometricSection.GetEc3_ctpairs() ?? new Ec3_ctpair[0];
        double fy = material.GetSteelAkmaGerilmesi(GeometricSection.GetMaxThicknes() * scale);
        double ϵ = System.Math.Sqrt(235 / fy);
        var sectionclass = SectionClassEc3.Class1;
        // A tube (Table 5.2 sheet 3): d / t against 50ϵ², 70ϵ², 90ϵ².
        if (GeometricSection is ZENTEZO.Structures.FrameSections.SingleSections.CirclePipeSection pipe)
        {
            double dt = pipe.D / pipe.t;
            return dt <= 50 * ϵ * ϵ ? SectionClassEc3.Class1 : dt <= 70 * ϵ * ϵ ? SectionClassEc3.Class2 : dt <= 90 * ϵ * ϵ ? SectionClassEc3.Class3 : SectionClassEc3.Class4;
        }
        foreach (var c in pairs)
        {
            // α, the compressed part of an inner part: a half under bending alone, more under a
            // compressive force taken by the part itself.
            double α = c.PairType == Ec3pairthicknesstype.Inner ? α_n(c.Outstand, c.Outstand, c.Outstand, c.Thickness, 0, 0, -(Ned ?? 0) / (fy * 1e6) / (scale * scale)) : 1;
            var partclass = CalculateEc3SubSectionType(ϵ, c, c.Thickness, α, c.Outstand);
            if (partclass > sectionclass)
                sectionclass = partclass;
        }
        return sectionclass;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    /// <summary>
    /// The compressed part α of a web of depth c under bending with the compressive area s: a
    /// half under bending alone, 1 when the whole web is compressed.
    /// </summary>
    private static double α(double bw, double c, double cwe, double tw, double r1, double r2, double s)
    {
        return System.Math.Max(0, System.Math.Min(1, 0.5 * (1 + s / (c * tw))));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static double α_n(double bw, double c, double cwe, double tw, double r1, double r2, double s)
    {
        return α(bw, c, cwe, tw, r1, r2, s);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    /// <summary>
    /// The class of one part by its c/t (Table 5.2): an outstand flange in compression 9ϵ, 10ϵ,
    /// 14ϵ; an inner part with the compressed part α by the limits of the plastic stress
    /// distribution, and for class 3 by the ψ of the elastic one with the same axial stress and its
    /// compressed edge at yield, ψ = 4α - 3 (-1 in bending alone, 1 in compression alone).
    /// </summary>
    private static SectionClassEc3 CalculateEc3SubSectionType(double ϵ, Ec3_ctpair c, double tw, double α, double bf_1)
    {
        double ct = bf_1 / tw;
        if (c.PairType == Ec3pairthicknesstype.Side)
            return ct <= 9 * ϵ ? SectionClassEc3.Class1 : ct <= 10 * ϵ ? SectionClassEc3.Class2 : ct <= 14 * ϵ ? SectionClassEc3.Class3 : SectionClassEc3.Class4;
        double ψ = 4 * α - 3;
        if (ct <= (α > 0.5 ? 396 * ϵ / (13 * α - 1) : 36 * ϵ / α))
            return SectionClassEc3.Class1;
        if (ct <= (α > 0.5 ? 456 * ϵ / (13 * α - 1) : 41.5 * ϵ / α))
            return SectionClassEc3.Class2;
        if (ct <= (ψ > -1 ? 42 * ϵ / (0.67 + 0.33 * ψ) : 62 * ϵ * (1 - ψ) * System.Math.Sqrt(-ψ)))
            return SectionClassEc3.Class3;
        return SectionClassEc3.Class4;
    }
}
