namespace Designer.Steel.Connections.ConnectionDesigners;
using Designer.Steel.Connections.Bolts;
using Designer.Steel.Connections.Welds;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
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

    /// <summary>
    /// The parts and members the frame meets at the connection (nulls dropped).
    /// </summary>
    IDrawingPart[] Mains;

    /// <summary>
    /// The bolt groups and welds whose design takes this frame's forces.
    /// </summary>
    readonly System.Collections.Generic.List<BoltDesigner> bolts = new();
    readonly System.Collections.Generic.Dictionary<BoltDesigner, Parts.PlateDesigner[]> plates = new();
    readonly System.Collections.Generic.List<WeldDesigner> welds = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FrameForceInfo(Frame frame, params IDrawingPart[] mains)
    {
        Frame = frame;
        Mains = (mains ?? []).Where(m => m != null).ToArray();
        calculate();
    }

    /// <summary>
    /// Finds the end of the frame at the connection, its analysis piece there and the links
    /// that join that node to the connection.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void calculate()
    {
        DirectConnect_Frame = [];
        DirectConnect_Frame_isstart = [];
        LinksFe = [];
        linkresults = [];
        linkisstartconnected = [];
        if (Frame == null)
            return;
        IsStartConnected = detect_nodeconnection();
        isendnodeconnected = !IsStartConnected;
        var pieces = Frame.FEResult.Elements;
        if (pieces.Length == 0)
            return;
        DirectConnect_Frame = [IsStartConnected ? pieces[0] : pieces[pieces.Length - 1]];
        DirectConnect_Frame_isstart = [IsStartConnected];
        detectlink();
    }

    /// <summary>
    /// The links of the analysis model at the frame's connected node; none where another
    /// member's piece shares that node, which then takes the frame's forces itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool detectlink()
    {
        var piece = DirectConnect_Frame[0];
        var node = IsStartConnected ? piece.Nodes[0] : piece.Nodes[piece.Nodes.Length - 1];
        var elements = Frame.Structure?.LastFEyapı?.GetElementsAll() ?? [];
        LinksFe = elements.OfType<FrameFE>().Any(e => e.Nodes.Contains(node) && !Frame.FEResult.Elements.Contains(e)) ? [] : elements.OfType<LinkFE>().Where(l => l.Node1 == node || l.Node2 == node).ToArray();
        linkisstartconnected = LinksFe.Select(l => l.Node1 == node).ToArray();
        linkresults = LinksFe.Select(l => new LinkResults(l)).ToArray();
        return LinksFe.Length > 0;
    }

    /// <summary>
    /// The connection is at the frame's start when the members it meets there lie nearer to its
    /// start than to its end (the parts' positions when it meets no member).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool detect_nodeconnection()
    {
        var frames = Mains.OfType<Frame>().Where(f => f != Frame).ToArray();
        double distance(ZENTEZO.Graphics.Vector3d p) => frames.Length > 0
            ? frames.Sum(f => SegmentDistance(p, f.Start, f.End))
            : Mains.OfType<ConnectionElement>().Sum(c => (c.PartPosition - p).Length);
        return distance(Frame.Start) <= distance(Frame.End);
    }

    static double SegmentDistance(ZENTEZO.Graphics.Vector3d p, ZENTEZO.Graphics.Vector3d a, ZENTEZO.Graphics.Vector3d b)
    {
        var ab = b - a;
        double t = ab.Length < 1e-12 ? 0 : System.Math.Max(0, System.Math.Min(1, (p - a).Dot(ab) / ab.Dot(ab)));
        return (a + ab * t - p).Length;
    }

    /// <summary>
    /// The connections that may hold a connector between the two: the parts' own connections and
    /// the members' details.
    /// </summary>
    static DetailBase[] Details(params IDrawingPart[] parts) => parts.SelectMany(p => p is ConnectionElement c ? [c.ParentConnection] : p is StructureElement e ? e.StructureElementDetails : []).Where(d => d != null).Distinct().ToArray();

    /// <summary>
    /// Each bolt group joining the two parts is designed under this frame's forces, unless
    /// another frame's forces design it already, and so are the plates it passes through (one
    /// plate designer a plate in the detail, whatever groups pass through it).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ConnectorTarget(IDrawingPart part1, IDrawingPart part2, PartPlate solidweldaxisplate)
    {
        foreach (var detail in Details(part1, part2))
            foreach (var element in detail.Elements.Where(e => e.Connector is BoltConnector && e.Connector.Joins(part1, part2)))
            {
                if (element.Calculator is BoltDesigner)
                    continue;
                var designer = new BoltDesigner((BoltConnector)element.Connector);
                element.Calculator = designer;
                bolts.Add(designer);
                plates[designer] = new BoltAnalysisInfo(designer.Bolt).Plies.Where(p => p.Plate != null).Select(p => detail.PartReports.OfType<Parts.PlateDesigner>().FirstOrDefault(d => d.Plate == p.Plate) ?? Add(detail, new Parts.PlateDesigner(p.Plate))).ToArray();
            }
    }

    static Parts.PlateDesigner Add(DetailBase detail, Parts.PlateDesigner designer)
    {
        detail.PartReports.Add(designer);
        return designer;
    }

    /// <summary>
    /// Each weld joining the two parts is designed under this frame's forces, in the plane of the
    /// axis plate when one is given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void WeldTarget(IDrawingPart part1, IDrawingPart part2, PartPlate solidweldaxisplate)
    {
        foreach (var element in Details(part1, part2).SelectMany(d => d.Elements).Where(e => e.Connector is WeldBase && e.Connector.Joins(part1, part2)))
        {
            if (element.Calculator is WeldDesigner)
                continue;
            var designer = solidweldaxisplate == null ? new WeldDesigner(element.WeldTargets) : new WeldDesigner(element.WeldTargets, solidweldaxisplate);
            element.Calculator = designer;
            welds.Add(designer);
        }
    }

    /// <summary>
    /// The forces at the frame's connected node reach each bolt group and weld moved to its own
    /// centre and taken along its own axes (the analysis in N and m, the connectors' centres in
    /// the model's units; N·m to the designers). A connector whose place is not known takes the frame's end forces (local: N,
    /// V2, V3, T, M2, M3) as a group lying across the frame's axis: { V2, V3, N, M2, M3, T }.
    /// The plates a group passes through take the force in their plane.
    /// </summary>
    private double[] design(LoadCombination loadkombo, double[] f, ZENTEZO.Graphics.Vector3d at, ZENTEZO.Graphics.Vector3d force, ZENTEZO.Graphics.Vector3d moment)
    {
        double[] across = [f[1], f[2], f[0], f[4], f[5], f[3]];
        double[] inaxes(ZENTEZO.Graphics.Vector3d centre, ZENTEZO.Graphics.Vector3d a1, ZENTEZO.Graphics.Vector3d a2, ZENTEZO.Graphics.Vector3d a3)
        {
            var m = moment + (at - centre * Frame.Structure.LengthScale).Cross(force);
            return [force.Dot(a1), force.Dot(a2), force.Dot(a3), m.Dot(a1), m.Dot(a2), m.Dot(a3)];
        }
        foreach (var bolt in bolts)
        {
            bolt.Calculate(loadkombo, bolt.GetAxes(out var c, out var a1, out var a2, out var a3) ? inaxes(c, a1, a2, a3) : across);
            foreach (var plate in plates[bolt])
                plate.Calculate(loadkombo, force, (BoltLinear)bolt.Bolt);
        }
        foreach (var weld in welds)
            weld.Calculate(loadkombo, weld.GetAxes(out var c, out var a1, out var a2, out var a3) ? inaxes(c, a1, a2, a3) : across);
        return across;
    }

    /// <summary>
    /// Six local end values of an element (a force and a moment) in global axes.
    /// </summary>
    static void ToGlobal(FrameFE piece, double[] local, out ZENTEZO.Graphics.Vector3d force, out ZENTEZO.Graphics.Vector3d moment)
    {
        var g = piece.ConvertDisplacementLocalToGlobal(new ZENTEZO.Numerics.LinearAlgebra.Vector(local[0], local[1], local[2], local[3], local[4], local[5], 0, 0, 0, 0, 0, 0)).Data;
        force = new ZENTEZO.Graphics.Vector3d(g[0], g[1], g[2]);
        moment = new ZENTEZO.Graphics.Vector3d(g[3], g[4], g[5]);
    }

    /// <summary>
    /// The forces at the frame's connected end of its analysis piece, as the frame puts them on
    /// the connection: the internal forces (N and T of the part after the cut on the part before
    /// it, the shears and moments of the part before on the part after) turned round at the
    /// frame's start.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private double[] calculate_forces_framefe(LoadCombination loadkombo)
    {
        if (DirectConnect_Frame.Length == 0)
            return null;
        var piece = DirectConnect_Frame[0];
        bool isstart = DirectConnect_Frame_isstart[0];
        var f = piece.GetInternalForces(loadkombo, isstart ? 0 : piece.Length).Data;
        double s = isstart ? -1 : 1;
        ToGlobal(piece, [-s * f[0], s * f[1], s * f[2], -s * f[3], s * f[4], s * f[5]], out var force, out var moment);
        return design(loadkombo, f, isstart ? piece.Nodes[0].Position : piece.Nodes[piece.Nodes.Length - 1].Position, force, moment);
    }

    /// <summary>
    /// The forces the links carry from the frame's node into the connection: what the node puts
    /// on each link at its end there, summed in global axes; the frame's own end forces while a
    /// link has no results.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private double[] calculate_forces_link(LoadCombination loadkombo)
    {
        var results = linkresults.Select(r => r.CalculateLocalForces(loadkombo)).ToArray();
        if (results.Any(r => r == null) || DirectConnect_Frame.Length == 0)
            return calculate_forces_framefe(loadkombo);
        var force = new ZENTEZO.Graphics.Vector3d(0, 0, 0);
        var moment = new ZENTEZO.Graphics.Vector3d(0, 0, 0);
        for (int i = 0; i < results.Length; i++)
        {
            int offset = linkisstartconnected[i] || results[i].Data.Length < 12 ? 0 : 6;
            ToGlobal(LinksFe[i].GetFrame(), results[i].Data.Skip(offset).Take(6).ToArray(), out var f, out var m);
            force += f;
            moment += m;
        }
        var piece = DirectConnect_Frame[0];
        var node = linkisstartconnected[0] ? LinksFe[0].Node1 : LinksFe[0].Node2;
        return design(loadkombo, piece.GetInternalForces(loadkombo, DirectConnect_Frame_isstart[0] ? 0 : piece.Length).Data, node.Position, force, moment);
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
