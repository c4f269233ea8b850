using Genel;
using nDocument;

namespace SonluEleman
{
	[global::System.Serializable]
	public class Spring2Jnt : IReset, IJointed, INamed
	{
		private string name;

		public Joint Jnt1;

		public Joint Jnt2;

		public int AnalNo;

		/// <summary>
		/// Holds one stiffness per global axis x, y and z; BuildMatrices is meant to expand it into
		/// KII, KIJ and KJJ.
		/// </summary>
		public double[] KxKyKz;

		public double[,] KII;

		public double[,] KIJ;

		public double[,] KJJ;

		public string Name
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public Spring2Jnt(Joint Jnt1, Joint Jnt2, double[] KxKyKz)
		{
		}

		public void Reset(FEModel fem)
		{
		}

		public Joint[] AllJoints()
		{
			return default(Joint[]);
		}

		public void KutleAta(ref byte UseMembMass)
		{
		}

		internal void BuildMatrices()
		{
		}

		/// <summary>
		/// Force from joint 1 to joint 2 for the given load case; default vector here.
		/// </summary>
		public Vec3 ForceJ1toJ2(LoadCase lcase)
		{
			return default(Vec3);
		}
	}
}
