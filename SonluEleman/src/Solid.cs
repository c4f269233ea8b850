/*
 * Describes a solid element built on a Joint array with a Material, an analysis number and a grid
 * of matrix blocks K. A nested Solid8 class holds static routines that take eight Vec3 corners
 * with e and poisson. One constructor takes a ready joint array and the other takes eight separate
 * joints j0 to j7. The static Faces table gives each of the six faces as four indices into those
 * eight joints.
 */
using System;
using nDocument;
using Genel;
using ZENTEZO.Numerics.LinearAlgebra;
using static System.Math;

namespace SonluEleman
{
	[global::System.Serializable]
	public class Solid : IReset, IJointed, INamed
	{
		internal static class Solid8
		{
			internal static Matrix Stiffness(Vec3 node0, Vec3 node1, Vec3 node2, Vec3 node3, Vec3 node4, Vec3 node5, Vec3 node6, Vec3 node7, double e, double poisson)
			{
				return default(Matrix);
			}

			public static double ComputeVolume(Vec3 node0, Vec3 node1, Vec3 node2, Vec3 node3, Vec3 node4, Vec3 node5, Vec3 node6, Vec3 node7)
			{
				return default(double);
			}

			private static Matrix LocalStiffness(Vec3 node0, Vec3 node1, Vec3 node2, Vec3 node3, Vec3 node4, Vec3 node5, Vec3 node6, Vec3 node7, double e, double poisson)
			{
				return default(Matrix);
			}

			public static Matrix Stresses(Vec3 node0, Vec3 node1, Vec3 node2, Vec3 node3, Vec3 node4, Vec3 node5, Vec3 node6, Vec3 node7, double e, double poisson, Matrix displacements)
			{
				return default(Matrix);
			}

			public static Matrix SubMatrix(Matrix source, int row, int column, int rowCount, int columnCount)
			{
				return default(Matrix);
			}

			private static Matrix JacobianRow1(Vec3 first, Vec3 second, Vec3 third)
			{
				return default(Matrix);
			}

			private static Matrix JacobianRow2(Vec3 first, Vec3 second, Vec3 third)
			{
				return default(Matrix);
			}

			private static Matrix JacobianRow3(Vec3 first, Vec3 second, Vec3 third)
			{
				return default(Matrix);
			}

			private static Matrix Elasticity(double e, double poisson)
			{
				return default(Matrix);
			}

			/// <summary>
			/// Takes the corners as three coordinate arrays and one xi, eta, zeta point, and
			/// returns both jacobian and derivatives as out values.
			/// </summary>
			private static void ShapeDerivatives(double[] x, double[] y, double[] z, double xi, double eta, double zeta, out Matrix jacobian, out Matrix derivatives)
			{
				jacobian = null;
				derivatives = null;
			}
		}

		/// <summary>
		/// Rows 0 and 1 list the joint groups 0–3 and 4–7. Each other row joins an edge i, i+1 of
		/// the first group with the matching edge of the second, for example {1, 2, 6, 5}. Every
		/// joint index appears in exactly three rows.
		/// </summary>
		public static int[,] Faces;

		/// <summary>
		/// A two-dimensional grid whose cells are themselves 2D arrays.
		/// </summary>
		internal double[,][,] K;

		public int AnalNo;

		internal Solid Benzer;

		public Joint[] J;

		public Material Material;

		private string name;

		private double volume;

		static Solid()
		{
			Faces = new int[,] { { 0, 1, 2, 3 }, { 4, 5, 6, 7 }, { 0, 1, 5, 4 }, { 1, 2, 6, 5 }, { 2, 3, 7, 6 }, { 3, 0, 4, 7 } };
		}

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

		public Solid(string Name, Joint[] Joints, Material Material)
		{
		}

		public Solid(string Name, Joint j0, Joint j1, Joint j2, Joint j3, Joint j4, Joint j5, Joint j6, Joint j7, Material Material)
		{
		}

		internal bool Check()
		{
			return true;
		}

		internal double Volume
		{
			get
			{
				return default(double);
			}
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
	}
}
