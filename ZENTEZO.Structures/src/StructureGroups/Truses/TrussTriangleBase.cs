using UnitConversionLib;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;
using System.Windows;
using ZENTEZO.FiniteElements;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
	/// <summary>
	/// Represents a base class for triangle truss elements.
	/// </summary>
	public abstract partial class TrussTriangleBase : Truss
	{
		/// <summary>
		/// Creates a truss triangle base element.
		/// </summary>
		public TrussTriangleBase() { }


		/// <inheritdoc/>
		public override string TrussType => "Üçgen";

		/// <summary>
		/// Defaults are 60 for the side height and 90 for H. Each setter rebuilds the truss on
		/// change.
		/// </summary>
		protected float hside = 60;
		protected float h = 90;

		[Category("01.Structure")]
		[Description("Kirişin yan yüksekliğini temsil eder (m)")]
		[DisplayName("Yan Yükseklik(Hside)")]
		[UnitType(UnitTypes.Length)]
		public float Hside
		{
			get { return hside; }
			set
			{
				// The rebuild runs only when SetAndUpdateIfValueChange reports a change. H follows
				// the same rule.
				if (SetAndUpdateIfValueChange(ref hside, value))
				{
					CreateAndJoinTruss();
				}
			}
		}

		[Category("01.Structure")]
		[Description("Kirişin yüksekliğini temsil eder (m)")]
		[DisplayName("Yükseklik(H)")]
		[UnitType(UnitTypes.Length)]
		public float H
		{
			get { return h; }
			set
			{
				if (SetAndUpdateIfValueChange(ref h, value))
				{
					CreateAndJoinTruss();
				}
			}
		}

		/// <inheritdoc/>
		protected override void SetSlope(double slopeangle)
		{

		}

		protected override void CreteAndUpdateChord()
		{
			// The bottom chord lies on the truss axis; the top chord rises from its ends to H over
			// its middle (straight up along Z, as the rectangle family lays its height).
			var axis = TrussCurve;
			SetChord(Chord.CreateTriangleChord(axis.StartPoint, axis.EndPoint, h, TrussUpDirection(axis.StartPoint, axis.EndPoint)), Chord.CreateDuzChord(axis.StartPoint, axis.EndPoint));
			CreateTrussPart();
		}

		/// <inheritdoc/>
		public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
		{
			// Any element is treated as congruent, whatever the mode.
			return true;
		}

		protected override void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
		{
			// Both end verticals are always reported as shown.
			firsttvisible = true;
			lastvisible = true;
		}
	}
}
