/*
 * Links two joints by uncoupled springs along global X, Y and Z. The constructor stores the three
 * values and immediately expands them into the 3×3 blocks KII, KIJ and KJJ. ForceJ1toJ2 turns the
 * joints' displacements from a solved case into a force. The blocks are derived once, so changing
 * KxKyKz afterwards needs another BuildMatrices call.
 */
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

		/// <summary>
		/// KxKyKz needs at least three entries, or BuildMatrices throws here; entries past the
		/// third are ignored.
		/// </summary>
		public Spring2Jnt(Joint Jnt1, Joint Jnt2, double[] KxKyKz)
		{
			this.Jnt1 = Jnt1;
			this.Jnt2 = Jnt2;
			this.KxKyKz = KxKyKz;
			BuildMatrices();
		}

		public void Reset(FEModel fem)
		{
		}

		public Joint[] AllJoints()
		{
			return new[] { Jnt1, Jnt2 };
		}

		public void KutleAta(ref byte UseMembMass)
		{
		}

		/// <summary>Global X, Y, Z ötelenmelerinde iki düğümü bağlayan yay: KII = KJJ = k, KIJ = -k.</summary>
		internal void BuildMatrices()
		{
			// Each call allocates new blocks, so older references to KII, KIJ or KJJ keep their
			// previous values. No lower-left block is stored because the transpose of a diagonal
			// KIJ is KIJ itself.
			KII = new double[3, 3];
			KIJ = new double[3, 3];
			KJJ = new double[3, 3];
			for (int i = 0; i < 3; i++)
			{
				// With KxKyKz[0] = 100, KII[0,0] = KJJ[0,0] = 100 and KIJ[0,0] = -100, so equal
				// motion of both joints gives zero force. The off-diagonal terms stay zero.
				KII[i, i] = KJJ[i, i] = KxKyKz[i];
				KIJ[i, i] = -KxKyKz[i];
			}
		}

		/// <summary>Yay kuvveti k·(u2 - u1) verilen yük durumunda: pozitif değer yayın çekmesidir.</summary>
		public Vec3 ForceJ1toJ2(LoadCase lcase)
		{
			// A zero vector comes back when there is no current model, no Solver2 or no stored
			// result for lcase. Callers cannot tell that case from a spring carrying no force.
			var res = FEModel.CurModel?.Solver2?.FindResult(lcase);
			if (res == null)
				return Vec3.Sifir;
			double[] u1 = res.JntDisp(Jnt1), u2 = res.JntDisp(Jnt2);
			// Uses only the first three displacement components, each axis on its own: kx = 100,
			// u1x = 0.01 and u2x = 0.03 give 100 × 0.02 = 2 along X.
			return new Vec3(KxKyKz[0] * (u2[0] - u1[0]), KxKyKz[1] * (u2[1] - u1[1]), KxKyKz[2] * (u2[2] - u1[2]));
		}
	}
}
