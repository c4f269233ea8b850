namespace Designer.Steel.Connections.Bolts;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;

using System.Linq;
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
		A_dişdibi = Bolt.As > 0 ? Bolt.As : StressArea(d);
		calculate_baglıelemanlar();
		calculate_gepometric_properties();
	}

	/// <summary>
	/// Tensile stress area of an ISO metric coarse thread (ISO 898-1): As = π/4 (d - 0.9382 p)²,
	/// with the coarse pitch p of the diameter d (mm).
	/// </summary>
	public static double StressArea(double d)
	{
		double p = d <= 8 ? 1.25 : d <= 10 ? 1.5 : d <= 12 ? 1.75 : d <= 16 ? 2 : d <= 22 ? 2.5 : d <= 27 ? 3 : d <= 33 ? 3.5 : d <= 39 ? 4 : 4.5;
		var ds = d - 0.9382 * p;
		return System.Math.PI * ds * ds / 4;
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

	/// <summary>
	/// The group's plane in the model when its bolts are laid out: its centre, its axes 1 and 2
	/// (axis 1 along the connector's second direction) and axis 3 along the bolts. Else the
	/// group is known by its grid alone and InSpace is false.
	/// </summary>
	public bool InSpace;
	public Vector3d Centre, Axis1, Axis2, Axis3;

	/// <summary>
	/// Elastic method: the bolts' distances rx, ry (mm, in the group's plane) from the centre of
	/// the group and rxy from it, the group's area n Ab and its second moments over the bolts
	/// (Σ ry², Σ rx², polar Σ r²), each bolt counted with unit area. Laid-out bolts are taken
	/// where they stand, in the group's plane; else the connector's grid positions.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void calculate_gepometric_properties()
	{
		var positions = Bolt.BoltsPositions ?? [];
		if (Bolt is BoltLinear linear && linear.AllBolts?.Count > 0 && SpaceAxes(linear))
		{
			var points = linear.AllBolts.Select(b => b.Point).ToArray();
			Centre = points.Aggregate(new Vector3d(0, 0, 0), (a, b) => a + b) * (1.0 / points.Length);
			positions = points.Select(p => new ZENTEZO.Graphics.Vector2f((float)(p - Centre).Dot(Axis1), (float)(p - Centre).Dot(Axis2))).ToArray();
		}
		int n = positions.Length;
		double cx = n == 0 ? 0 : positions.Sum(p => (double)p.x) / n, cy = n == 0 ? 0 : positions.Sum(p => (double)p.y) / n;
		rx = positions.Select(p => p.x - cx).ToArray();
		ry = positions.Select(p => p.y - cy).ToArray();
		rxy = rx.Zip(ry, (x, y) => System.Math.Sqrt(x * x + y * y)).ToArray();
		A_group = n * Ab;
		Ix = ry.Sum(y => y * y);
		Iy = rx.Sum(x => x * x);
		Iz = Ix + Iy;
	}

	/// <summary>
	/// Axis 3 along the bolts (the connector's first direction), axis 1 its second direction put
	/// square to it, axis 2 = axis 3 x axis 1.
	/// </summary>
	bool SpaceAxes(BoltLinear linear)
	{
		var d1 = linear.Direction1 ?? linear.AllBolts[0].Direction1;
		var d2 = linear.Direction2 ?? linear.AllBolts[0].Direction2;
		if (d1 == null || d2 == null)
			return false;
		Axis3 = new Vector3d(d1.X, d1.Y, d1.Z);
		var second = new Vector3d(d2.X, d2.Y, d2.Z);
		if (Axis3.Length < 1e-12)
			return false;
		Axis3 = Axis3.Normalized;
		second = second - Axis3 * second.Dot(Axis3);
		if (second.Length < 1e-9)
			return false;
		Axis1 = second.Normalized;
		Axis2 = Axis3.Cross(Axis1);
		return InSpace = true;
	}

	/// <summary>
	/// The largest bolt shear (N) of the group by the elastic method. forces are at the centre of
	/// the group along its axes (1, 2 in its plane, 3 along the bolts): { F1, F2, F3 (N), M1, M2,
	/// M3 (N·m, as the analysis gives them) }. The shears F1, F2 are shared equally; the torsion M3
	/// gives each bolt M3 r / Σ r², at right angles to r.
	/// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CalculateForce(double[] forces, out double totalshear)
	{
        totalshear = 0;
		int n = rx.Length;
		if (n == 0) return;
		double f1 = forces[0] / n, f2 = forces[1] / n, t = Iz > 0 ? forces[5] * 1000 / Iz : 0;
		for (int i = 0; i < n; i++)
		{
			double v1 = f1 - t * ry[i], v2 = f2 + t * rx[i];
			totalshear = System.Math.Max(totalshear, System.Math.Sqrt(v1 * v1 + v2 * v2));
		}
    }

	/// <summary>
	/// The largest bolt tension (N) of the group by the elastic method (no prying): F3, pulling
	/// the joined plates apart, shared equally, and the moments about the group's axes,
	/// M1 y / Σ y² - M2 x / Σ x² (forces as in CalculateForce).
	/// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
	public void CalculateTension(double[] forces, out double tension)
	{
		tension = 0;
		int n = rx.Length;
		double m1 = forces[3] * 1000, m2 = forces[4] * 1000;
		for (int i = 0; i < n; i++)
			tension = System.Math.Max(tension, forces[2] / n + (Ix > 0 ? m1 * ry[i] / Ix : 0) - (Iy > 0 ? m2 * rx[i] / Iy : 0));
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
