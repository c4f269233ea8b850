namespace Designer.Steel.Connections.Bolts;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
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
		calculate_gepometric_properties();
		calculate_baglıelemanlar();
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

	/// <summary>
	/// A plate the bolts pass through (a part, or a member's flange or web: Plate null): its
	/// thickness, its steel's fy, fu (N/mm²) and its outline in the group's plane, about the
	/// group's centre.
	/// </summary>
	public struct Ply
	{
		public PartPlate Plate;
		public IDrawingPart Part;
		public double t, fy, fu;
		public Vector2d[] Outline;
	}

	/// <summary>
	/// The joined plates and members of a group laid out in the model, each with its outline; the
	/// hole d0 (that of the bolt of the group's diameter, d + 2 when the database has none).
	/// </summary>
	public Ply[] Plies = [];
	public double d0;

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void calculate_baglıelemanlar()
	{
		d0 = Bolt.BoltAssembly?.GetBolt("M" + d)?.CutDiameter ?? d + 2;
		if (!InSpace)
			return;
		double cx = rx.Length == 0 ? 0 : positionscentre.x, cy = rx.Length == 0 ? 0 : positionscentre.y;
		Vector2d inplane(Vector3d q) => new Vector2d((q - Centre).Dot(Axis1) - cx, (q - Centre).Dot(Axis2) - cy);
		Plies = (Bolt.ConnectedPart ?? []).OfType<PartPlate>().Where(p => p.PlatePoints?.Length > 2 && p.PlateMaterial?.fu > 0).Select(p => new Ply
		{
			Plate = p,
			Part = p,
			t = p.Thickness,
			fy = p.PlateMaterial.fy,
			fu = p.PlateMaterial.fu,
			Outline = p.PlatePoints.Select(q => inplane(p.Position + p.ConvertPoint_2d_to_3d(q))).ToArray(),
		}).Concat(MemberPlies(inplane)).ToArray();
	}

	/// <summary>
	/// The I-section members of the group, of its connection and of its plates whose flange (bolts along the
	/// section's depth, within the flange's width) or web (bolts across it, between the flanges)
	/// all its bolts pass through, within the member's length: the flange's outline is its strip
	/// between the member's ends and tips; the web has no free edge across (the flanges hold it),
	/// its strip is taken a kilometre wide.
	/// </summary>
	System.Collections.Generic.IEnumerable<Ply> MemberPlies(System.Func<Vector3d, Vector2d> inplane)
	{
		var points = (Bolt as BoltLinear)?.AllBolts?.Select(b => b.Point).ToArray() ?? [];
		var members = (Bolt.ConnectedStructureElement ?? []).Concat(Bolt.ParentConnection?.ConnectionStructureElements ?? []).Concat((Bolt.ConnectedPart ?? []).OfType<PartPlate>().SelectMany(p => p.Frames));
		foreach (var frame in members.OfType<ZENTEZO.Structures.StructureElements.Frames.Frame>().Distinct())
		{
			var section = frame.Section;
			if (points.Length == 0 || section == null || !(section.FlangeWidth > 0 && section.tfs > 0) || frame.FrameMaterial is not ZENTEZO.Structures.Materials.FrameSteelMaterial { fu: > 0 } steel)
				continue;
			Vector3d x = frame.DirectionX, y = frame.DirectionY, z = frame.DirectionZ;
			double length = frame.Length, half = section.GetBound().Height / 2 - section.tfs;
			var local = points.Select(p => p - frame.DrawStart).Select(p => (x: p.Dot(x), y: p.Dot(y), z: p.Dot(z))).ToArray();
			if (local.Any(p => p.x < 0 || p.x > length))
				continue;
			Vector3d across;
			double t, width;
			if (System.Math.Abs(Axis3.Dot(z)) > 0.99 && local.All(p => System.Math.Abs(p.y) < section.FlangeWidth / 2))
				(across, t, width) = (y, section.tfs, section.FlangeWidth / 2);
			else if (System.Math.Abs(Axis3.Dot(y)) > 0.99 && local.All(p => System.Math.Abs(p.z) < half))
				(across, t, width) = (z, section.WebThickness, 1e6);
			else
				continue;
			var start = frame.DrawStart;
			var end = start + x * length;
			yield return new Ply
			{
				Part = frame,
				t = t,
				fy = steel.fy,
				fu = steel.fu,
				Outline = [inplane(start - across * width), inplane(end - across * width), inplane(end + across * width), inplane(start + across * width)],
			};
		}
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
	Vector2d positionscentre;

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
		positionscentre = new Vector2d(cx, cy);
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
		for (int i = 0; i < rx.Length; i++)
			totalshear = System.Math.Max(totalshear, BoltShear(forces, i).Length);
    }

	/// <summary>
	/// The shear of bolt i (N, along the group's axes 1 and 2) by the elastic method.
	/// </summary>
	public Vector2d BoltShear(double[] forces, int i)
	{
		int n = rx.Length;
		double t = Iz > 0 ? forces[5] * 1000 / Iz : 0;
		return new Vector2d(forces[0] / n - t * ry[i], forces[1] / n + t * rx[i]);
	}

	/// <summary>
	/// Distances from bolt i along the direction u in the group's plane (mm): to the edge of the
	/// ply's outline (e), and to the centre of the next bolt on its line (p, one standing within
	/// d0 across; infinity when none); and across u, to the nearer edge (e2) and the nearest
	/// bolt of another line (p2), with whether bolts stand on both sides across (inner).
	/// </summary>
	public void Distances(Ply ply, int i, Vector2d u, out double e, out double p, out double e2, out double p2, out bool inner)
	{
		var at = new Vector2d(rx[i], ry[i]);
		var w = new Vector2d(-u.Y, u.X);
		e = Ray(ply, at, u);
		e2 = System.Math.Min(Ray(ply, at, w), Ray(ply, at, w * -1));
		p = p2 = double.PositiveInfinity;
		bool left = false, right = false;
		for (int j = 0; j < rx.Length; j++)
		{
			var r = new Vector2d(rx[j] - at.X, ry[j] - at.Y);
			double along = Vector2d.Dot(r, u), across = Vector2d.Dot(r, w);
			if (j == i) continue;
			if (System.Math.Abs(across) < d0 && along > 0) p = System.Math.Min(p, along);
			if (System.Math.Abs(across) >= d0) p2 = System.Math.Min(p2, System.Math.Abs(across));
			left |= across <= -d0;
			right |= across >= d0;
		}
		inner = left && right;
	}

	/// <summary>
	/// Distance from a point along a direction (in the group's plane, about its centre) to the
	/// first edge of the ply's outline it crosses (infinity when it crosses none); dir a unit vector.
	/// </summary>
	public double Ray(Ply ply, Vector2d from, Vector2d dir)
	{
		var across = new Vector2d(-dir.Y, dir.X);
		Vector2d start = default, end = default;
		var next = ply.Outline.Skip(1).Concat(ply.Outline.Take(1)).ToArray();
		return Cuts.Helper.splitinner(ply.Outline, next, dir, across, Vector2d.Dot(from, dir), double.PositiveInfinity, Vector2d.Dot(from, across), ref start, ref end) ? (end - start).Length : double.PositiveInfinity;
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
