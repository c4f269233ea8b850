namespace Genel.Tools3D
{
	/// <summary>
	/// A ground plane shown under a 3D scene.
	/// </summary>
	public class Ground
	{
		public Plane Plane;

		public Ground(Plane Plane)
		{
			this.Plane = Plane;
		}

		/// <summary>
		/// The level plane at height Y (the Y axis points up).
		/// </summary>
		public static Ground CreateYPlane(double Y)
		{
			return new Ground(new Plane(new Vec3(0, Y, 0), Vec3.VecY));
		}
	}
}
