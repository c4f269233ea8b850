namespace Genel
{
	/// <summary>
	/// Vector and matrix helpers of the finite-element solver.
	/// </summary>
	public static class MatrixOper
	{
		/// <summary>
		/// A column of values, such as loads or displacements per degree of freedom.
		/// </summary>
		public class Vector
		{
			public double[] Values;

			public Vector(int Length)
			{
				Values = new double[Length];
			}

			public Vector(double[] Values)
			{
				this.Values = Values;
			}

			public int Length => Values.Length;

			public double this[int i]
			{
				get { return Values[i]; }
				set { Values[i] = value; }
			}
		}

		/// <summary>
		/// The n by n unit matrix.
		/// </summary>
		public static double[,] BirimMat(int n)
		{
			var m = new double[n, n];
			for (int i = 0; i < n; i++) m[i, i] = 1;
			return m;
		}
	}
}
