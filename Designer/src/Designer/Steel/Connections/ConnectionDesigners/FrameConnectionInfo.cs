/*
 * Gathers one FrameForceInfo per member whose forces load a connection, routes each bolt or weld
 * request to the first registered info whose frame is one of the two parts, and runs a load
 * combination through all infos. Requests whose parts match no registered frame are dropped, so
 * force infos must be added before the design data is created.
 */
namespace Designer.Steel.Connections.ConnectionDesigners;

using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Designer.Steel.Connections.Bolts;
using Designer.Steel.Connections.Welds;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;

public class FrameConnectionInfo
{
    List<FrameForceInfo> forcesinfos = new();

    /// <summary>
    /// Builds the FrameForceInfo from the member and the parts it meets, then registers it through
    /// the other overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddForceInfo(Frame subframe, params Frame[] mains)
    {
        AddForceInfo(new FrameForceInfo(subframe, mains));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddForceInfo(FrameForceInfo forceinfo)
    {
        forcesinfos.Add(forceinfo);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CreateConnectorDesignData(IDrawingPart part1, IDrawingPart part2, PartPlate solidweldaxisplate = null)
    {
        var sub = forcesinfos.Where(x => x.Frame == part1 || x.Frame == part2).FirstOrDefault();
        if (sub != null)
        {
            sub.ConnectorTarget(part1, part2, solidweldaxisplate);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CreateWeldDesignData(IDrawingPart part1, IDrawingPart part2, PartPlate solidweldaxisplate = null)
    {
        var sub = forcesinfos.Where(x => x.Frame == part1 || x.Frame == part2).FirstOrDefault();
        if (sub != null)
        {
            sub.WeldTarget(part1, part2, solidweldaxisplate);
        }
    }

    /// <summary>
    /// Same as a connector request with no axis plate.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CreateBoltDesignData(IDrawingPart part1, IDrawingPart part2)
    {
        CreateConnectorDesignData(part1, part2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Calculate(LoadCombination loadcombo)
    {
        // Every info takes its frame's FEResult as ComboResult before any of them computes forces.
        foreach (var item in forcesinfos)
        {
            item.ComboResult = item.Frame.FEResult;
        }
        foreach (var item in forcesinfos)
        {
            item.CalculateForces(loadcombo);
        }
    }
}
