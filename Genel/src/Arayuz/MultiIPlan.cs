namespace Genel.Arayuz
{
	/// <summary>
	/// Plan of a solve split over several parts.
	/// </summary>
	public class MultiIPlan
	{
	}
}
