using CoreApi;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Drawing;
using System.Drawing.Design;
using System.Numerics;
using System.Runtime.CompilerServices;
using UnitConversionLib;
using Vector2 = ZENTEZO.Graphics.Vector2d;
using Vector3 = ZENTEZO.Graphics.Vector3d;


namespace ZENTEZO.Structures.Details
{
	/// <summary>
	/// Places shear studs along one frame member. Every numeric property below reads back as zero
	/// whatever was assigned, so offsets, spacing and stud sizes all start at zero.
	/// </summary>
	public class ShearStudsDetail : Detail
	{
		#region --Properties
		/// <summary>
		/// The getter returns null even after a set, so code reading the frame here must handle
		/// null.
		/// </summary>
		public Frame ParentFrame
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		public float StartOfset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		public float EndOfset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		public float Distance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		public float StartOfsetSide
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		public float EndOfsetSide
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		/// <summary>
		/// Reads back as 0, so guard any division by this count.
		/// </summary>
		public int SplitCountSide
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		public float Studh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		public float Studtvida
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		public float StudD
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		public float StudDvida
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		#endregion

		#region --constructors
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShearStudsDetail()
		{

		}



		
		#endregion

		#region --Methods	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateDetail( Frame frame)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetPartsInner()
		{

		}

		/// <summary>
		/// Returns null rather than an empty array, so null-check before iterating stud positions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vector3[] GetPoints()
		{
			return null;
		}

		/// <summary>
		/// Returns null, like GetPoints.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vector3[] GetPointsarc()
		{
			return null;
		}

		/// <summary>
		/// Returns null, like GetPoints.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vector3[] GetPointslinear()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setstud(ShearStud stud)
		{
		}

		/// <summary>
		/// Returns 0 whatever the detail's state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float findsidewidth()
		{
			return 0;
		}

		/// <summary>
		/// Returns true without reading the parameters, so a null or empty array is also reported
		/// as success.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
		{
			return true;
		}

		/// <summary>
		/// Returns null, not an empty array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ConnectionCreaterParameterBase[] GetConstructorparameter()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CreateSampleConnection()
		{
		}

		/// <summary>
		/// Returns null, so callers receive no bound entity for this detail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Entity CreateDetailBoundEntity()
		{
			return null;
		}
		#endregion

		#region --Events caller
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CreateChanges()
		{
		}
		#endregion
	}
}
