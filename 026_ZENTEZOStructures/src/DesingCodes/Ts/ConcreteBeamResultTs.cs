using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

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

    protected override void CalculateInner(LoadCombination combination) {
    }

	private void calculatesafefactor() {
	}

	/// <summary>
	/// Returns null, so callers must handle a missing parts array.
	/// </summary>
	public override DesignResultPart[] DesignParts=>null;
}
}
