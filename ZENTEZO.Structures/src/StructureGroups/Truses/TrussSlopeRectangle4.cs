using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
	/// <summary>
	/// Represents a sloped rectangle truss element.
	/// </summary>
	public class TrussSlopeRectangle4 : TrussSlopeRectangleBase
	{
		/// <summary>
		/// Creates a sloped rectangle truss element.
		/// </summary>
		public TrussSlopeRectangle4(Vector3d node1, Vector3d node2, int bölümsayısı, double yanyükseklik, double olukmesafesi, Vector3d updirection) : base()
		{
		}

		/// <summary>
		/// Creates a sloped rectangle truss element.
		/// </summary>
		public TrussSlopeRectangle4() : base()
		{
		}

		/// <inheritdoc/>
		protected internal override void CreateTrussPartInner()
		{
			// Adds nothing to the base build, so the panel layout comes entirely from the base
			// class.
			base.CreateTrussPartInner();
		}
	}
}
