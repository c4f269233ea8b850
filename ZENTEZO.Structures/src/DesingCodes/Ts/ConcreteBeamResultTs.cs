using System.Linq;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DesingCodes.Ts {
public class ConcreteBeamResultTs :FrameResultBase{
    public ConcreteBeamResultTs(Frame frame):base(frame) {

	}

    /// <summary>
    /// Read from the frame's section on every access, so a section change shows immediately.
    /// </summary>
    public override SectionInfo SectionInfo
    {
        get
        {
            var info = new SectionInfo();
            info.Create(_frame, StartPoint, true);
            return info;
        }
    }

    /// <summary>
    /// The check that governs the longitudinal design, and the capacity ratio of each check.
    /// </summary>
    public TsLongitudinalDesignType DesignType { get; set; }
    public float PureCapacityRatio { get; set; }
    public float TorsionCapacityRatio { get; set; }
    public float ShearCapacityRatio { get; set; }

    /// <summary>
    /// The largest sagging (bottom) and hogging (top) design moments about the major axis (N·m)
    /// over the part and the combinations, and the tension bars (m²) each needs.
    /// </summary>
    public double MdBottom { get; private set; }
    public double MdTop { get; private set; }
    public double RequiredAsBottom { get; private set; }
    public double RequiredAsTop { get; private set; }

    /// <summary>
    /// The major-axis moments (M2, sagging positive) at the part's start, middle and end under
    /// the combination, from the frame's elements of the last analysis.
    /// </summary>
    protected override void CalculateInner(LoadCombination combination) {
        var pieces = _frame.Structure.LastFEyapı.GetElementsAll().OfType<FrameFE>().Where(f => f.PhysicalElement == _frame)
            .Select(f => (fe: f, start: (f.Nodes[0].Position - _frame.Start * _frame.Structure.LengthScale).Length)).OrderBy(pc => pc.start).ToArray();
        double length = _frame.Length * _frame.Structure.LengthScale;
        foreach (var c in new[] { StartPoint, (StartPoint + EndPoint) / 2, EndPoint })
        {
            double x = c * length;
            var piece = pieces.Last(pc => pc.start <= x + 1e-6 || pc.start == pieces[0].start);
            double m = piece.fe.GetInternalForces(combination, System.Math.Min(x - piece.start, piece.fe.Length)).Data[4];
            MdBottom = System.Math.Max(MdBottom, m);
            MdTop = System.Math.Max(MdTop, -m);
        }
        DesignType = TsLongitudinalDesignType.Pure;
        calculatesafefactor();
	}

	/// <summary>
	/// TS 500 rectangular beam with tension bars only (7.1): fcd = fck / 1.5, fyd = fyk / 1.15,
	/// the block depth a from Md = 0.85 fcd b a (d - a/2), As = 0.85 fcd b a / fyd, at least
	/// 0.8 fctd / fyd b d (fctd = 0.35 √fck / 1.5; 7.3); the ratio is As over the largest,
	/// ρmax b d with ρmax = min(0.02, 0.85 ρb), ρb = 0.85 k1 fcd / fyd · 0.003 / (0.003 + fyd / Es)
	/// (k1 = 0.85 - 0.006 (fck - 25), 0.70 to 0.85), or Md over the concrete's most when the
	/// section can't carry it with tension bars alone. d = h less the bars' cover (to their axis).
	/// </summary>
	private void calculatesafefactor() {
        var section = _frame.Section as RectangleSection;
        var concrete = _frame.Material as FrameConcreteMaterial;
        if (section == null || concrete == null) return;
        var info = (_frame as ConcreteBeam)?.ConcreRebarInfo;
        var rebar = DataBases.RebarMaterialDataBase.s420;
        double fck = concrete.fck, fyk = info?.Material != null ? info.Material.fy : rebar.fyk, Es = info?.Material != null ? info.Material.E : rebar.E;
        double fcd = fck / 1.5 * 1e6, fyd = fyk / 1.15 * 1e6, fctd = 0.35 * System.Math.Sqrt(fck) / 1.5 * 1e6;
        double s = _frame.Structure.LengthScale, b = section.B * s, d = (section.H - (info?.PasPayı ?? 0)) * s;
        double k1 = System.Math.Max(0.70, System.Math.Min(0.85, 0.85 - 0.006 * (fck - 25)));
        double rhob = 0.85 * k1 * fcd / fyd * 0.003 / (0.003 + fyd / 1e6 / Es);
        double asmax = System.Math.Min(0.02, 0.85 * rhob) * b * d, asmin = 0.8 * fctd / fyd * b * d;
        double k = 0.85 * fcd * b, ratio = 0;
        double required(double md)
        {
            double disk = d * d - 2 * md / k;
            if (disk < 0)
            {
                ratio = System.Math.Max(ratio, md / (k * d * d / 2));
                return double.NaN;
            }
            var As = System.Math.Max(k * (d - System.Math.Sqrt(disk)) / fyd, md > 0 ? asmin : 0);
            ratio = System.Math.Max(ratio, As / asmax);
            return As;
        }
        RequiredAsBottom = required(MdBottom);
        RequiredAsTop = required(MdTop);
        PureCapacityRatio = (float)ratio;
	}

	/// <summary>
	/// Returns null, so callers must handle a missing parts array.
	/// </summary>
	public override DesignResultPart[] DesignParts=>null;
}
}
