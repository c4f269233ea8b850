using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.MKL;

namespace ZENTEZO.FiniteElements.Loads.LoadCases.Modals
{
  /// <summary>
  /// Kütle katılımı nasıl hesaplanılacağını bulunduran class
  /// </summary>
  public partial class MassSource : AutoSavable
  {
    /// <summary>
    /// Parameterless constructor for serialization.
    /// </summary>
    public MassSource() { }

    /// <summary>
    /// The scale factors and axis flags are not stored by this constructor.
    /// </summary>
    public MassSource(double deadsale, double livescale, double snowscale, bool usex, bool usey, bool usez)
    {
        DeadloadScaler = deadsale;
        LiveLoadScaler = livescale;
        SnowLoadScaler = snowscale;
        UseXMass = usex;
        UseYMass = usey;
        UseZMass = usez;
    }

    /// <summary>
    /// Returns zero for every index, so any mass built from it is zero.
    /// </summary>
    public double GetMass(int dipsindex)
    {
        return Mass == null ? 0 : Mass[dipsindex];
    }

    public double GetMass(NodeFE node, int nodemassindex)
    {
        return isaddmass(node) ? node.Mass[nodemassindex] : 0;
    }

    /// <summary>
    /// All three totals are always set to zero, whatever the nodes or block id.
    /// </summary>
    public void CalculateTotalMass(NodeFE[] nodes, out double massx, out double massy, out double massz, int? blockid)
    {
        massx = 0;
        massy = 0;
        massz = 0;
        foreach (var node in nodes)
        {
            if (blockid != null && node.BlockId != blockid) continue;
            massx += GetMass(node, (int)FreedomType.Dx);
            massy += GetMass(node, (int)FreedomType.Dy);
            massz += GetMass(node, (int)FreedomType.Dz);
        }
    }

    /// <summary>
    /// Matriks lu olarak mass matrix oluşturur. Blok yapı yerine tek matrixtir.
    /// x y z diye bakmaksızın direk matrix oluşturur
    /// </summary>
    /// <returns></returns>
    public SparseMatrix CreateMassMatrix()
    {
        // The masses of the free degrees of freedom on the diagonal.
        int n = Mass?.Length ?? 0;
        var matrix = new SparseMatrix { matdata = (double[])(Mass ?? new double[0]).Clone(), indices = new int[n], pointerB = new int[n], pointerE = new int[n] };
        for (int i = 0; i < n; i++)
        {
            matrix.indices[i] = i;
            matrix.pointerB[i] = i;
            matrix.pointerE[i] = i + 1;
        }
        return matrix;
    }

    /// <summary>
    /// Buda nodların hesaptaki konumutkuyor
    /// </summary>
    /// <param name="node"></param>
    public bool isaddmass(NodeFE node)
    {
        // Nodes between the bottom and top heights (when given) carry mass.
        return (BottomHeight == null || node.Z >= BottomHeight - 1e-9) && (TopHeight == null || node.Z <= TopHeight + 1e-9);
    }

    public double[] GetMassScaler(LoadCaseStatic[] loadcases)
    {
        return loadcases.Select(GetKutleKatılım).ToArray();
    }

    protected double GetKutleKatılım(LoadCaseStatic loadcase)
    {
        // The case's own share of its mass times the factor of its kind (dead, live, snow); other kinds
        // give no mass.
        double scaler = loadcase.CaseType == LoadCaseType.Dead ? DeadloadScaler : loadcase.CaseType == LoadCaseType.Live ? LiveLoadScaler : loadcase.CaseType == LoadCaseType.Snow ? SnowLoadScaler : 0;
        return scaler * loadcase.KütlekatılımOranı;
    }
  }
}
