using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.StructureElements.Frames;
namespace  ZENTEZO.Structures.Connections.BeamColumnMids
{
	/// <summary>
	/// Welded beam-to-column joint: two web plates on the beam, four stiffeners and four
	/// rectangular gussets on the column.
	/// </summary>
	public partial class ConnectionWeldedGusset2:ConnectionBeamToColumnMidBase
	{

		/// <summary>
		/// How far each gusset stands off the beam's web, so changing it moves all four gussets
		/// together.
		/// </summary>
		public float GussetSideOfset { get; set; } = 50;

		public PartGussetRectangle GussetTop { get; set; }
		public PartGussetRectangle GussetTop2 { get; set; }
		public PartGussetRectangle GussetBottom { get; set; }
		public PartGussetRectangle GussetBottom2 { get; set; }

		public PartStiffener StiffnerTopleft { get; set; }
		public PartStiffener StiffnerTopRight { get; set; }
		public PartStiffener StiffnerBottomleft { get; set; }
		public PartStiffener StiffnerBottomRight { get; set; }


		#region Overriding Functions

		/// <summary>
		/// The stiffeners are made on the web plates, so those come first.
		/// </summary>
		public override void SetPartsInner()
		{
			createwebplate();
			
			CreateStiffners();
			
			CreateGussets();


			

		}
		#endregion


		#region User Code

		public WebPlate WebPlateLeft { get; set; }
		public WebPlate WebPlateRight { get; set; }

		/// <summary>
		/// The column and the (first) beam the joint is made between.
		/// </summary>
		private Frame Column => ParentColumn;
		private Frame Beam => ParentBeams[0];

		private void createwebplate ()
		{
			// Both web plates sit where the beam meets the column, on opposite sides of its web.
			WebPlateLeft = new WebPlate (Column, Beam);

			WebPlateRight = new WebPlate (Column, Beam) { IsLeft = false };
		}

		

		/// <summary>
		/// The column's stiffeners in line with the beam's top and bottom flanges, one pair on
		/// each web plate's side of the web.
		/// </summary>
		private void CreateStiffners()
		{
			WebPlateLeft.CreateStiffeners();
			WebPlateRight.CreateStiffeners();
			this.StiffnerTopleft = WebPlateLeft.Stiffeners[0];
			this.StiffnerBottomleft = WebPlateLeft.Stiffeners[1];
			this.StiffnerTopRight = WebPlateRight.Stiffeners[0];
			this.StiffnerBottomRight = WebPlateRight.Stiffeners[1];
		}


		/// <summary>
		/// Four gussets 30 high, half the column's flange wide (along the beam) and 10 thick from
		/// the column's face: a pair on the beam's top flange and a pair under its bottom flange,
		/// each pair mirrored GussetSideOfset either side of the beam's web.
		/// </summary>
		private  void CreateGussets()
		{
			GussetTop = new PartGussetRectangle { H = 30, Thickness = 10 };
			GussetTop2 = new PartGussetRectangle { H = 30, Thickness = 10 };
			GussetBottom = new PartGussetRectangle { H = 30, Thickness = 10 };
			GussetBottom2 = new PartGussetRectangle { H = 30, Thickness = 10 };
			SetGussetPositions();
		}

		private void SetGussetPositions()
		{
			SetGussetPosition(GussetTop, 1, 1);
			SetGussetPosition(GussetTop2, 1, -1);
			SetGussetPosition(GussetBottom, -1, 1);
			SetGussetPosition(GussetBottom2, -1, -1);
		}

		/// <summary>
		/// Stands the gusset on the beam's flange face (up 1 the top one, -1 the bottom one) from
		/// the column's face (half its depth off its axis, where the beam's end is nearer), out
		/// from the flange, on the given side of the web.
		/// </summary>
		private void SetGussetPosition(PartGussetRectangle gusset, int up, int side)
		{
			var atstart = Column.DistanceToAxis(Beam.DrawStart) < Column.DistanceToAxis(Beam.DrawEnd);
			var end = atstart ? Beam.DrawStart : Beam.DrawEnd;
			gusset.B = (float)Column.Width / 2;
			gusset.MainDirection = atstart ? Beam.DirectionX : -Beam.DirectionX;
			var s = (end - Column.DrawStart - Column.DirectionX * (end - Column.DrawStart).Dot(Column.DirectionX)).Dot(gusset.MainDirection);
			end += gusset.MainDirection * System.Math.Max(0, Column.Height / 2 - s);
			gusset.TopDirection = Beam.DirectionZ * up;
			gusset.Normal = gusset.MainDirection.Cross(gusset.TopDirection).Normalize();
			gusset.center = end + gusset.TopDirection * (Beam.Height / 2);
			gusset.SideOfset = side * GussetSideOfset;
		}
		#endregion



		#region Overriding Functions

		/// <summary>
		/// Only the gussets are repositioned here; web plates and stiffeners keep their creation
		/// positions.
		/// </summary>
		protected override void SetConstraint (ConctraintFeedBack feedback)
		{
			SetGussetPositions();
		}
		

		
		
		public override void CreateSampleConnection()
		{
			// Sample joint: the column runs 1000 along X and the beam 4000 along Y, both starting
			// at the origin.
			var steel = new Materials.FrameSteelMaterial("S275");
			ParentColumn = new SteelColumn(new Graphics.Vector3d(0, 0, 0), new Graphics.Vector3d(1000, 0, 0), new FrameSections.SingleSections.WideFlangeSection(400, 15, 22, 250), steel);
			ParentBeams = new Frame[] { new SteelBeam(new Graphics.Vector3d(0, 0, 0), new Graphics.Vector3d(0, 4000, 0), new FrameSections.SingleSections.WideFlangeSection(300, 15, 12, 120), steel) };

			// The column is set first and the beam second.
			SetParts();
		}

		public override string ConnectionType=>"ConnectionWeldedGusset2";
		
		#endregion

		
	}
}
