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
using System.Linq;
using Vector2 = ZENTEZO.Graphics.Vector2d;
using Vector3 = ZENTEZO.Graphics.Vector3d;


namespace ZENTEZO.Structures.Details
{
	/// <summary>
	/// Places shear studs along one frame member. The offsets, spacing and stud sizes are kept by
	/// the detail. The offsets start at 0, from the member's ends, one a row in the flange's
	/// middle; as a 0 would lay no stud (or a single one), the stud starts as the stud ShearStud
	/// draws, 20 across under a 29 x 5 head, 100 long, 200 apart (in mm, in the model's unit).
	/// </summary>
	public class ShearStudsDetail : Detail
	{
		#region --Properties
		/// <summary>
		/// Model units in a millimetre (by the frame's structure's LengthScale, mm when it has none).
		/// </summary>
		float mm => (float)(0.001 / (ParentFrame?.Structure?.LengthScale ?? 0.001));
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
				return GetPropertyValue(nameof(Distance), 200 * mm);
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
				return GetPropertyValue(nameof(Studh), 100 * mm);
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
				return GetPropertyValue(nameof(Studtvida), 5 * mm);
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
				return GetPropertyValue(nameof(StudD), 20 * mm);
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
				return GetPropertyValue(nameof(StudDvida), 29 * mm);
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
		/// <summary>
		/// Lays the studs on the frame's top flange and registers the detail on the frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateDetail( Frame frame)
		{
			if (frame == null)
			{
				this.WriteErrorLine("Parent frame not found");
				return;
			}
			using (var tran = ITransaction.Begin("Create shear studs"))
			{
				ParentFrame = frame;
				this.CalculationExecute(true);
				this.Execute();
				this.SetPartsInner();
				this.CreateChanges();
				this.ParentFrame.ConnectionElements.Add(this.DetailConnection);
				this.IConnectionUpdate();
				tran.Commit();
			}
		}

		/// <summary>
		/// One stud at each point of the layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetPartsInner()
		{
			var points = ParentFrame == null ? null : GetPoints();
			if (points == null)
				return;
			foreach (var point in points)
			{
				var stud = new ShearStud(ParentFrame, point) { MainFrame = ParentFrame };
				setstud(stud);
				AddConnectionElements(stud);
			}
		}

		/// <summary>
		/// The studs' points on the frame's top face: along the frame from StartOfset to EndOfset
		/// before its end, every Distance, and across the flange from StartOfsetSide to
		/// EndOfsetSide before its other edge, in SplitCountSide spaces (one stud in the middle
		/// when the count is 0). A curved frame puts them on its arc.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vector3[] GetPoints()
		{
			return ParentFrame.ArcRadius > 0 && ParentFrame.ArcDir != ZENTEZO.FiniteElements.Groups.ArcDirection.No ? GetPointsarc() : GetPointslinear();
		}

		/// <summary>
		/// The points of a straight frame lifted by the rise of its arc: the arc of ArcRadius
		/// through both ends, bent up (vertical) or sideways (horizontal).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vector3[] GetPointsarc()
		{
			var frame = ParentFrame;
			double r = frame.ArcRadius, half = frame.Length / 2;
			if (r < half)
				return GetPointslinear();
			var bend = frame.ArcDir == ZENTEZO.FiniteElements.Groups.ArcDirection.Vertical ? frame.DirectionZ : frame.DirectionY;
			return GetPointslinear().Select(p =>
			{
				double x = (p - frame.DrawStart).Dot(frame.DirectionX) - half;
				return p + bend * (System.Math.Sqrt(r * r - x * x) - System.Math.Sqrt(r * r - half * half));
			}).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vector3[] GetPointslinear()
		{
			var frame = ParentFrame;
			double span = frame.Length - StartOfset - EndOfset;
			if (span < 0)
				return new Vector3[0];
			int rows = Distance > 0 ? (int)System.Math.Floor(span / Distance + 1e-6) + 1 : 1;
			float width = findsidewidth();
			var sides = SplitCountSide > 0
				? Enumerable.Range(0, SplitCountSide + 1).Select(i => -frame.Width / 2 + StartOfsetSide + i * width / SplitCountSide).ToArray()
				: new[] { -frame.Width / 2 + StartOfsetSide + width / 2 };
			var top = frame.DrawStart + frame.DirectionZ * (frame.Height / 2);
			return Enumerable.Range(0, rows).SelectMany(i => sides.Select(y => top + frame.DirectionX * (StartOfset + i * Distance) + frame.DirectionY * y)).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setstud(ShearStud stud)
		{
			stud.h = Studh;
			stud.tvida = Studtvida;
			stud.d = StudD;
			stud.dvida = StudDvida;
		}

		/// <summary>
		/// The width across the flange the studs stand in: the frame's width less both side
		/// offsets.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float findsidewidth()
		{
			return (float)(ParentFrame.Width - StartOfsetSide - EndOfsetSide);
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
