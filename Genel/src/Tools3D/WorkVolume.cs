namespace Genel.Tools3D
{
	/// <summary>
	/// The box the model takes up, from the corner Min to the corner Max.
	/// </summary>
	public class WorkVolume
	{
		public Vec3 Min, Max;

		public WorkVolume()
		{
		}

		public WorkVolume(Vec3 Min, Vec3 Max)
		{
			this.Min = Min;
			this.Max = Max;
		}

		/// <summary>
		/// Radius of the sphere around the box: half its diagonal.
		/// </summary>
		public double Radius => (Max - Min).Length / 2;
	}
}
