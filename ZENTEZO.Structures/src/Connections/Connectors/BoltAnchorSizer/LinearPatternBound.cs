/*
 * Describes the extent of a linear bolt pattern on a bolt surface: a start and end position along
 * each of two directions, an edge distance for each of the four sides, and optional minimum-start
 * and maximum-end limits. Private fields hold this state behind public properties and getter
 * methods. Combine takes a second bound and returns a LinearPatternBound. Every accessor, method
 * and the constructor carries NoInlining, so the runtime keeps each one as a separate call instead
 * of inlining it into callers.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer
{
	/// <summary>
	/// Holds the start and end limits of a linear bolt pattern in two directions, together with an
	/// edge distance for each side and the bolt surface it belongs to.
	/// </summary>
	public partial class LinearPatternBound
	{
		/// <summary>
		/// There is one edge distance per side: the start and the end in each of the two
		/// directions.
		/// </summary>
		private float dir1StartEdgeDistance;
		private float dir1EndEdgeDistance;
		private float dir2StartEdgeDistance;
		private float dir2EndEdgeDistance;
		private float dir1start, dir1end;
		private float dir2start, dir2end;
		/// <summary>
		/// The minimum and maximum limits are nullable so that an unset limit can be told apart
		/// from a zero value.
		/// </summary>
		private float? Dir1StartMin;
		private float? Dir1EndMax;
		private float? Dir2StartMin;
		private float? Dir2EndMax;

		/// <summary>
		/// The bolt surface these bounds belong to, exposed through GenericSurface.
		/// </summary>
		private GenericBoltSurface genericSurface;

		public float Dir1StartEdgeDistance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return 0; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public float Dir1EndEdgeDistance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return 0; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public float Dir2StartEdgeDistance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return 0; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public float Dir2EndEdgeDistance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return 0; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		/// <summary>
		/// The four position properties have internal setters, so only code in the same assembly
		/// can move the pattern limits, while anyone can read them.
		/// </summary>
		public float Dir1Start
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return 0; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { }
		}
		public float Dir1End
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return 0; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { }
		}

		public float Dir2Start
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return 0; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { }
		}
		public float Dir2End
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return 0; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { }
		}

		/// <summary>
		/// The Get...Min and Get...Max methods return a plain float, so callers never receive a
		/// null limit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public float GetDir1StartMin()
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public float GetDir1EndMax()
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public float GetDir2StartMin()
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public float GetDir2EndMax()
		{
			return 0;
		}

		public GenericBoltSurface GenericSurface
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return null; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LinearPatternBound Combine(LinearPatternBound otherbound)
		{
			return null;
		}

		/// <summary>
		/// No fields are assigned here, so the nullable limits start as null and every float field
		/// starts at zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LinearPatternBound()
		{
		}
	}
}
