using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

namespace ZENTEZO.Structures.DesingCodes.Ts {
public class ConcreteBeamResultTs :FrameResultBase{
    public ConcreteBeamResultTs(Frame frame):base(frame) {

	}

    /// <summary>
    /// Read from the frame's active section on every access, so a section change shows immediately.
    /// </summary>
    public override SectionInfo SectionInfo =>_frame.ActiveSection.Information;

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
