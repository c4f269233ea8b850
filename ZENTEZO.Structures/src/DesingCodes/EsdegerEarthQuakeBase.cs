using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Loads;

namespace ZENTEZO.Structures.DesingCodes
{
  /// <summary>
  /// Adds nothing yet; passes the structure and group on to EartQuakeCodeBase.
  /// </summary>
  public abstract  partial class EsdegerEarthQuakeBase:EartQuakeCodeBase
  {
      public EsdegerEarthQuakeBase(Structure yapı, CodeGroup group) : base(yapı, group)
      {
      }

      internal EsdegerEarthQuakeBase()
      {
      }

      /// <summary>
      /// The storeys above the base (the lowest node plus the basement height), lowest first,
      /// each with its nodes' masses: the members lumped at their ends and the masses of the
      /// mass source's load cases.
      /// </summary>
      protected IGrouping<double, KeyValuePair<NodeFE, double>>[] GetStoreyMasses(double bodrumkatıyüksekliği, out double basez, NodeSt[] towernodes = null)
      {
          return GetStoreyMasses(Yapı.GetFiniteElementStructure(), bodrumkatıyüksekliği, out basez, towernodes);
      }

      /// <summary>
      /// The nodes of the tower (TowerBlock.CalculateTowers over the structure's blocks) that holds
      /// the block; null without a block: the whole structure.
      /// </summary>
      protected NodeSt[] TowerNodes(FeStructures.BuildingBlocks.BuildingBlock block)
      {
          if (block == null) return null;
          var tower = FeStructures.BuildingBlocks.TowerBlock.CalculateTowers(Yapı.YapıBlocks.ToArray()).FirstOrDefault(t => t.Blocks.Contains(block));
          return (tower?.Blocks ?? new List<FeStructures.BuildingBlocks.BuildingBlock> { block }).SelectMany(b => b.Nodes).Distinct().ToArray();
      }

      /// <summary>
      /// The modal base shear raised to the code's share of the equivalent one (TBDY 2018 4.8.4.1,
      /// TDY 2007 2.8.5): the spectrum cases solved, each tower's modal base shear (the modes'
      /// reactions at its ground nodes in the solver's model combined; the whole structure
      /// without blocks) set against the equivalent base shears its lowest block gives (one per
      /// case) by CalculateEşdeperScale; each case's spectrum takes the largest scale of the
      /// towers, and the cases are solved again.
      /// </summary>
      public void ScaleToEquivalent(FiniteElements.Solvers.Solver solver, LoadCaseResponseSpectrum[] cases, Func<FeStructures.BuildingBlocks.BuildingBlock, double[]> equivalent)
      {
          Yapı.CalculateBlocks(this);
          solver.SolveResponseSpectrum(cases);
          var scales = new double[cases.Length];
          foreach (var block in FeStructures.BuildingBlocks.TowerBlock.CalculateTowers(Yapı.YapıBlocks.ToArray()).Select(t => t.Blocks[0]).DefaultIfEmpty())
          {
              var shears = equivalent(block);
              var ground = (TowerNodes(block) ?? Yapı.StructuralBlockData.BuildingNodes).Where(n => n.IsZeminNode).Select(n => solver.Structure.FindNode(n.NodeLocation * Yapı.LengthScale)).ToArray();
              for (int i = 0; i < cases.Length; i++)
                  scales[i] = Math.Max(scales[i], CalculateEşdeperScale(cases[i].CalculateBaseShear(ground), shears[i]));
          }
          for (int i = 0; i < cases.Length; i++)
              cases[i].SpectrumAccelerations = cases[i].SpectrumAccelerations.Select(a => a * scales[i]).ToArray();
          solver.SolveResponseSpectrum(cases);
      }

      /// <summary>
      /// With tower nodes, only the masses of their FE nodes and of the frames' inner nodes between
      /// them count; the base stays at the structure's lowest level.
      /// </summary>
      IGrouping<double, KeyValuePair<NodeFE, double>>[] GetStoreyMasses(FeStructure fe, double bodrumkatıyüksekliği, out double basez, NodeSt[] towernodes = null, bool basement = false)
      {
          var nodemass = Yapı.NodeMasses(fe);
          var frames = fe.GetElementsAll().OfType<FrameFE>().ToArray();
          // The analysis model is in m, the basement's height in the model's units.
          var bottom = nodemass.Keys.Min(n => Math.Round(n.Position.Z, 3)) + bodrumkatıyüksekliği * Yapı.LengthScale;
          basez = bottom;
          if (towernodes != null)
          {
              var structurenodes = new HashSet<NodeFE>(Yapı.Elements.SelectMany(e => e.Nodes ?? new NodeSt[0]).Where(n => n?.NodeFe != null).Select(n => n.NodeFe));
              var tower = new HashSet<NodeFE>(towernodes.Where(n => n.NodeFe != null).Select(n => n.NodeFe));
              for (int count = -1; count != tower.Count;)
              {
                  count = tower.Count;
                  foreach (var frame in frames)
                      if (tower.Contains(frame.Node1) != tower.Contains(frame.Node2) && !structurenodes.Contains(tower.Contains(frame.Node1) ? frame.Node2 : frame.Node1))
                          tower.UnionWith(new[] { frame.Node1, frame.Node2 });
              }
              nodemass = nodemass.Where(n => tower.Contains(n.Key)).ToDictionary(n => n.Key, n => n.Value);
          }
          var levels = nodemass.GroupBy(n => Math.Round(n.Key.Position.Z, 3)).OrderBy(g => g.Key).ToArray();
          // The basement's storeys: above the lowest level, up to the base.
          if (basement)
              return levels.Where(l => l.Key > levels[0].Key + 0.001 && l.Key < bottom + 0.001).ToArray();
          return levels.Where(l => l.Key > bottom + 0.001).ToArray();
      }

