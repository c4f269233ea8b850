namespace Genel.Tools3D
{
	/// <summary>
	/// The box the model takes up.
	/// </summary>
	public class WorkVolume
	{
	}
}
