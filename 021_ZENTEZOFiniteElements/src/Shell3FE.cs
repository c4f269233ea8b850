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

	/// <summary>
	/// Summary description for Shell3FE.
	/// </summary>
	public partial class Shell3FE : ShellFE
	{
		#region Kurucu fonk(ctor)

		public Shell3FE()
		{
			// The default orientation takes the global X axis as the first local axis and global Y
			// as the reference axis.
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
			// Nodes must be set before this call, because the local frame is derived from the
			// three node positions.
			var k = this.GetCoordinateMatrix();
			this.FirstAxisPoint1 = k.X1;
			this._axis = k.Vx;
		}

		public Shell3FE(IPhysicalElement fizikseleleman, NodeFE n1, NodeFE n2, NodeFE n3, ShellSection kesit, MaterialFE malzeme, ShellAxis axis)
			: this(fizikseleleman, n1, n2, n3, kesit, malzeme)
		{
			// Assigned after the chained constructor, so an explicit axis replaces the one derived
			// from the nodes.
			this.Axis = axis;
		}

		#endregion

		public override void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true)
		{
			var lc = loadcase as LoadCase;
			Debug.Assert(lc != null);
			var t = this.Parent;
			Debug.Assert(t != null);

			for (int i = 0; i < this._nodes.Length; i++)
			{
				var disp1 = this._nodes[i].GetDisplacement(lc);
				// Each node takes six consecutive slots, so node i starts at offset i * 6 and the
				// vector must hold at least 18 entries.
				disp.Add(disp1, i * 6);
			}
		}

		public override int[] GetDisplacementIndex()
		{
			var lc = this.Parent;
			Debug.Assert(lc != null);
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
				// Only a three-node element is accepted; any other count throws rather than
				// returning a partial array.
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
			return null;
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
			if (loadcase is BucklingCaseResult)
			{
				// A buckling case refers to another load case by name; when no case has that name,
				// the result is null and a 24 by 24 zero matrix is returned.
				loadcase2 = lc.LoadManager.LoadCases.OfType<LoadCase>().FirstOrDefault(t => t.Name == (loadcase as BucklingCaseResult).LoadCaseName);
			}

			if (loadcase2 == null)
				tk = new Matrix(24);
			else
			{
				this.GetBucklingForces(loadcase2, out var n11, out var n22, out var n12);
				this.GetUnityBucklingMatrixGlobal(loadcase2, n11 * normalforcescale, n22 * normalforcescale, n12 * normalforcescale, out var kgx, out var kgy, out var kgxy);
				// A null x-matrix makes the whole geometric matrix null instead of adding null
				// terms.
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
			// With neither rotational flag set, the local matrix is returned unchanged and no
			// per-node rotation is applied.
			if (this.ZeroRotationalK1 == false && this.ZeroRotationalK2 == false)
			{
				return GetStiffnesMatrixLocal(loadcase, framebendingscale);
			}
			var sm = GetStiffnesMatrixLocal(loadcase, framebendingscale);

			var vertx = Vector.Combine(this.Nodes[0].LocalCoordinate.Vx, this.Nodes[1].LocalCoordinate.Vx, this.Nodes[2].LocalCoordinate.Vx);
			var verty = Vector.Combine(this.Nodes[0].LocalCoordinate.Vy, this.Nodes[1].LocalCoordinate.Vy, this.Nodes[2].LocalCoordinate.Vy);
			var vertz = Vector.Combine(this.Nodes[0].LocalCoordinate.Vz, this.Nodes[1].LocalCoordinate.Vz, this.Nodes[2].LocalCoordinate.Vz);

			Matrix glomatrix = Matrix.ZeroMatrix(18, 18);
			Matrix t = Matrix.ConvertDiagonalToUpper(vertx, verty, vertz);
			// Rotates the local stiffness into the nodal frames as T * K * Tᵀ, built from each
			// node's own local axes.
			glomatrix = t*sm*Matrix.Transpose(t);

			var kglobal = new SymmetricMatrix(glomatrix);
			return kglobal;
		}

		[Obsolete("Getresult kullan daha optimize bunu kullanma.", false)]
		public override Vector CalculateForces(LoadCase loadcase)
		{
			var so = loadcase as LoadCase;

			Vector result = new Vector(this.NodeCount * 6);
			FeStructure model = this.Parent;
			Vector disp = new Vector(6);

			var mt = GetStiffnesMatrix(loadcase);
			for (int i = 0; i < this.NodeCount; i++)
			{
				for (int j = 0; j < 6; j++)
				{
					// Displacements are read by node index times six; the combination number is
					// one-based, hence the minus one.
					disp[j] = model.DisplacementVector[this.Nodes[i].NodeId * 6 + j, so.CalculatedCombinationNumber - 1];
				}

				// Each node's six displacements are multiplied on their own, so coupling between
				// nodes is not included in f.
				Vector f = mt * disp;

				f = this.Nodes[i].ConvertLocalToGlobal(f);
				result.Add(f, i * 6);


			}
			return result;
		}
	}
}
