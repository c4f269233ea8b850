namespace Genel.MyM
{
	/// <summary>
	/// Something that can be ranked by a number: Kars is the value compared.
	/// </summary>
	public interface IKarsilastir
	{
		double Kars { get; }
	}
}
