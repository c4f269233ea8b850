namespace Genel
{
	/// <summary>
	/// One character of the screen font as a pixel mask (rows by columns, 1 = ink).
	/// </summary>
	public class PixelFont
	{
		public byte[,] Pixels;
	}
}
