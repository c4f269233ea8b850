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
    }

    /// <summary>
    /// Returns zero for every index, so any mass built from it is zero.
    /// </summary>
    public double GetMass(int dipsindex)
    {
      return 0;
    }

    public double GetMass(NodeFE node, int nodemassindex)
    {
      return 0;
    }

    /// <summary>
    /// All three totals are always set to zero, whatever the nodes or block id.
    /// </summary>
    public void CalculateTotalMass(NodeFE[] nodes, out double massx, out double massy, out double massz, int? blockid)
    {
      massx = 0;
      massy = 0;
      massz = 0;

    }

    /// <summary>
    /// Matriks lu olarak mass matrix oluşturur. Blok yapı yerine tek matrixtir.
    /// x y z diye bakmaksızın direk matrix oluşturur
    /// </summary>
    /// <returns></returns>
    public SparseMatrix CreateMassMatrix()
    {
      // Returns null, so callers must not assume a matrix is built.
      return null;
    }

    /// <summary>
    /// Buda nodların hesaptaki konumutkuyor
    /// </summary>
    /// <param name="node"></param>
    public bool isaddmass(NodeFE node)
    {
      // Every node is taken as carrying mass.
      return true;
    }

    public double[] GetMassScaler(LoadCaseStatic[] loadcases)
    {
      return null;
    }

    protected double GetKutleKatılım(LoadCaseStatic loadcase)
    {
      return 0;
    }
  }
}
