namespace Designer.Steel.Connections.Bolts;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;

using System.Runtime.CompilerServices;

/// <summary>
/// Bolt data taken from one BoltConnector for the bolt checks.
/// </summary>
public class BoltAnalysisInfo
{
	internal BoltConnector Bolt;
	/// <summary>
	/// Whether the member pulls (Pozitive) or pushes (Negative) on the connection under the
	/// combination being designed.
	/// </summary>
	public AxialDir AxialDir;
	/// <summary>
	/// These are defaults only; the constructor always replaces fub and nsp with the bolt's values.
	/// </summary>
	public double fub = 800000;
	public int nsp = 1;
	public bool DişKaymaDüzlemiİçinde;
	public double[] rx;
	public double[] ry;
	public double[] rxy;
	public double d;
	public double Ab;
	public double A_dişdibi;
	private double A_group;
	private double Ix;
	private double Iy;
	private double Iz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BoltAnalysisInfo(BoltConnector bolt)
	{
		Bolt = bolt;
		fub = bolt.BoltType.FUB;
		nsp = Bolt.ShearingPlates;
		d = Bolt.Diameter;
		Ab = System.Math.PI * d * d / 4;
		DişKaymaDüzlemiİçinde = Bolt.IsThreadinPlate;
		calculate_baglıelemanlar();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void calculate_baglıelemanlar()
	{
	}

	/// <summary>
	/// Builds a box from the element's bounding extent crossed with its unit normal, widened by
	/// half a diameter on every side. Shear surfaces use Diameter; other surfaces use
	/// EffectiveDiameter. Example: extent X = 100, Y = 50 and diameter 20 give corners (-10, -10)
	/// and (110, 60). The single area is stored in Rx, Ry and Rxy.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void calculate_generalsurf(GenericBoltSurface surf)
	{
		var positions = Bolt.Calculate3dBoltPositions();
		var Bc = Vector3d.Maximal(positions) - Vector3d.Minimal(positions);
		var direction = Bolt.CalculateNormal();
		var newbcsur = Bc.Cross(direction.Normalized);
		var newbcred = newbcsur;
		var bm = new BoundingBox2d([new Vector2d(-Bolt.EffectiveDiameter / 2, -Bolt.EffectiveDiameter / 2), new Vector2d(newbcred.X + Bolt.EffectiveDiameter / 2, newbcred.Y + Bolt.EffectiveDiameter / 2)]);
		var bm2 = new BoundingBox2d([new Vector2d(-Bolt.Diameter / 2, -Bolt.Diameter / 2), new Vector2d(newbcred.X + Bolt.Diameter / 2, newbcred.Y + Bolt.Diameter / 2)]);
		var area = surf.SurfaceType == GenericBoltSurface.EGenericBoltSurfaceType.Shear ? bm2.width * bm2.height : bm.width * bm.height;
		surf.Rx = area;
		surf.Ry = area;
		surf.Rxy = area;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void calculate_gepometric_properties()
	{
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CalculateForce(double[] forces, out double totalshear)
	{
        totalshear = 0;
    }
}

/// <summary>
/// Ultimate strength of a bolt by its type, in kN/m²: preloaded bolts are grade 10.9, the others
/// grade 8.8.
/// </summary>
public static class BoltTypeStrength
{
	extension(ZENTEZO.Structures.Connections.Bolts.BoltType type)
	{
		public double FUB => type is ZENTEZO.Structures.Connections.Bolts.BoltType.ÖngermeliUygun or ZENTEZO.Structures.Connections.Bolts.BoltType.ÖngermeliKaba ? 1000000 : 800000;
	}
}