      /// <summary>
      /// The basement's storeys move with the ground: each of their nodes takes its mass times the
      /// code's basement spectral acceleration (Calculate_SarBodrum at T = 0) in the case of the
      /// name, after its storey loads (CreateStoreyLoads), in the model's kN, in place of their
      /// earlier automatic loads. The basement stands under the towers, in none of them: its nodes
      /// are the structure's.
      /// </summary>
      protected void CreateBasementLoads(double bodrumkatıyüksekliği, string name, bool xdirection)
      {
          var sar = Calculate_SarBodrum(xdirection, 0);
          var pattern = Yapı.LoadManager.LoadCases.OfType<LoadCaseStatic>().FirstOrDefault(c => c.CaseType == LoadCaseType.Quake && c.Name == name);
          if (sar <= 0 || pattern == null) return;
          var joints = Yapı.Elements.OfType<Frame>().SelectMany(f => f.Joints).Where(n => n != null).Distinct().ToArray();
          foreach (var node in GetStoreyMasses(Yapı.GetFiniteElementStructure(), bodrumkatıyüksekliği, out _, null, true).SelectMany(l => l).Where(n => n.Value > 0))
          {
              var joint = joints.FirstOrDefault(j => (j.NodeLocation * Yapı.LengthScale - node.Key.Position).Length < 0.001);
              if (joint == null) continue;
              foreach (var load in Yapı.GetLoadsOfObject(joint).Where(l => l.LoadPattern == pattern && l.LoadAddType == LoadAddType.Automatic).ToArray())
                  Yapı.Loads.RemoveLoad(load);
              Yapı.Loads.AddLoad(joint, new NodePointLoad(pattern, LoadAddType.Automatic) { Fx = xdirection ? node.Value * sar / 1000 : 0, Fy = xdirection ? 0 : node.Value * sar / 1000 });
          }
      }

      /// <summary>
      /// Eşdeğer deprem yükleri: Fi = (Vt - ΔFN) mi Hi / Σ mj Hj, ΔFN added at the top, each
      /// put on the storey's nodes by their masses as automatic node loads (N, laid in the
      /// model's kN) of the earthquake case of the name (made when missing); the case's earlier
      /// automatic loads go. With an
      /// accidental eccentricity ratio e, Fi acts e·L off the storey's centre of mass (L the
      /// storey's width across the action): the nodes take Fi·e·L·mn·dn / Σ mk·dk² more, dn their
      /// distance across the action from the centre; e is scaled by the code's factor of the
      /// storey (EccentricityScale).
      /// </summary>
      protected void CreateStoreyLoads(IGrouping<double, KeyValuePair<NodeFE, double>>[] levels, double basez, string name, double vt, double tepe, bool xdirection, double eccentricity = 0, NodeSt[] towernodes = null)
      {
          var joints = Yapı.Elements.OfType<Frame>().SelectMany(f => f.Joints).Where(n => n != null && (towernodes == null || towernodes.Contains(n))).Distinct().ToArray();
          var pattern = Yapı.LoadManager.LoadCases.OfType<LoadCaseStatic>().FirstOrDefault(c => c.CaseType == LoadCaseType.Quake && c.Name == name);
          if (pattern == null)
              Yapı.LoadManager.Add(pattern = new LoadCaseStatic(name) { CaseType = LoadCaseType.Quake, ExternalCase = false, Direction = xdirection ? CaseDirection.X : CaseDirection.Y });
          foreach (var joint in joints)
              foreach (var load in Yapı.GetLoadsOfObject(joint).Where(l => l.LoadPattern == pattern && l.LoadAddType == LoadAddType.Automatic))
                  Yapı.Loads.RemoveLoad(load);
          double sum = levels.Sum(l => l.Sum(n => n.Value) * (l.Key - basez));
          for (int i = 0; i < levels.Length; i++)
          {
              double storeymass = levels[i].Sum(n => n.Value);
              double Fi = (vt - tepe) * storeymass * (levels[i].Key - basez) / sum + (i == levels.Length - 1 ? tepe : 0);
              double across(NodeFE n) => xdirection ? n.Position.Y : n.Position.X;
              var centre = levels[i].Sum(n => n.Value * across(n.Key)) / storeymass;
              var width = levels[i].Max(n => across(n.Key)) - levels[i].Min(n => across(n.Key));
              var polar = levels[i].Sum(n => n.Value * Math.Pow(across(n.Key) - centre, 2));
              foreach (var node in levels[i].Where(n => n.Value > 0))
              {
                  var joint = joints.FirstOrDefault(j => (j.NodeLocation * Yapı.LengthScale - node.Key.Position).Length < 0.001);
                  if (joint == null) continue;
                  var F = Fi * node.Value / storeymass;
                  if (eccentricity != 0 && polar > 0)
                      F += Fi * eccentricity * EccentricityScale(levels[i].Key, xdirection) * width * node.Value * (across(node.Key) - centre) / polar;
                  Yapı.Loads.AddLoad(joint, new NodePointLoad(pattern, LoadAddType.Automatic) { Fx = xdirection ? F / 1000 : 0, Fy = xdirection ? 0 : F / 1000 });
              }
          }
      }

      /// <summary>
      /// The factor of the accidental eccentricity of the storey at height z (m) in the direction;
      /// 1 unless the code amplifies it.
      /// </summary>
      protected virtual double EccentricityScale(double z, bool xdirection) => 1;
  }
}
