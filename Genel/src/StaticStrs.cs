namespace Genel
{
	/// <summary>
	/// Fixed texts of the program.
	/// </summary>
	public static class StaticStrs
	{
		/// <summary>
		/// Written across the pages printed by a program that runs in demo mode.
		/// </summary>
		public static string DemoName = "DEMO";
	}
}
