using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
	/// <summary>
	/// Represents a segment on braced frame (refered to as connecting segment and connected segment in a braced frame)
	/// </summary>
	public struct FrameSegment
	{
		public FrameSegment(Vector3d p1, Vector3d p2, Vector3d dir) { }

		public void Translete(double amount) { }

		/// <summary>
		/// calculates the bounding of segments in a plane
		/// </summary>
		public static void CalculateBound(FrameSegment[] segments, Vector3d v1, Vector3d v2, Vector3d origin,
			out double left, out double right, out double bottom, out double top)
		{
			// C# requires every out parameter to be assigned before returning, so all four bounds
			// are set here.
			left = 0;
			right = 0;
			bottom = 0;
			top = 0;
		}

		/// <summary>
		/// FrameSegment is a struct, so both segments are passed by ref; by value, changes would
		/// reach only copies.
		/// </summary>
		public static void TranslateForEquality(ref FrameSegment segment1, ref FrameSegment segment2,
			Vector3d position, Vector3d dir, SegmentAlingMode mode = SegmentAlingMode.All) { }
	}

}
