namespace Genel.Tools3D
{
	/// <summary>
	/// A drawing list of the 3D view: the buffers drawn together, and what they were made from.
	/// </summary>
	public class GLList
	{
		/// <summary>
		/// A container whose drawn items the view can pick.
		/// </summary>
		public interface IGLSelectableCont
		{
		}
	}
}
