using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
	/// <summary>
	/// Represents a half trapezium truss element.
	/// </summary>
	public class TrussTrapezHalf4 : TrussTrapezHalfBase
	{
		/// <summary>
		/// Creates a half trapezium truss element.
		/// </summary>
		public TrussTrapezHalf4(Vector3d node1, Vector3d node2, int bölümsayısı, double yanyükseklik, double ortayükseklik, double sehimyüksekligi, double olukmesafesi, Vector3d updirection) : base()
		{
		}

		/// <summary>
		/// Creates a half trapezium truss element.
		/// </summary>
		public TrussTrapezHalf4() : base()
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
