/*
 * Static element routines grouped by element kind. ComputeLocalStiffness and ComputeResults work
 * on four 3D corners directly. The nested Shell4, Plate3 and Membran4 classes each pair a
 * Stiffness method with a Forces method that takes the same geometry and material plus a
 * displacement matrix, and TwoParamSoilStiff takes planar corners with kw and gp. Corners arrive
 * as separate coordinate arguments, except the Vec2[] passed to the soil integrals, so argument
 * order fixes corner order. No static fields exist here, so each call depends only on its
 * arguments.
 */
using Genel;
using ZENTEZO.Numerics.LinearAlgebra;
using static System.Math;

namespace SonluEleman
{
	internal static class ShellMatrix
	{
		/// <summary>
		/// Reports through its bool result and hands the matrix back through the stiffness out
		/// argument.
		/// </summary>
		internal static bool ComputeLocalStiffness(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, double e, double poisson, double thickness, out double[,] stiffness)
		{
			stiffness = null;
			return default(bool);
		}

		/// <summary>
		/// Takes one displacement array per corner, u1 to u4, and returns an array of 2D arrays
		/// rather than a single matrix.
		/// </summary>
		public static double[][,] ComputeResults(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, double e, double poisson, double thickness, double[,] u1, double[,] u2, double[,] u3, double[,] u4)
		{
			return default(double[][,]);
		}

		internal static class TwoParamSoilStiff
		{
			internal static void Compute(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double kw, double gp)
			{
			}

			/// <summary>
			/// Returns two separate arrays, winklerMatrix and shearMatrix, from the same planar
			/// corners, kw and gp.
			/// </summary>
			internal static void BuildMatrices(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double kw, double gp, out double[,] winklerMatrix, out double[,] shearMatrix)
			{
				winklerMatrix = null;
				shearMatrix = null;
			}

			/// <summary>
			/// Integral1 to Integral4 share one signature, a scalar r plus the corners as Vec2
			/// points, and each returns a single value.
			/// </summary>
			private static double Integral1(double r, Vec2[] corners)
			{
				return default(double);
			}

			private static double Integral2(double r, Vec2[] corners)
			{
				return default(double);
			}

			private static double Integral3(double r, Vec2[] corners)
			{
				return default(double);
			}

			private static double Integral4(double r, Vec2[] corners)
			{
				return default(double);
			}

			/// <summary>
			/// Adds the includeWinkler and includeShear flags to the BuildMatrices arguments,
			/// reporting through a bool with the array in the stiffness out argument.
			/// </summary>
			internal static bool TryBuild(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double kw, double gp, bool includeWinkler, bool includeShear, out double[,] stiffness)
			{
				stiffness = null;
				return default(bool);
			}
		}

		public static class Shell4
		{
			/// <summary>
			/// factor is an extra scalar beyond e, poisson and thickness. Forces takes this same
			/// list plus displacements, so both calls need matching geometry and material for the
			/// forces to belong to this stiffness.
			/// </summary>
			public static Matrix Stiffness(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, double e, double poisson, double thickness, double factor)
			{
				return default(Matrix);
			}

			public static Matrix Forces(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, double e, double poisson, double thickness, double factor, Matrix displacements)
			{
				return default(Matrix);
			}

			/// <summary>
			/// Needs only geometry, pressure and thickness, while EquivalentLoadsFull takes e,
			/// poisson and factor instead of a pressure.
			/// </summary>
			public static double[] EquivalentLoads(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, double pressure, double thickness)
			{
				return default(double[]);
			}

			public static double[] EquivalentLoadsFull(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, double e, double poisson, double thickness, double factor)
			{
				return default(double[]);
			}

			/// <summary>
			/// Receives only three points, so for a four-corner element the frame rests on
			/// whichever three corners are passed here.
			/// </summary>
			internal static void Transformation(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, out Matrix transformation)
			{
				transformation = null;
			}

			/// <summary>
			/// Difference, Cross, Normalize, Dot, Length and UnitVector are vector helpers working
			/// on double[] arrays or coordinate pairs.
			/// </summary>
			internal static void Difference(double x1, double y1, double z1, double x2, double y2, double z2, out double[] vector)
			{
				vector = null;
			}

