using System;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Results
{
	/// <summary>
	/// Abstract base for beam results. Positions are relative, meaning length divided by frame
	/// length, so 0 is the start and 1 is the end.
	/// </summary>
	public abstract partial class FrameResult : ElementResult
	{
		/// <summary>
		/// Excluded from serialization, so it does not survive a serialize and restore cycle.
		/// </summary>
		[NonSerialized]
		public float bendingscale;
		public FrameFE Frame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		/// <summary>
		/// Framein ilk arabağlandığı grup
		/// </summary>
		public FrameGroup FrameGroup { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }

		/// <summary>
		/// Start noktasındaki deplasman(global eksendeki koordinatlar)
		/// </summary>
		public Vector StartEndDisp { [MethodImpl(MethodImplOptions.NoInlining)] get; protected internal set; }
		/// <summary>
		/// End noktasındaki deplasman (global eksendeki koordinatlar)
		/// </summary>
		public Vector EndEndDisp { [MethodImpl(MethodImplOptions.NoInlining)] get; protected internal set; }

		/// <summary>
		/// End forces (local axes) the start and end nodes put on the frame.
		/// </summary>
		public Vector StartEndForce { [MethodImpl(MethodImplOptions.NoInlining)] get; protected set; }

		public Vector EndEndForce { [MethodImpl(MethodImplOptions.NoInlining)] get; protected set; }

		/// <summary>
		/// Array form of the single-point conversion below. Each displacement is paired with the
		/// relative distance at the same index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Vector[] ConvertAbsoluteDispToRelativeFrameEnd(Vector[] disp, double[] relativedistances, Vector startdisp, Vector enddisp)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Vector ConvertAbsoluteDispToRelativeFrameEnd(Vector disp, double relativedistances, Vector startdisp, Vector enddisp)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[] CreateRelativeDistancesForDisplacement(int bölümsayısı)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[] CreateRelativeDistancesForFramePattern(double yayılıloadmeshadım, LoadCaseStatic patterns, FrameFE frame)
		{
			return null;
		}

		/// <summary>
		/// Builds the relative distances where forces are sampled, taking the frame's loads and a
		/// mesh step into account.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double[] CreateRelativeDistancesForForces(double yayılıloadmeshadım, FrameLoad[] loads, FrameFE frame)
		{
			return null;
		}
		/// <summary>
		/// Internal forces at a relative position (0 start, 1 end).
		/// </summary>
		public abstract Vector CalculateForceAtRelativeDistance(double relativedistance);

		public abstract void CalculateForceAtRelativeDistance(double relativedistance, Vector res);

		/// <summary>
		/// Internal forces at a distance from the start of the frame.
		/// </summary>
		public abstract Vector CalculateForceAtDistance(double LenghtFromStart);

		/// <summary>
		/// Internal forces at points a relative step apart, with the relative positions used.
		/// </summary>
		public abstract Vector[] CalculateForcesMultiPoint(double relativeadım, out double[] relativedistances);

		public abstract Vector[] CalculateForcesMultiPoint(double[] relativedistances);

		public abstract Vector CalculteDisplacementAtRelativeDistance(double relativedistance, DisplacementType type);

		public abstract Vector CalculteDisplacementAtDistance(double LenghtFromStart, DisplacementType type);

		public abstract Vector[] CalculateDisplacementsAtMultiPoint(int bölümsaysı, out double[] relativedistances, DisplacementType type);

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected FrameResult()
		{
		}
	}
}
