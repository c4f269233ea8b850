/*
 * Models an L-angle with legs b and h and leg thickness t, where t reads and writes the section's
 * WebThickness. The sizing constructor sets SectionIsChanged and then recalculates the mechanical
 * properties from b, h and t. GetSectionShapeData traces the outline with quarter-circle arcs for
 * the root and toe radii, and GetEc3_ctpairs gives both legs as outstands. For AISC
 * classification, non-steel materials go straight to the slender-for-compression class, and steel
 * is handed to Aisc360_16LimitStateChecker.
 */
using System;
using System.Collections.Generic;
using CoreApi.AutoSaving;
using CoreApi.Design.SectionClass;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using SectionDesigner;
using SectionDesigner.Design;
using static SectionDesigner.SectionModelingOperations;
using FeMesher;

using ZENTEZO.Structures.Materials;
using SectionDesigner.ModelingInfo;
using System.Drawing;


namespace ZENTEZO.Structures.FrameSections.SingleSections;

/// <summary>
/// angles
/// </summary>
public partial class AnglesSection : GeometricSection
{
    #region Constructors

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public AnglesSection()
    {
        this.SectionIsChanged = true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public AnglesSection(float b, float h, float t)
        : this()
    {

        // All three sizes are set before the recalculation, so it sees the full geometry; r1 and
        // r2 are still 0 at this point.
        this.b = b;
        this.h = h;
        this.t = t;
        UpdateSectionMeshanicalProperty();
    }
    #endregion
    #region Members
    public float eymin { get; set; }


    public float eymax { get; set; }

    public float ezmin { get; set; }

    public float ezmax { get; set; }

    public string MaxFlangeBolt_y { get; set; }

    public string MaxFlangeBolt_z { get; set; }
    #endregion

    #region Predefined Profile
    public float b { get; set; }

    public float h { get; set; }

    /// <summary>
    /// The legs' thickness, which is the section's web thickness (tw).
    /// </summary>
    public float t { get => (float)WebThickness; set => WebThickness = value; }

    public float r1 { get; set; }

    public float r2 { get; set; }

    public float zs { get; set; }

    public float ys { get; set; }

    public float v1 { get; set; }

    public float v2 { get; set; }

    public float u1 { get; set; }

    public float u2 { get; set; }

    public float u3 { get; set; }

    public float Iu { get; set; }

    public float iu { get; set; }

    public float Iv { get; set; }

    public float iv { get; set; }

    public float a { get; set; }

    #region BOUND
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override SectionBound GetBound()
    {
        return base.GetBound();
    }
    #endregion

    #region ---> Graphics
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    /// <summary>
    /// The L with its heel on the origin, the b leg along x and the h leg along y, both t thick;
    /// the root radius r1 rounds the inside corner, the toe radius r2 the inner edges of the legs'
    /// ends.
    /// </summary>
    public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
    {
        // Outline begins at the heel and runs along the bottom of the b leg; later points go
        // counter-clockwise and end back at (0, 0).
        var points = new List<ZENTEZO.Graphics.Vector2d> { new(0, 0), new(b, 0) };
        // Adds a quarter arc of radius r2 centred at (x - r2, y - r2), from angle 0 to π/2 in nine
        // steps. With r2 = 0 it adds only the sharp corner (x, y).
        void toe(double x, double y)
        {
            for (int i = 0; i <= (r2 > 0 ? 8 : 0); i++)
                points.Add(new(x - r2 + r2 * Math.Cos(i * Math.PI / 16), y - r2 + r2 * Math.Sin(i * Math.PI / 16)));
        }
        toe(b, t);
        // Root arc centred at (t + r1, t + r1), from angle -π/2 to -π. With b = h = 100, t = 10,
        // r1 = 12 it runs from (22, 10) to (10, 22).
        for (int i = 0; i <= (r1 > 0 ? 8 : 0); i++)
        {
            double angle = -Math.PI / 2 - i * Math.PI / 16;
            points.Add(new(t + r1 + r1 * Math.Cos(angle), t + r1 + r1 * Math.Sin(angle)));
        }
        // For the h leg, with r2 = 6 and the sizes above, this arc runs from (10, 94) to (4, 100);
        // the b-leg toe ran from (100, 4) to (94, 10), giving 31 points in all.
        toe(t, h);
        points.Add(new(0, h));
        points.Add(new(0, 0));
        return new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(points.ToArray(), 0));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override SectionFeMeshInfo[] GetFeMeshInfos()
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string ConvertToString()
    {
        return null;
    }
    #endregion
    #region ---> Calculate Manuel

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void AssingManuelSectionProperty()
    {
        // Takes the properties computed for the manual section and copies the area and the four
        // extreme-fibre distances, cast to float.
        var Properties = this.ConvertSectionPropertyToManuelsections().GetProperty;



        this.a = Properties.A;


        this.eymin = (float)Properties.eymin;
        this.eymax = (float)Properties.eymax;
        this.ezmin = (float)Properties.ezmin;
        this.ezmax = (float)Properties.ezmax;
    }

    #endregion


    #region ---> kontroller
    /// <summary>
    /// Both legs share t, so the minimum and maximum thickness are both t.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override float GetMinThicknes()
    {
        return this.t;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override float GetMaxThicknes()
    {
        return this.t;
    }
    #endregion
    #endregion

    #region ---> Manifesto
    public override string SectionName { get; set; }
    #endregion
    #region ---> AiscSectionClass method
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override AiscSectionClass GetAiscSectionClass(FrameMaterial material)
    {
        // Any material that is not FrameSteelMaterial, including null, is classed as slender for
        // compression without a check; sm is only used on the steel path.
        if (material is FrameSteelMaterial sm == false) return AiscSectionClass.AiscSlenderForCompression;

        return Aisc360_16LimitStateChecker.CalculateAnglesSectionClass(this, sm);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
    {
        return 0;
    }
    #endregion
    #region ---> EcBucklingCurve
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void GetEcBucklingCurve(FrameSteelMaterial material, out BucklingCurveEc eksen2, out BucklingCurveEc eksen3)
    {
        eksen2 = default;
        eksen3 = default;
    }
    #endregion
    #region ---> Ec3Ct

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override Ec3_ctpair[] GetEc3_ctpairs()
    {
        // Both legs are outstands of EN 1993-1-1 Table 5.2.
        return new[] { new Ec3_ctpair(h - t - r1, t, Ec3pairthicknesstype.Side), new Ec3_ctpair(b - t - r1, t, Ec3pairthicknesstype.Side) };
    }

    #endregion
}
