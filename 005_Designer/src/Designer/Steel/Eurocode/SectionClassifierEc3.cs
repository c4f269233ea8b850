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
    public static SectionClassEc3 CalculateEc3SectionType(GeometricSection GeometricSection, FrameMaterial material, double? Ned = null)
    {

        return default;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    private static double α(double bw, double c, double cwe, double tw, double r1, double r2, double s)
    {
        return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static double α_n(double bw, double c, double cwe, double tw, double r1, double r2, double s)
    {
        return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static SectionClassEc3 CalculateEc3SubSectionType(double ϵ, Ec3_ctpair c, double tw, double α, double bf_1)
    {
        return default;
    }
}
