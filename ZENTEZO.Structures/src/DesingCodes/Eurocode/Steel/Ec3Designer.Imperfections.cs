using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.Steel;

// The global sway imperfections of EN 1993-1-1, 5.3.2, as equivalent horizontal forces.
public partial class Ec3Designer
{
    /// <summary>
    /// φ = φ0 αh αm (EN 1993-1-1, 5.3.2(3)): φ0 the imperfection value (1/200), αh = 2 / √h
    /// within 2/3..1 for the height h of the structure, αm = √(0.5 (1 + 1/m)) for the m columns
    /// standing on its lowest level.
    /// </summary>
    public double CalculateSwayImperfection()
    {
        var frames = Yapı.Elements.OfType<Frame>().ToArray();
        double bottom = frames.Min(f => Math.Min(f.Start.Z, f.End.Z)), h = frames.Max(f => Math.Max(f.Start.Z, f.End.Z)) - bottom;
        double m = frames.OfType<ColumnShapeFrameBase>().Count(c => Math.Abs(Math.Min(c.Start.Z, c.End.Z) - bottom) < 0.001);
        double αh = Math.Min(1, Math.Max(2.0 / 3, 2 / Math.Sqrt(h * Yapı.LengthScale)));
        return Ec3ScalerValues.CurrentValues.ImperfectionValue * αh * Math.Sqrt(0.5 * (1 + 1 / m));
    }

    /// <summary>
    /// The equivalent horizontal forces φ NEd of each gravity case (5.3.2(7)): its vertical load
    /// at each node (its self weight included; N) times φ, along +X, -X, +Y and -Y, as automatic
    /// node loads in the model's kN of the EHF cases named after it (made when missing; their
    /// earlier loads go).
    /// </summary>
    Dictionary<LoadCase, LoadCaseStatic[]> CreateImperfectionCases(IEnumerable<LoadCase> gravitycases)
    {
        var phi = CalculateSwayImperfection();
        var fe = Yapı.GetFiniteElementStructure();
        var joints = Yapı.Elements.OfType<Frame>().SelectMany(f => f.Joints).Where(n => n != null).Distinct().ToArray();
        var directions = new[] { ("+X", 1.0, 0.0), ("-X", -1.0, 0.0), ("+Y", 0.0, 1.0), ("-Y", 0.0, -1.0) };
        var result = new Dictionary<LoadCase, LoadCaseStatic[]>();
        foreach (var gravity in gravitycases)
        {
            new MassSource(1, 1, 1, true, false, false) { MassLoadsFilter = new List<LoadCase> { gravity } }.CalculateAndCreateMassAddedLoadCase(fe);
            var weight = fe.Nodes.ToDictionary(n => n, n => n.Mass[0] * Calculate.Gravity);
            var selfweight = (gravity as LoadCaseStatic)?.SelfWeightFactor ?? 0;
            if (selfweight != 0)
                foreach (var frame in fe.GetElementsAll().OfType<FrameFE>())
                {
                    var w = frame.GetMassMatrixLocal(false)[0, 0] * Calculate.Gravity * selfweight;
                    weight[frame.Node1] += w;
                    weight[frame.Node2] += w;
                }
            result[gravity] = directions.Select(d =>
            {
                var name = gravity.Name + " EHF" + d.Item1;
                var pattern = Yapı.LoadManager.LoadCases.OfType<LoadCaseStatic>().FirstOrDefault(c => c.CaseType == LoadCaseType.EHF && c.Name == name);
                if (pattern == null)
                    Yapı.LoadManager.Add(pattern = new LoadCaseStatic(name) { CaseType = LoadCaseType.EHF, ExternalCase = false });
                foreach (var joint in joints)
                    foreach (var load in Yapı.GetLoadsOfObject(joint).Where(l => l.LoadPattern == pattern && l.LoadAddType == LoadAddType.Automatic))
                        Yapı.Loads.RemoveLoad(load);
                foreach (var node in weight.Where(n => n.Value != 0))
                {
                    var joint = joints.FirstOrDefault(j => (j.NodeLocation * Yapı.LengthScale - node.Key.Position).Length < 0.001);
                    if (joint != null)
                        Yapı.Loads.AddLoad(joint, new NodePointLoad(pattern, LoadAddType.Automatic) { Fx = d.Item2 * phi * node.Value / 1000, Fy = d.Item3 * phi * node.Value / 1000 });
                }
                return pattern;
            }).ToArray();
        }
        return result;
    }
}
