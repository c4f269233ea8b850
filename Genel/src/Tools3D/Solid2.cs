namespace Genel.Tools3D
{
	/// <summary>
	/// A solid made of planar faces (Alan) joined at edges (Edge), with the structural element it
	/// was made from (Elm).
	/// </summary>
	public class Solid2
	{
		/// <summary>
		/// The end faces of a swept solid.
		/// </summary>
		public enum CapOptions { Bottom, Top }

		/// <summary>
		/// The element the solid was made from.
		/// </summary>
		public object Elm;

		/// <summary>
		/// Width by which the solid was grown before cutting.
		/// </summary>
		public double BoldCut;

		/// <summary>
		/// A face of the solid.
		/// </summary>
		public class Alan
		{
			/// <summary>
			/// What one side of a face is (for drawing it).
			/// </summary>
			public class Ozellik { }
		}

		/// <summary>
		/// An edge between two faces.
		/// </summary>
		public class Edge { }
	}
}
