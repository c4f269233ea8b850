using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using Matrix4x4 = System.Numerics.Matrix4x4;
using Vector3 = System.Numerics.Vector3;
namespace  ZENTEZO.Structures.Connections.BeamColumnMids
{
	/// <summary>
	/// Welded beam-to-column joint: two web plates on the beam, four stiffeners and four
	/// rectangular gussets on the column.
	/// </summary>
	public partial class ConnectionWeldedGusset2:ConnectionBeamToColumnMidBase
	{

		/// <summary>
		/// Subtracted along the column Y direction in every gusset location, so changing it moves
		/// all four gussets together.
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
		/// The order matters. CreateGussets reads GussetTop.Thickness and GussetBottom.Height when
		/// it places the bottom gussets, so those parts must exist before that code runs.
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


		private void createwebplate ()
		{
			// Both web plates sit at BeamEndLocation on opposite column flange sides and face
			// opposite beam Y directions.
			WebPlateLeft = new WebPlate (ColumnFlangeSide("left"), Beam.Geometry.YAxis, BeamEndLocation, _Frame: Beam, _Parammeter: 45);

			WebPlateRight = new WebPlate (ColumnFlangeSide("right"), -Beam.Geometry.YAxis, BeamEndLocation, _Frame: Beam, _Parammeter: 45);
		}

		

		private void CreateStiffners()
		{
			// Top stiffeners are placed at the column start: half the flange width along column X,
			// then half the web height plus 10 along the flange thickness direction. A web height
			// of 300 gives an offset of 160.
			this.StiffnerTopleft = new PartStiffener(ColumnFlangeSide("left") + Column.Geometry.GetCoordinateSystemAt(0) + Column.Geometry.XAxis * Column.Section.FlangeWidth / 2 + Column.Section.FlangeThickness.VDirection() * (Column.Section.WebHeight / 2+10), Beam.Geometry.XAxis, Column.Geometry.XAxis, 15, 5);
			// This mirrors the left stiffener. The offset sign and the facing axis are both
			// reversed.
			this.StiffnerTopRight = new PartStiffener(ColumnFlangeSide("left") + Column.Geometry.GetCoordinateSystemAt(0) + Column.Geometry.XAxis * Column.Section.FlangeWidth / 2 - Column.Section.FlangeThickness.VDirection() * (Column.Section.WebHeight / 2+10), Beam.Geometry.XAxis, -Column.Geometry.XAxis, 15, 5);


			// Bottom stiffeners use the frame at the far end of the column, where the local box Y
			// dimension gives the spine length. They are corrected by the profile curve offset
			// minus the section offset.
			this.StiffnerBottomleft = new PartStiffener (ColumnFlangeSide("right") - Column.Geometry.GetCoordinateSystemAt (Column.Geometry.GetLocalBox ().Dimensions.Y).XAxis * Column.Section.FlangeWidth / 2
				                                 + Column.Section.Profile.Curve.Offset - Column.Section.Offset + Column.Section.FlangeThickness.VDirection() * (Column.Section.WebHeight / 2+10)
				, Beam.Geometry.XAxis, Column.Geometry.XAxis, 15, 5);
			
			this.StiffnerBottomRight = new PartStiffener (ColumnFlangeSide("right") - Column.Geometry.GetCoordinateSystemAt (Column.Geometry.GetLocalBox ().Dimensions.Y).XAxis * Column.Section.FlangeWidth / 2
				                                  + Column.Section.Profile.Curve.Offset - Column.Section.Offset - Column.Section.FlangeThickness.VDirection() * (Column.Section.WebHeight / 2+10)
				, Beam.Geometry.XAxis, -Column.Geometry.XAxis, 15, 5);

			
		}


