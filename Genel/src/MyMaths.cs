using System;

namespace Genel
{
	/// <summary>
	/// The local axes a plane is given in: XY is a plane whose normal is its Z axis.
	/// </summary>
	public enum PlaneAxis { XY }

	/// <summary>
	/// Vector sums of the older 3D code.
	/// </summary>
	public static class MyMaths
	{
		public static Vec3 vector_product(Vec3 a, Vec3 b)
		{
			return Vec3.CrsPro(a, b);
		}

		/// <summary>
		/// The foot of the point on the plane through PlaneNok with the normal Normal; Uzak takes
		/// the point's distance from the plane, positive on the side the normal points to.
		/// </summary>
		public static Vec3 PtPlaneSmall(Vec3 Nokta, Vec3 PlaneNok, Vec3 Normal, out double Uzak, PlaneAxis Eksen)
		{
			Vec3 n = Normal.NormalisedVal();
			Uzak = (Nokta - PlaneNok) % n;
			return Nokta - n * Uzak;
		}
	}
}
