/*
 * Holds the outcome of an end plate to column flange check: the bolt tension forces, a moment
 * capacity, a rotational stiffness and its stiffness classification, all set by the caller.
 */
namespace Designer.Steel.Connections.ComponentMethods;

using ZENTEZO.Structures.Designers.Connection2.Bolts;

using System.Runtime.CompilerServices;

public class EndplateColumnFlangeResult
{
	public double[] BoltTensionForces;

	public double MomentCapacity;
	private double ft;
	private StiffnessClassification fv;

	public double RotationalStiffness { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

	public StiffnessClassification StiffnessClassification { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
}