		private  void CreateGussets()
		{
			// The part is built at the origin and positioned only through Location.
			// System.Numerics matrices compose left to right, so the translation is applied first
			// and then carried by the ColumnFlangeSide frame.
			GussetTop = new PartGussetRectangle(30, Column.Section.FlangeWidth / 2, 10,
				new Vector3(), Column.Geometry.XAxis.VDirection(), Column.Geometry.YAxis.VDirection(),_Frame: Beam, _Parammeter: 12);
			// Offsets: a quarter of the flange width along column X, plus the section Y offset and
			// half the flange thickness along column Y, minus GussetSideOfset.
			GussetTop.Location = Matrix4x4.CreateTranslation(Column.Geometry.XAxis * Column.Section.FlangeWidth/4
			                                                 + Column.Geometry.YAxis * Column.Section.Offset.Y
			                                                 + Column.Geometry.YAxis * Column.Section.FlangeThickness/2
			                                                 -GussetSideOfset * Column.Geometry.YAxis.VDirection() )* ColumnFlangeSide("left") ;

			// Same location as GussetTop with the X direction reversed, so the pair mirror about
			// the same point.
			GussetTop2 = new PartGussetRectangle(30, Column.Section.FlangeWidth / 2, 10,
				new Vector3(), -Column.Geometry.XAxis.VDirection(), Column.Geometry.YAxis.VDirection(),_Frame: Beam, _Parammeter: 12);
			GussetTop2.Location = Matrix4x4.CreateTranslation(Column.Geometry.XAxis * Column.Section.FlangeWidth/4
			                                                 + Column.Geometry.YAxis * Column.Section.Offset.Y
			                                                 + Column.Geometry.YAxis * Column.Section.FlangeThickness/2
			                                                 -GussetSideOfset * Column.Geometry.YAxis.VDirection() )* ColumnFlangeSide("left") ;


			
			GussetBottom = new PartGussetRectangle(30, Column.Section.FlangeWidth / 2, 10,
				new Vector3(),  Column.Geometry.XAxis.VDirection(), Column.Geometry.YAxis.VDirection(), _Frame: Beam, _Parammeter: 13);
			// This uses the right flange side and a negative quarter width. It drops by half of
			// flange plus gusset thickness and rises by gusset height: a 15 flange, 10 gusset and
			// 30 height give -12.5 + 30 = 17.5 along Y.
			GussetBottom.Location = Matrix4x4.CreateTranslation(-Column.Geometry.XAxis * Column.Section.FlangeWidth/4
			                                                    + Column.Geometry.YAxis * Column.Section.Offset.Y
			                                                    - Column.Geometry.YAxis * (Column.Section.FlangeThickness+GussetTop.Thickness)/2
			                                                    + Column.Geometry.YAxis * GussetBottom.Height - GussetSideOfset * Column.Geometry.YAxis.VDirection())* ColumnFlangeSide("right");

			GussetBottom2 = new PartGussetRectangle(30, Column.Section.FlangeWidth / 2, 10,
				new Vector3(), - Column.Geometry.XAxis.VDirection(), Column.Geometry.YAxis.VDirection(),_Frame: Beam, _Parammeter: 12);
			GussetBottom2.Location = Matrix4x4.CreateTranslation(-Column.Geometry.XAxis * Column.Section.FlangeWidth/4
			                                                    + Column.Geometry.YAxis * Column.Section.Offset.Y
			                                                    - Column.Geometry.YAxis * (Column.Section.FlangeThickness+GussetTop.Thickness)/2
			                                                    + Column.Geometry.YAxis * GussetBottom.Height - GussetSideOfset * Column.Geometry.YAxis.VDirection())* ColumnFlangeSide("right");

		}
		#endregion



		#region Overriding Functions

		/// <summary>
		/// Only the gussets are repositioned here, using the same expressions as CreateGussets.
		/// Keep the two in step. Web plates and stiffeners keep their creation positions.
		/// </summary>
		protected override void SetConstraint (ConctraintFeedBack feedback)
		{
			GussetTop.Location = Matrix4x4.CreateTranslation(Column.Geometry.XAxis * Column.Section.FlangeWidth/4
			                                                 + Column.Geometry.YAxis * Column.Section.Offset.Y
			                                                 + Column.Geometry.YAxis * Column.Section.FlangeThickness/2
			                                                 - GussetSideOfset * Column.Geometry.YAxis.VDirection())* ColumnFlangeSide("left");;
			
			GussetTop2.Location = Matrix4x4.CreateTranslation(Column.Geometry.XAxis * Column.Section.FlangeWidth/4
			                                                 + Column.Geometry.YAxis * Column.Section.Offset.Y
			                                                 + Column.Geometry.YAxis * Column.Section.FlangeThickness/2
			                                                 -  GussetSideOfset * Column.Geometry.YAxis.VDirection())* ColumnFlangeSide("left");;


			GussetBottom.Location = Matrix4x4.CreateTranslation(-Column.Geometry.XAxis * Column.Section.FlangeWidth/4
			                                                    + Column.Geometry.YAxis * Column.Section.Offset.Y
			                                                    - Column.Geometry.YAxis * (Column.Section.FlangeThickness+GussetTop.Thickness)/2
			                                                    + Column.Geometry.YAxis * GussetBottom.Height- GussetSideOfset * Column.Geometry.YAxis.VDirection())* ColumnFlangeSide("right");;
			
			
			GussetBottom2.Location = Matrix4x4.CreateTranslation(-Column.Geometry.XAxis * Column.Section.FlangeWidth/4
			                                                    + Column.Geometry.YAxis * Column.Section.Offset.Y
			                                                    - Column.Geometry.YAxis * (Column.Section.FlangeThickness+GussetTop.Thickness)/2
			                                                    + Column.Geometry.YAxis * GussetBottom.Height- GussetSideOfset * Column.Geometry.YAxis.VDirection())* ColumnFlangeSide("right");
			
			ConnectionGeometryChanged();
		}
		

		
		
		public override string ConnectionType=>"ConnectionWeldedGusset2";
		
		#endregion

		
	}
}
