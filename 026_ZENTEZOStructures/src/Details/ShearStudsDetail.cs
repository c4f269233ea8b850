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
	/// Places shear studs along one frame member. The offsets, spacing and stud sizes are kept by
	/// the detail and start at zero.
	/// </summary>
	public class ShearStudsDetail : Detail
	{
		#region --Properties
		/// <summary>
		/// The frame the detail stands on, null before the detail is made.
		/// </summary>
		public Frame ParentFrame
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.DetailConnection?.ParentElement as Frame;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.DetailConnection.ParentElement = value;
			}
		}
		public float StartOfset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPropertyValue(nameof(StartOfset), 0f);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPropertyValue(nameof(StartOfset), value);
			}
		}
		public float EndOfset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPropertyValue(nameof(EndOfset), 0f);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPropertyValue(nameof(EndOfset), value);
			}
		}
		public float Distance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPropertyValue(nameof(Distance), 0f);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPropertyValue(nameof(Distance), value);
			}
		}
		public float StartOfsetSide
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPropertyValue(nameof(StartOfsetSide), 0f);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPropertyValue(nameof(StartOfsetSide), value);
			}
		}
		public float EndOfsetSide
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPropertyValue(nameof(EndOfsetSide), 0f);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPropertyValue(nameof(EndOfsetSide), value);
			}
		}
		/// <summary>
		/// Starts at 0, so guard any division by this count.
		/// </summary>
		public int SplitCountSide
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPropertyValue(nameof(SplitCountSide), 0);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPropertyValue(nameof(SplitCountSide), value);
			}
		}
		public float Studh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPropertyValue(nameof(Studh), 0f);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPropertyValue(nameof(Studh), value);
			}
		}
		public float Studtvida
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPropertyValue(nameof(Studtvida), 0f);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPropertyValue(nameof(Studtvida), value);
			}
		}
		public float StudD
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPropertyValue(nameof(StudD), 0f);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPropertyValue(nameof(StudD), value);
			}
		}
		public float StudDvida
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPropertyValue(nameof(StudDvida), 0f);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPropertyValue(nameof(StudDvida), value);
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
