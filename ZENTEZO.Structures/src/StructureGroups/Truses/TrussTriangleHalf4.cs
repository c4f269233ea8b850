using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
	/// <summary>
	/// Represents a half triangle truss element.
	/// </summary>
	public class TrussTriangleHalf4 : TrussTriangleHalfBase
	{
		/// <summary>
		/// Creates a half triangle truss element.
		/// </summary>
		public TrussTriangleHalf4(Vector3d node1, Vector3d node2, int bölümsayısı, double yükseklik, Vector3d updirection) : base()
		{
		}

		/// <summary>
		/// Creates a half triangle truss element.
		/// </summary>
		public TrussTriangleHalf4() : base()
		{
		}

		/// <inheritdoc/>
		protected internal override void CreateTrussPartInner()
		{
			// Defers fully to the base build. This subclass adds no members of its own.
			base.CreateTrussPartInner();
		}
	}
}
