namespace Genel
{
	/// <summary>
	/// Tools for drawing on the plane.
	/// </summary>
	public static partial class Tools2D
	{
		/// <summary>
		/// Colours of the drawings; Opposite is drawn in the inverse of the background.
		/// </summary>
		public enum DrawinColors
		{
			Black, Red, Yellow, Green, Cyan, Blue, Magenta, White, Gray, Opposite
		}
	}
}
