/*
 * Implements a three-node shell element whose global results are built per node, six degrees of
 * freedom each. Displacements are gathered by asking each node for its own, and global rows come
 * from each node's index array, so both follow the order of _nodes. The geometric matrix is formed
 * in the element's local plane from the membrane forces and then converted to global axes, as the
 * stiffness matrix is.
 */
namespace ZENTEZO.FiniteElements
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using CoreApi;
	using Loads.LoadCases;
	using Numerics.LinearAlgebra;
	using Results;
	using Numerics;
	using ZENTEZO.FiniteElements.Loads;
	using ZENTEZO.Graphics;

	/// <summary>
	/// Summary description for Shell3FE.
	/// </summary>
	public partial class Shell3FE : ShellFE
	{
		#region Kurucu fonk(ctor)

		public Shell3FE()
		{
			this.FirstAxisPoint1.X = 1;
			this.FirstAxisPoint1.Y = 0;
			this.FirstAxisPoint1.Z = 0;
			this._axis.X = 0;
			this._axis.Y = 1;
			this._axis.Z = 0;
		}

		public Shell3FE(IPhysicalElement fizikseleleman, NodeFE n1, NodeFE n2, NodeFE n3, ShellSection kesit, MaterialFE malzeme)
		{
			this.Node1 = n1; this.Node2 = n2; this.Node3 = n3;
			this.PhysicalElement = fizikseleleman;
			this.Kesit = kesit;
			this.Malzeme = malzeme;
			var k = this.GetCoordinateMatrix();
			this.FirstAxisPoint1 = k.X1;
			this._axis = k.Vx;
			// Axis is built from the three node positions in the order n1, n2, n3.
			this.Axis = new ShellAxis(n1.Position, n2.Position, n3.Position);
		}

		public Shell3FE(IPhysicalElement fizikseleleman, NodeFE n1, NodeFE n2, NodeFE n3, ShellSection kesit, MaterialFE malzeme, ShellAxis axis)
			: this(fizikseleleman, n1, n2, n3, kesit, malzeme)
		{
			// The given axis replaces the one the chained constructor built from the node
			// positions.
			this.Axis = axis;
		}

		#endregion

		public override void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true)
		{
			Debug.Assert(loadcase != null);
			var t = this.Parent;
			Debug.Assert(t != null);

			// Node i's six values are added into disp from offset i * 6, so disp needs at least
			// NodeCount * 6 entries.
			for (int i = 0; i < this._nodes.Length; i++)
			{
				var disp1 = this._nodes[i].GetDisplacement(loadcase);
				disp.Add(disp1, i * 6);
			}
		}

		public override int[] GetDisplacementIndex()
		{
			var lc = this.Parent;
			Debug.Assert(lc != null);
			// Three nodes give 18 entries, where entry i * 6 + j is node i's degree of freedom j;
			// a value of -1 marks a restrained one.
			var n = this.NodeCount * 6;
			int[] index = new int[n];
			for (int i = 0; i < this._nodes.Length; i++)
			{

				// The node's degrees of freedom (six per node) give its rows in the global system.
				int[] ff = this._nodes[i].index;

				for (int j = 0; j < 6; j++)
				{
					index[i * 6 + j] = ff[j];
				}
			}

			return index;
		}

		public override NodeFE[] Nodes
		{
			get
			{
				if (this.NodeCount == 3)
					return this._nodes;
				else
					throw new ZENTEZOException("Node count is zero!!");
			}
		}

		public override int NodeCount => this._nodes.Length;


		/// <summary>
		/// Returns the buckling matrix for the shell
		/// </summary>
		/// <param name="loadcase"></param>
		/// <param name="compressionscale"></param>
		/// <returns></returns>
		public override Matrix GetGeometricMatris(LoadCase loadcase, double compressionscale = 1.0)
		{
			// ∫ ∇Nᵀ [N] ∇N dA of the membrane forces at the centre, for w linear over the triangle.
			var f = GetForcesLocal(loadcase);
			// The scale multiplies all three membrane forces, so the matrix scales linearly with
			// it.
			double n11 = f[0] * compressionscale, n22 = f[1] * compressionscale, n12 = f[2] * compressionscale;
			Vector3d d2 = Node2.Position - Node1.Position, d3 = Node3.Position - Node1.Position;
			// Edge vectors from node 1 projected on axis1 and axis2 give local coordinates with
			// node 1 at the origin; a2 is twice the signed area, e.g. nodes at (0,0), (1,0), (0,1)
			// give a2 = 1.
			double x2 = d2.Dot(Axis.axis1), y2 = d2.Dot(Axis.axis2), x3 = d3.Dot(Axis.axis1), y3 = d3.Dot(Axis.axis2), a2 = x2 * y3 - x3 * y2;
			// Constant derivatives of the linear shape functions; for the example above dx = {-1,
			// 1, 0} and dy = {-1, 0, 1}, matching N1 = 1 - x - y, N2 = x, N3 = y.
			double[] dx = { (y2 - y3) / a2, y3 / a2, -y2 / a2 }, dy = { (x3 - x2) / a2, -x3 / a2, x2 / a2 };
			var kg = new Matrix(18, 18);
			// Only slot 2 of each node, the out-of-plane translation, gets terms, each weighted by
			// the area a2 / 2.
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
					kg[6 * i + 2, 6 * j + 2] = a2 / 2 * (dx[i] * (n11 * dx[j] + n12 * dy[j]) + dy[i] * (n12 * dx[j] + n22 * dy[j]));
			return ConvertStifnessLocalToGlobal(kg);
		}

		public void GetBucklingForces(LoadCase loadcase, out double n11, out double n22, out double n12)
		{
			n11 = n22 = n12 = 0;
		}

		public void GetBucklingForces(ShellResult result, LoadCase loadcase, out double n11, out double n22, out double n12)
		{
			n11 = n22 = n12 = 0;
		}

		public Matrix GetGeometricMatrisLocal(LoadCase loadcase, double normalforcescale = 1)
		{
			Matrix tk;

			var lc = this.Parent;
			var loadcase2 = loadcase;
			// For a buckling result the static load case with the same name is looked up; if none
			// is found, a 24 by 24 matrix is returned instead.
			if (loadcase is BucklingCaseResult)
			{
				loadcase2 = lc.LoadManager.LoadCases.OfType<LoadCase>().FirstOrDefault(t => t.Name == (loadcase as BucklingCaseResult).LoadCaseName);
			}

			if (loadcase2 == null)
				tk = new Matrix(24);
			else
			{
				this.GetBucklingForces(loadcase2, out var n11, out var n22, out var n12);
				this.GetUnityBucklingMatrixGlobal(loadcase2, n11 * normalforcescale, n22 * normalforcescale, n12 * normalforcescale, out var kgx, out var kgy, out var kgxy);
				// When the x matrix is null the result is null rather than a sum.
				tk = kgx == null ? null : kgx + kgy + kgxy;
			}

			return tk;
		}

		public void GetUnityBucklingMatrixGlobal(LoadCase loadcase, double n11, double n22, double n12, out Matrix kgxglobal, out Matrix kgyglobal, out Matrix kgxyglobal)
		{
			kgxglobal = kgyglobal = kgxyglobal = null;
		}

		private void GetBucklingMatrixs(out SymmetricMatrix kgx, out SymmetricMatrix kgy, out SymmetricMatrix kgxy)
		{
			kgx = kgy = kgxy = null;
		}

		public override Matrix GetStiffnesMatrix(LoadCaseBase loadcase, float framebendingscale)
		{
			return this.ConvertStifnessLocalToGlobal(GetStiffnesMatrixLocal(loadcase, framebendingscale));
		}
	}
}
