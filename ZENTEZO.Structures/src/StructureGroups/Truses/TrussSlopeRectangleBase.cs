/*
 * Keeps three editable values for sloped rectangle trusses, each behind a property whose setter
 * hands the field by ref to SetAndUpdateIfValueChange and rebuilds the truss with
 * CreateAndJoinTruss only when that call returns true. The chord step gives both chords a
 * rectangular section from hside; congruence always holds and both end verticals stay visible.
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
	/// Represents a base class for sloped rectangle truss elements.
	/// </summary>
	public abstract partial class TrussSlopeRectangleBase : Truss
	{
		/// <summary>
		/// Creates a truss slope rectangle base element.
		/// </summary>
		public TrussSlopeRectangleBase() { }


		/// <inheritdoc/>
		public override string TrussType => "Eğimli Dikdörtgen";

		/// <summary>
		/// The defaults 60, 100 and 70 hold until a setter runs; a subclass that writes these
		/// protected fields directly skips the rebuild.
		/// </summary>
		protected float hside = 60;
		protected float hmid = 100;
		protected float h_bottom = 70;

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
		[Description("Kirişin orta yüksekliğini temsil eder (m)")]
		[DisplayName("Orta Yükseklik(Hside)")]
		[UnitType(UnitTypes.Length)]
		public float Hmid
		{
			get { return hmid; }
			set
			{
				if (SetAndUpdateIfValueChange(ref hmid, value))
				{
					CreateAndJoinTruss();
				}
			}
		}

		[Category("01.Structure")]
		[Description("Kirişin alt yüksekliğini temsil eder (m)")]
		[DisplayName("(H_bottom)")]
		[UnitType(UnitTypes.Length)]
		public float H_Bottom
		{
			get { return h_bottom; }
			set
			{
				if (SetAndUpdateIfValueChange(ref h_bottom, value))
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
			// Both chords receive the identical call, so they stay alike: with the defaults it is
			// CreateRectangular(0.3, 60), and changing Hside reshapes both on the next rebuild.
			chord1.CreateRectangular(.3, hside);
			chord2.CreateRectangular(.3, hside);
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
