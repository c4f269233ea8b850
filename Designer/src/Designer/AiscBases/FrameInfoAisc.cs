/*
 * Pairs a frame with a load combination and exposes an array of test locations; the constructor
 * sets only the frame and the combination, so AllInfos stays null until a caller assigns it.
 */
namespace Designer.AiscBases;

using Designer.Infos;
using Designer.SteelSectionResults;

using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Materials;

using System.Runtime.CompilerServices;

public class FrameInfoAisc
{
	private ZENTEZO.Structures.StructureElements.Frames.Frame fr;
	private Designer.Infos.SteelFrameTestLocation[] allinfos;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FrameInfoAisc(ZENTEZO.Structures.StructureElements.Frames.Frame frame, LoadCombination combination)
	{
        this.Frame = frame;
        Combination = combination;
	}

	/// <summary>
	/// Does nothing here; being virtual, a derived type can fill test locations from the control
	/// positions and the analysis and section infos it is given.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void create(float[] controlpos, AnalysisInfo[] analysisinfos,
		SectionInfo[] sectioninfos)
	{
	}

	public LoadCombination Combination { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
	public ZENTEZO.Structures.StructureElements.Frames.Frame Frame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
	public SteelFrameTestLocation[] AllInfos { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
}
