/*
 * Holds two editable values for half triangle trusses, hside and h, each behind a property that
 * passes the field by ref to SetAndUpdateIfValueChange and calls CreateAndJoinTruss only when that
 * returns true. The chord step sizes both chords from h; congruence always holds and both end
 * verticals stay visible.
 */
using UnitConversionLib;
using ZENTEZO.Graphics;
using System.Windows;
using ZENTEZO.FiniteElements;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
	/// <summary>
	/// Represents a base class for half triangle truss elements.
	/// </summary>
	public abstract partial class TrussTriangleHalfBase : Truss
	{
		/// <summary>
		/// Creates a truss triangle half base element.
		/// </summary>
		public TrussTriangleHalfBase() { }


		/// <inheritdoc/>
		public override string TrussType => "Yarım Üçgen";

		/// <summary>
		/// The defaults 60 and 90 apply until a setter runs; a subclass that writes these protected
		/// fields directly skips the rebuild.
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
			// Both chords get the same call, with the defaults CreateRectangular(0.3, 90), so
			// changing H reshapes both alike on the next rebuild.
			chord1.CreateRectangular(.3, h);
			chord2.CreateRectangular(.3, h);
		}

		/// <inheritdoc/>
		public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
		{
			return true;
		}

		protected override void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
		{
			firsttvisible = true;
			lastvisible = true;
		}
	}
}
