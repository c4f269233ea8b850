using System;
using System.Linq;
using Designer.Infos;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Cranes;

namespace Designer.Steel.AiscBases;

/// <summary>
/// Crane Runway designer designs and control Input and Output of Crane Runway 
/// </summary>
internal class CraneRunwayDesigner
{   

    // Methods ........................................................ Methods 
    #region    Methods

/// <summary>
/// The runway values of an I-section frame that a crane group of its structure runs on (one of
/// the group's left or right frames); null for other frames.
/// </summary>
public static CraneRunwayInfo CreateInfo(Frame frame, double scale)
{
    var group = frame.Structure?.StructureGroups.OfType<CranemakroBase>()
        .FirstOrDefault(g => (g.GetleftFrames() ?? new Frame[0]).Concat(g.GetRightFrames() ?? new Frame[0]).Contains(frame));
    if (group == null || frame.Section is not IWideFlange wide)
        return null;
    var rail = group.Rails[(group.GetleftFrames() ?? new Frame[0]).Contains(frame) ? 0 : 1];
    return new CraneRunwayInfo(wide.GetWideFlange(), scale, rail, group.ElementList.GetAll<Crane>().First().WheelLoad.RMax);
}

/// <summary>
/// The flange under the rail against the crane's lateral forces at the point, by EN 1993-1-1 6.2
/// on that flange alone: it takes the whole lateral moment M3 and shear V2, and as its axial force
/// the major moment over the lever arm, M2 / (h - tf), with its share (by area) of the member's
/// axial force. Flange P-M: N / (A_f fy / γM0) + M3 / (W_pl,f fy / γM0) (6.2.1(7)); flange shear:
/// V2 / (A_f fy / (√3 γM0)) (6.2.6). And the web's stress under a wheel (KrenWebStress).
/// </summary>
public static void DesignPoint(SteelFrameTestLocation testpoint, SteelFramePointResult pointResult)
{
    var info = testpoint.SectionInfo.CraneRunwayInfo;
    var f = testpoint.AnalysisInfo.Forces;
    double fy = testpoint.SectionInfo.Fy / ZENTEZO.Structures.DesingCodes.Eurocode.Steel.Ec3ScalerValues.CurrentValues.gama0;
    ref var pmm = ref pointResult.KrenFlangePmm;
    pmm.Pu = (float)(Math.Abs(f[4]) / info.LeverArm + Math.Abs(f[0]) * info.FlangeArea / testpoint.SectionInfo.A);
    pmm.Pn = (float)(info.FlangeArea * fy);
    pmm.Mu3 = (float)Math.Abs(f[5]);
    pmm.Mn3 = (float)(info.FlangeWpl * fy);
    pmm.Safe_N = pmm.Pu / pmm.Pn;
    pmm.Safe_M3 = pmm.Mu3 / pmm.Mn3;
    pmm.Safe = pmm.Safe_N + pmm.Safe_M3;
    ref var shear = ref pointResult.KrenFlangeShear;
    shear.Vu = (float)Math.Abs(f[1]);
    shear.Vn = (float)(info.FlangeArea * fy / Math.Sqrt(3));
    shear.Safe = shear.Vu / shear.Vn;
    // The web under the wheel (EN 1993-6 5.7.1): σoz,Ed = Fz,Ed / (leff tw) against fy / γM0,
    // Fz,Ed the largest wheel load times γQ = 1.35 of crane actions (EN 1991-3 Table A.1).
    ref var web = ref pointResult.KrenWebStress;
    web.Vu = (float)(1.35 * info.WheelLoad / (info.Leff * info.WebThickness));
    web.Vn = (float)fy;
    web.Safe = web.Vu / web.Vn;
}
    #endregion Methods
}
