using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
	/// <summary>
	/// Represents a triangle truss element.
	/// </summary>
	public class TrussTriangle4 : TrussTriangleBase
	{
		/// <summary>
		/// Creates a triangle truss element.
		/// </summary>
		public TrussTriangle4(Vector3d node1, Vector3d node2, int bölümsayısı, double ortayükseklik, double sehimyüksekligi, double olukmesafesi, Vector3d updirection) : base(node1, node2, bölümsayısı, ortayükseklik, olukmesafesi)
		{
		}

		/// <summary>
		/// Creates a triangle truss element.
		/// </summary>
		public TrussTriangle4() : base()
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
