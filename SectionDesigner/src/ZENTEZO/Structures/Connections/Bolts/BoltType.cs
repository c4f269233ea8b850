namespace ZENTEZO.Structures.Connections.Bolts
{
	/// <summary>
	/// Members take values 0 to 3 in order, so reordering changes any stored integers.
	/// </summary>
	public enum BoltType
	{
		UygunBulon,
		KabaBulon,
		ÖngermeliUygun,
		ÖngermeliKaba,
		/// <summary>
		/// A metric (M) bolt given by its diameter, as the pipe joints set it.
		/// </summary>
		Mbolt
	}
}
