/*
 * Holds the H value (field h, default 80) of rectangle trusses: changing H rebuilds the truss, the
 * chord step turns the truss curve ends into top-chord directions, and TopChordHeight exposes h to
 * the Truss base.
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
	/// Represents a base class for rectangle truss elements.
	/// </summary>
	public abstract partial class TrussRectangleBase : Truss
	{
		/// <summary>
		/// Creates a truss rectangle base element.
		/// </summary>
		public TrussRectangleBase() { }


		/// <inheritdoc/>
		public override string TrussType => "Dikdörtgen";

		/// <summary>
		/// A subclass that writes this field directly bypasses the H setter and so triggers no
		/// rebuild.
		/// </summary>
		protected float h = 80;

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
			var node1 = TrussCurve.StartPoint;
			var node2 = TrussCurve.EndPoint;

			// Adding h to Z only and normalizing gives a vertical unit vector: node1 (2,5,1) with
			// h 80 gives (0,0,80), then (0,0,1); both ends get the same direction.
			var chord1dir = (new Vector3d(node1.X, node1.Y, node1.Z + h) - node1).Normalize();
			var chord2dir = (new Vector3d(node2.X, node2.Y, node2.Z + h) - node2).Normalize();
			CreateAndUpdateTopChord(chord1dir, chord2dir, 90);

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

		protected override double TopChordHeight => h;
	}
}
