namespace Designer.Steel.Connections.ConnectionDesigners;
using Designer.Steel.Connections.Bolts;
using Designer.Steel.Connections.Welds;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using System.Runtime.CompilerServices;

public partial class FrameForceInfo
{
    /// <summary>
    /// FrameConnectionInfo matches part pairs against this frame.
    /// </summary>
    public Frame Frame;
    FrameFE[] DirectConnect_Frame;
    private bool isendnodeconnected;
    LinkFE[] LinksFe;
    LinkResults[] linkresults;
    bool[] DirectConnect_Frame_isstart;
    bool[] linkisstartconnected;
    bool IsStartConnected;
    /// <summary>
    /// FrameConnectionInfo.Calculate sets this from Frame.FEResult before each CalculateForces.
    /// </summary>
    public DesignCombinationResult ComboResult;

    DesignCombinationResultSingle[] ComboResultSingle;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FrameForceInfo(Frame frame, params StructureElement[] mains)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void calculate()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool detectlink()
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool detect_nodeconnection()
    {
        return true;
    }

    /// <summary>
    /// The link path is taken whenever linkisstartconnected has any entry. Any() checks for
    /// entries, not for true values, so an all-false array still goes there. A null array makes
    /// Any() throw.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double[] CalculateForces(LoadCombination loadkombo)
    {
        if (linkisstartconnected.Any())
        {
            return calculate_forces_link(loadkombo);
        }
        else
        {
            return calculate_forces_framefe(loadkombo);
        }
    }
}
