namespace Genel
{
	/// <summary>
	/// A value that can be locked against change.
	/// </summary>
	public interface IAciK
	{
		bool Kilitli { get; }
	}
}
