namespace Genel
{
	/// <summary>
	/// Values shared across the program: the joint names read from the SAP2000 model
	/// (SapCoord), the indices of those to show (SapCoord2), and their coordinates.
	/// </summary>
	public static class GlobalSubsandConsts
	{
		public static string[] SapCoord;
		public static int[] SapCoord2;
		public static double[] SapCoordX;
		public static double[] SapCoordY;
		public static double[] SapCoordZ;
	}
}