			internal static void Cross(double[] first, double[] second, out double[] result)
			{
				result = null;
			}

			/// <summary>
			/// Takes the array by ref, so it may replace the caller's reference rather than only
			/// change its elements.
			/// </summary>
			internal static void Normalize(ref double[] vector)
			{
			}

			internal static double Dot(double[] first, double[] second)
			{
				return default(double);
			}

			internal static double Length(double[] vector)
			{
				return default(double);
			}

			internal static void UnitVector(double x1, double y1, double z1, double x2, double y2, double z2, out double[] unit)
			{
				unit = null;
			}

			/// <summary>
			/// Returns three separate axis arrays built from three points.
			/// </summary>
			internal static void LocalAxes(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, out double[] xAxis, out double[] yAxis, out double[] zAxis)
			{
				xAxis = null;
				yAxis = null;
				zAxis = null;
			}
		}

		internal static class Plate3
		{
			/// <summary>
			/// Takes both the 3D corners and separate lx/ly pairs, and gives back the bending,
			/// membrane and transformation matrices from one call.
			/// </summary>
			private static void BuildMatrices(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double e, double poisson, double thickness, double shearFactor, double lx1, double ly1, double lx2, double ly2, double lx3, double ly3, out Matrix bending, out Matrix membrane, out Matrix transformation)
			{
				bending = null;
				membrane = null;
				transformation = null;
			}

			private static void BendingStiffness(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double e, double poisson, double thickness, double shearFactor, out Matrix stiffness)
			{
				stiffness = null;
			}

			/// <summary>
			/// The local flag defaults to false, so callers that want the other behaviour must pass
			/// true explicitly.
			/// </summary>
			private static void MembraneStiffness(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double e, double poisson, double thickness, double shearFactor, out Matrix stiffness, bool local = false)
			{
				stiffness = null;
			}

			private static void Elasticity(double e, double poisson, double thickness, out Matrix elasticity)
			{
				elasticity = null;
			}

			private static void ElasticityPlane(double e, double poisson, double thickness, double factor, out Matrix elasticity)
			{
				elasticity = null;
			}

			public static Matrix Stiffness(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double e, double poisson, double thickness, double shearFactor)
			{
				return default(Matrix);
			}

			public static Matrix Forces(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double e, double poisson, double thickness, double shearFactor, Matrix displacements)
			{
				return default(Matrix);
			}
		}

		internal static class Membran4
		{
			private static double[] DerivativesX(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double xi, double eta, double e, double poisson, double thickness)
			{
				return default(double[]);
			}

			private static double[] DerivativesY(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double xi, double eta, double e, double poisson, double thickness)
			{
				return default(double[]);
			}

			/// <summary>
			/// Receives eta but not xi, so its result can vary only with the corners and eta.
			/// ShapeDerivativesEta is the mirror case, depending on xi alone.
			/// </summary>
			private static double[] ShapeDerivativesXi(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double eta)
			{
				return default(double[]);
			}

			private static double[] ShapeDerivativesEta(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double xi)
			{
				return default(double[]);
			}

			private static Matrix Elasticity(double e, double poisson, double thickness)
			{
				return default(Matrix);
			}

			private static double Jacobian(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double xi, double eta)
			{
				return default(double);
			}

			private static Matrix StrainMatrix(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double xi, double eta, double e, double poisson, double thickness)
			{
				return default(Matrix);
			}

			/// <summary>
			/// Works at a single xi, eta point and takes z coordinates, unlike Stiffness, which
			/// takes planar corners only.
			/// </summary>
			private static Matrix LocalStiffness(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, double e, double poisson, double thickness, double xi, double eta)
			{
				return default(Matrix);
			}

			public static Matrix Stiffness(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double e, double poisson, double thickness)
			{
				return default(Matrix);
			}

			/// <summary>
			/// Takes the same planar corners and material as Stiffness plus displacements, so both
			/// calls need matching arguments.
			/// </summary>
			public static Matrix Forces(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, double e, double poisson, double thickness, Matrix displacements)
			{
				return default(Matrix);
			}
		}
	}
}
