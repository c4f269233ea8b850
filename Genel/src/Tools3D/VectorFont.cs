namespace Genel.Tools3D
{
	/// <summary>
	/// Stroke font that the GL views write text with.
	/// </summary>
	public class VectorFont
	{
	}
}
