namespace Genel.Tools3D
{
	/// <summary>
	/// Stress colouring of one shell element in the 3D view.
	/// </summary>
	public class ShellStressDisplay
	{
	}
}
