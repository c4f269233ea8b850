/*
 * A static load case holding node, frame, automatic and shell load groups. CopyLoads rebuilds each
 * group on another structure by finding the matching node, frame or shell by position.
 * CreateAutomaticLoad adds the generated self-weight and automatic loads. The two
 * CalculateLoadVector methods add every contribution into a global load array. GetEnglishName maps
 * common English and Turkish case names to fixed English keys.
 */
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using CoreApi;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
  /// <summary>
  /// Temel Yükler
  /// </summary>
  public partial class LoadCaseStatic : LoadCase
  {
    /// <summary>
    /// A new case starts with a self-weight factor of 0.
    /// </summary>
    public LoadCaseStatic()
    {
      SelfWeightFactor = 0;
    }

    #region Function

    /// <summary>
    /// The copy receives the self-weight direction flags and factor, then the loads of this case,
    /// each scaled by scaler.
    /// </summary>
    public LoadCaseStatic CreateCopy(FeStructure yapı, double scaler = 1)
    {
      LoadCaseStatic temploadcase = new LoadCaseStatic();

      temploadcase.AutomaticSelfWeight.ValueX = this.AutomaticSelfWeight.ValueX;
      temploadcase.AutomaticSelfWeight.ValueY = this.AutomaticSelfWeight.ValueY;
      temploadcase.AutomaticSelfWeight.ValueZ = this.AutomaticSelfWeight.ValueZ;
      temploadcase.SelfWeightFactor = this.SelfWeightFactor;
      CopyLoads(yapı, temploadcase, scaler);

      return temploadcase;
    }

    public void CopyLoads(FeStructure yapı, LoadCaseStatic copyloadcase, double scaler = 1, LoadAddType? modifyaddtype = null)
    {
      // Only groups with at least one load whose IsNoFlag is false are copied. Debug.Assert checks
      // the match only in debug builds.
      foreach (var nodeload in NodeLoads.Where(p => p.Loads.Where(k => k.IsNoFlag == false).Count() > 0))
      {
        var item1 = yapı.FindNode(nodeload.Node.Position);
        System.Diagnostics.Debug.Assert(item1 != null);

        copyloadcase.NodeLoads.Add(nodeload.CreateCopy(item1, scaler, modifyaddtype));
      }


      foreach (var subgrup in FrameLoads.Where(p => p.Loads.Where(m => m.IsNoFlag == false).Count() > 0))
      {
        // A frame is found by the positions of its first and second nodes.
        var item2 = yapı.FindFrame(subgrup.Frame.Nodes[0].Position, subgrup.Frame.Nodes[1].Position);
        System.Diagnostics.Debug.Assert(item2 != null);

        copyloadcase.FrameLoads.Add(subgrup.CreateCopy(item2, scaler, modifyaddtype));
      }

      foreach (var subgrup in AutomaticLoads.Where(p => p.Loads.Where(m => m.IsNoFlag == false).Count() > 0))
      {
        var item2 = yapı.FindFrame(subgrup.Frame.Nodes[0].Position, subgrup.Frame.Nodes[1].Position);
        System.Diagnostics.Debug.Assert(item2 != null);

        copyloadcase.AutomaticLoads.Add(subgrup.CreateCopy(item2, scaler, modifyaddtype));
      }

      foreach (var subgrup in ShellLoads.Where(p => p.Loads.Where(m => m.IsNoFlag == false).Count() > 0))
      {
        // A shell is found by the positions of all its nodes.
        var item2 = yapı.FindShell(subgrup.Shell.Nodes.Select(m => m.Position).ToArray());
        System.Diagnostics.Debug.Assert(item2 != null);

        copyloadcase.ShellLoads.Add(subgrup.CreateCopy(item2, scaler, modifyaddtype));
      }
    }


    public LoadCaseStatic(string name)
    {
      this.Name = name;
    }

    #endregion

    #region Properties

    public float SelfWeightFactor { get; set; }

    #endregion

    protected internal override void CreateAutomaticLoad(FeStructure yapı)
    {
      base.CreateAutomaticLoad(yapı);

      // The self-weight load is created when any of the three direction flags is set.
      if (AutomaticSelfWeight.ValueX == true |
        AutomaticSelfWeight.ValueY == true |
          AutomaticSelfWeight.ValueZ == true)
      {
        CreateOrUpdateAutomatikLoad_SelfWeight(yapı, SelfWeightFactor);

      }
      // With no AutomaticLoad assigned, this step is skipped.
      AutomaticLoad?.CreateAutomaticLoad(yapı, this);
    }

    /// <summary>
    /// Adds node, frame and shell loads of this case into results. Automatic loads are left to the
    /// public overload.
    /// </summary>
    internal void CalculateLoadVector(FeStructure yapı, double[] results)
    {
      foreach (var item in NodeLoads)
      {
        item.Node.CalculateLoadVector(yapı, this, results);
      }

      foreach (var item in FrameLoads)
      {

        item.Frame.CalculateLoadGlobalAndInsertGlobalLoad(this, results);
      }

      foreach (var item in ShellLoads)
      {
        item.Shell.CalculateLoadGlobalAndInsertGlobalLoad(this, results);
      }
    }

    /// <summary>
    /// Automatic loads are always added first. With elements null, every load of the case is added;
    /// otherwise only the listed elements contribute.
    /// </summary>
    public override void CalculateLoadVector(FeStructure yapı, FiniteElement[] elements, double[] vec)
    {
      foreach (var item in AutomaticLoads)
      {
        item.Frame.CalculateLoadGlobalAndInsertGlobalLoad(this, vec);
      }

      if (elements == null)
      {
        CalculateLoadVector(yapı, vec);
        return;
      }

      foreach (var el in elements)
      {
        el.CalculateLoadGlobalAndInsertGlobalLoad(this, vec);
      }
    }

    /// <summary>
    /// Vectore aynı indexdeki değerleri override ederek değil, mevcut değere ekleyerekt yapar
    /// </summary>
    /// <param name="vec"></param>
    /// <param name="load"></param>
    /// <param name="index"></param>
    private void sumload2(double[] vec, Vector load, int[] index)
    {
      for (int i = 0; i < index.Length; i++)
      {
        var id = index[i];
        if (id >= 0)
          vec[id] += load[i];
      }
    }

    public override string GetEnglishName()
    {
      // ToUpperInvariant does not use the current culture, so the compared names match under any
      // culture.
      var name = Name.ToUpperInvariant();
      if (name.Equals("DEAD") || name.Equals("ÖLÜ") || name.Equals("DEAD LOAD") || name.Equals("ÖLÜ YÜK"))
      {
        return "DEAD";
      }
      if (name.Equals("LIVE") || name.Equals("SERBEST") || name.Equals("LIVE LOAD") || name.Equals("SERBEST YÜK") || name.Equals("FREE"))
      {
        return "LIVE";
      }

      if (name.Equals("WIND") || name.Equals("RÜZGAR") || name.Equals("WIND LOAD") || name.Equals("RÜZGAR YÜK"))
      {
        return "WIND";
      }

      if (name.Equals("EARTHQUAKE") || name.Equals("DEPREM") || name.Equals("EARTHQUAKE LOAD") || name.Equals("DEPREM YÜK"))
      {
        return "EARTHQUAKE";
      }

      if (name.Equals("SNOW") || name.Equals("KAR") || name.Equals("SNOW LOAD") || name.Equals("KAR YÜK"))
      {
        return "SNOW";
      }

      // A name matching no group is returned upper-cased, for example "Roof" as "ROOF".
      return name;
    }
  }
}
