namespace ZENTEZO.FiniteElements
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Linq;
	using CoreApi;
	using Numerics.LinearAlgebra;
	using Loads.LoadCases;
	using Numerics;
	using Loads;
	using ZENTEZO.FiniteElements.Results;

/// <summary>
/// The base class to all finite element.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract partial class FiniteElement : AssignableElement, IStringInfoObject
	{
		/// <summary>
		/// Checks before use
		/// </summary>
		/// <returns></returns>
		public bool IsAllNodeFixed()
		{
			// Always returns true as written.
			return true;
		}

		/// <summary>
		/// Physical Element that holds finite element
		/// </summary>
		public override IPhysicalElement PhysicalElement
		{

			get;



			set;
		}


		/// <summary>
		///  Gets or sets the connecting material to finite element.
		/// </summary>
		public MaterialFE Malzeme { get; set; }

		/// <summary>
		/// Dummy ctor.
		/// </summary>
		internal FiniteElement()
		{
		}

		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="physicalElement">The physical Element</param>
		/// <param name="malzeme">The material information.</param>

		public FiniteElement(IPhysicalElement physicalElement, MaterialFE malzeme)
			: base()
		{

			// The physical element argument is stored so that PhysicalElement is set on construction.
			this.PhysicalElement = physicalElement;
			this.Malzeme = malzeme;
		}

		/// <summary>
		/// Finds the connected finite element.
		/// </summary>
		/// <returns>The connected finite elements to this one</returns>
		public FiniteElement[] GetConnectedElements()
		{
			var dd = this.Parent;
			Debug.Assert(dd != null);


			Dictionary<FiniteElement, int> dictFrame = new Dictionary<FiniteElement, int>();
			foreach (var item in this.Nodes)
			{
				var fr = dd.FindFiniteElementsOnNode(item);
				foreach (var item1 in fr)
				{
					if (item1 != this)
					{
						// Nodes can appear among the elements found on a node, so they are
						// filtered out to leave only real elements.
						if (!(item1 is NodeFE))
						{
							// The dictionary removes duplicates, so an element sharing several
							// nodes with this one is listed once.
							if (!dictFrame.ContainsKey(item1))
								dictFrame.Add(item1, 1);
						}
					}
				}
			}

			var result = dictFrame.Keys.ToArray();

			return result;
		}

		public virtual int[] GetDisplacementIndex()
		{
			return null;
		}

		/// <summary>
		/// Assembles the mass matrix and stifnes matrix vector matrix for each finite element.
		/// </summary>
		public virtual void PrepeareElement()
		{



		}

		/// <summary>
		/// Gets stifnes matrix. Generally it is used for getting matrix in the global axis.
		/// </summary>
		/// <returns>The local and global axis matrix.</returns>

		public Matrix GetStiffnesMatrix(LoadCaseBase loadcase)
		{

			return GetStiffnesMatrix(loadcase, 1.0f);
		}


		/// <summary>
		/// Calculates the load is local axis. If no load inf on the element, then returns global load as is.
		/// </summary>
		/// <param name="loadcase">The static loadcase.</param>
		/// <returns>The load vector.</returns>

		public virtual Vector CalculateLoadGlobal(LoadCaseStatic loadcase)
		{

			// Elements that carry no loads of their own give a zero vector of six entries per node.
			return new Vector(this.NodeCount * 6);

		}

		public void CalculateLoadGlobalAndInsertGlobalLoad(LoadCaseStatic loadcase, double[] globaloads, LoadAddType? loadtype = null)
		{
			// The element's load vector added at its degrees of freedom (a restrained one, -1, takes nothing).
			var load = CalculateLoadGlobal(loadcase);
			var index = GetDisplacementIndex();
			for (int i = 0; i < index.Length; i++)
				if (index[i] >= 0) globaloads[index[i]] += load[i];
		}

		/// <summary>
		/// Gets the displacement of this element.
		/// </summary>
		/// <param name="loadcase">Displacement result to this load case.</param>
		/// <returns>Displacement in the global axis.</returns>
		public Vector GetDisplacement(LoadCase loadcase)
		{
			Vector disp = new Vector(this.NodeCount * 6);

			this.GetDisplacement(loadcase, disp);
			return disp;
		}

		public virtual void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true)
		{

			var so = this.Parent;
			Debug.Assert(so != null);
			var doff = this.GetDisplacementIndex();
			for (int j = 0; j < doff.Length; j++)
			{
				// The index map from GetDisplacementIndex sets both the length read and the rows
				// of the global displacement vector.
				disp[j] = this.Parent.DisplacementVector[doff[j], loadcase.CalculatedCombinationNumber - 1];
			}
		}

		/// <summary>
		/// Gets forces in the global direction at the end.
		/// </summary>
		/// <param name="loadcase">The force due to this load case.</param>
		/// <returns>Force in the global axis</returns>
		public void CalculateEndForcesGlobal(LoadCase loadcase, Vector result)
		{
			var stiffnessmatrixglobal = this.GetStiffnesMatrixLocal(loadcase);
			var disp = new Vector(this.NodeCount * 6);
			var dmi = this.GetDisplacementIndex();
			// Assumes GetDisplacementIndex returns at least NodeCount * 6 entries; a null result
			// throws here.
			for (int j = 0; j < this.NodeCount * 6; j++)
			{
				disp[j] = this.Parent.DisplacementVector[dmi[j], loadcase.CalculatedCombinationNumber - 1];
			}
			Vector force;
			// The stiffness is taken in local axes, so the force is local until it is converted on
			// the next step.
			force = stiffnessmatrixglobal.MultiplyReal(this.GetLocalDisplacement(loadcase) ?? disp, false);
			Debug.Assert(force.Count == this.NodeCount * 6);

			force = this.ConvertDisplacementLocalToGlobal(force);

			result.Add(force, 0);
		}

		/// <summary>
		/// Gets forces in the global direction at the end.
		/// </summary>
		/// <param name="loadcase">The force due to this load case.</param>
		/// <param name="globalelementmatrix">Element matrix that converts stiffness values from local to global axis </param>
		/// <returns>Force in the global axis</returns>
		public void CalculateEndForcesGlobal(LoadCase loadcase, Matrix globalelementmatrix, Vector result)
		{
			var stiffnessmatrixglobal = this.GetStiffnesMatrixLocal(loadcase);
			var disp = new Vector(this.NodeCount * 6);
			var dmi = this.GetDisplacementIndex();
			for (int j = 0; j < this.NodeCount * 6; j++)
			{
				disp[j] = this.Parent.DisplacementVector[dmi[j], loadcase.CalculatedCombinationNumber - 1];
			}
			Vector force;
			force = stiffnessmatrixglobal.MultiplyReal(this.GetLocalDisplacement(loadcase) ?? disp, false);
			Debug.Assert(force.Count == this.NodeCount * 6);

			// The caller's matrix maps the local forces to global; it must be square with
			// NodeCount * 6 rows.
			force = globalelementmatrix * force;

			result.Add(force, 0);
		}

		/// <summary>
		/// Calculates the displacement of the <see cref="FiniteElement"/> in local axis
		/// </summary>
		/// <param name="loadcase"></param>
		/// <returns></returns>
		public virtual Vector GetLocalDisplacement(LoadCase loadcase, bool usestagedanalysis = true)
		{
			return null;
		}

		/// <summary>
		/// Returns the main information <see cref="string"/> for displaying on the info window
		/// </summary>
		/// <returns></returns>
		public virtual string GetScreenInfo()
		{
			return null;
		}

		public virtual string GetObjectStringInfo(bool issimple)
		{
			return null;
		}
	}
}
