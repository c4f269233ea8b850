namespace Designer.Steel;

using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Structures.StructureElements.Frames;

/// <summary>
/// A frame's design results by one code, made by name ("X.X_Results") from the code type with
/// the frame, its combination result, the results so far, its section infos and the largest
/// axial forces.
/// </summary>
internal abstract class CodeResultsBase
{
    protected CodeResultsBase(Frame frame, DesignCombinationResult dcr, ResultHolderList results, SectionInfo[] sectioninfos, double[] pumax)
    {
        Frame = frame;
        Dcr = dcr;
        Results = results;
        SectionInfos = sectioninfos;
        Pumax = pumax;
    }

    public Frame Frame { get; }
    public DesignCombinationResult Dcr { get; }
    public ResultHolderList Results { get; }
    public SectionInfo[] SectionInfos { get; }
    public double[] Pumax { get; }
}

/// <summary>
/// The AISC results of a frame.
/// </summary>
internal abstract class AiscDesignerBase : CodeResultsBase
{
    protected AiscDesignerBase(Frame frame, DesignCombinationResult dcr, ResultHolderList results, SectionInfo[] sectioninfos, double[] pumax)
        : base(frame, dcr, results, sectioninfos, pumax)
    {
    }
}

/// <summary>
/// The Eurocode 3 results of a frame.
/// </summary>
internal abstract class EurocodeDesignerBase : CodeResultsBase
{
    protected EurocodeDesignerBase(Frame frame, DesignCombinationResult dcr, ResultHolderList results, SectionInfo[] sectioninfos, double[] pumax)
        : base(frame, dcr, results, sectioninfos, pumax)
    {
    }
}

/// <summary>
/// Keeps what a frame's combination results are put together from: the combination's case
/// factors, the largest axial forces, the tension limit and the analysis infos.
/// </summary>
internal class var_blm_sn_algoritmasi
{
    public float[] Coefficients { get; private set; }
    public double[] Pumax { get; private set; }
    public double TensionEqualityLimit { get; private set; }

    public void Calculate(DesignCombinationResult dcr, double[] pumax, SectionInfo[] sectioninfos, float[] coefficients, double tensionequalitylimit)
    {
        Coefficients = coefficients;
        Pumax = pumax;
        TensionEqualityLimit = tensionequalitylimit;
    }

    public AnalysisInfo[] Ayrintilar { get; private set; }

    public void CalculateCombinationResults(DesignCombinationResult dcr, SectionInfo[] sectioninfos, float[] coefficients, double[] pumax, double tensionequalitylimit, AnalysisInfo[] ayrintilar)
    {
        Calculate(dcr, pumax, sectioninfos, coefficients, tensionequalitylimit);
        Ayrintilar = ayrintilar;
    }
}
