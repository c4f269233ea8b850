/*
 * Builds a column-top joint carrying two trusses side by side. SetPartsInner makes the column's
 * top plate first. Then, for each truss in turn, it makes a bottom plate, a brace plate, an edge
 * plate parented to that bottom plate and a bolt group from it to the top plate. Only once both
 * edge plates exist are they bolted to each other, and the cut and welds follow. AraMesafe, set in
 * SetDefaults, is passed to both bottom-plate layouts, and GetFeBound gathers the finite-element
 * bounds of the truss top and bottom plates.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronPipe = ZENTEZO.Structures.FrameSections.SingleSections.CirclePipeSection;
using Point3d = ZENTEZO.Structures.Connections.PurlinConnections.Point3d;

namespace ZENTEZO.Structures.Connections.Truses
{
	/// <summary>
	/// Truss top joint over two columns. Each truss gets a bottom plate on the column's top plate,
	/// an edge plate and a bolt group through the two plates. The other parts and settings come
	/// from TrussColumnTwoTopConnectionBase.
	/// </summary>
	public partial class TrussColumnTwoTopConnectionPipe2 : TrussColumnTwoTopConnectionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public  TrussColumnTwoTopConnectionPipe2()
		{
            

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TrussColumnTwoTopConnectionPipe2()
		{
			
		}

		public TrussColumnTopBracePlate BracePlate1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public TrussColumnTopBracePlate BracePlate2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
		public PartPlatePlateEdgeRectanglePlate EdgePlate1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
		public PartPlatePlateEdgeRectanglePlate EdgePlate2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
		/// <summary>
		/// Reads true whatever is assigned; the setter keeps nothing.
		/// </summary>
		public bool Columnistart { [MethodImpl(MethodImplOptions.NoInlining)] get=>true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		public PartPlateFrameEndRectangle ColumnTopPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		public BoltPlatePlate TopPlateBolt1{ [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public BoltPlatePlate TopPlateBolt2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public TrussBottomPlate TrussBottomPlate1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public TrussBottomPlate TrussBottomPlate2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public BoltPlatePlate BoltEdgePlateEdgePlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
      
		/// <summary>
		/// BracePlate1 and BracePlate2, which the editor shows, are laid on the chords as its sisters'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetPartsInner()
		{
            
			// As TrussColumnTwoTopConnectionPipe's: the column's top plate of the end plate defaults,
			// each truss's bottom plate on its half of it under its bottom chord, AraMesafe from the
			// other's, its brace plate on the chord tied to it, its edge plate standing over the
			// column's axis, the bottom plates bolted to the top plate, the edge plates to each
			// other, each chord welded to its bottom plate and brace plate.
			ColumnTopPlate = new PartPlateFrameEndRectangle("ColumnTopPlate", Column[0], Utility.ReferanceSide.H2);
			// Gives the new plate its default sizes before the bottom plates are laid on it.
			ColumnTopPlate.SetDefault();

			#region Kıyı Plakaları

			// Each truss's bottom plate must exist before its brace plate, edge plate and bolt
			// group, which all take it.
			TrussBottomPlate1 = LayBottomPlate(ColumnTopPlate, BottomFrame1, AraMesafe);
			BracePlate1 = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame1, SubFrames1, TrussBottomPlate1);
			// The edge plate is parented to the bottom plate before SizeEdgePlate, which is given
			// that same plate and chord.
			EdgePlate1 = new PartPlatePlateEdgeRectanglePlate() { Name = "EdgePlate1", ParentPlate = TrussBottomPlate1 };
			SizeEdgePlate(EdgePlate1, TrussBottomPlate1, BottomFrame1);
			TopPlateBolt1 = new BoltPlatePlate(TrussBottomPlate1, ColumnTopPlate) { Name = "TopPlateBolt1" };

			TrussBottomPlate2 = LayBottomPlate(ColumnTopPlate, BottomFrame2, AraMesafe);
			BracePlate2 = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame2, SubFrames2, TrussBottomPlate2);
			EdgePlate2 = new PartPlatePlateEdgeRectanglePlate() { Name = "EdgePlate2", ParentPlate = TrussBottomPlate2 };
			SizeEdgePlate(EdgePlate2, TrussBottomPlate2, BottomFrame2);
			TopPlateBolt2 = new BoltPlatePlate(TrussBottomPlate2, ColumnTopPlate) { Name = "TopPlateBolt2" };
			// Comes after both trusses' steps, as it needs both edge plates.
			BoltEdgePlateEdgePlate = new BoltPlatePlate(EdgePlate1, EdgePlate2) { Name = "BoltEdgePlateEdgePlate" };
			#endregion

			CreateCut();
			// Welds run last, once every plate they name exists.
			CreateWeld();
		}
		

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CreateSampleConnection()
		{
			SetSampleParameters(40, 30, 30, 30, 40, 400, 20, 500, 20, 10, 150, 50, 40,null);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateWeld()
		{
			// One welder per truss; only the bottom chord is listed, joined to both its bottom
			// plate and its brace plate.
			new ColumnBeam.ConnectionWelder(this).Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame1 }, TrussBottomPlate1, BracePlate1);
			new ColumnBeam.ConnectionWelder(this).Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame2 }, TrussBottomPlate2, BracePlate2);
		}

		/// <summary>
		/// 150 after SetDefaults; the same value goes to both LayBottomPlate calls.
		/// </summary>
		public float AraMesafe { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateCut()
		{
			// The column cut at its top plate's underside, as TrussColumnTwoTopConnectionPipe's.
			Parts.Add(new ConnectionCuts.CutFrameElementPlane(Column[0], ColumnTopPlate, true));
			// Called from inside CreateCut, so the plane cut is already in Parts; this class's
			// override adds nothing to the feedback.
			this.SetConstraint(new ConctraintFeedBack());
		}
        
		public float TwoPlateOfset { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetConstraint(ConctraintFeedBack feedback)
		{
		}
        
		public bool IsVisibleFrontGusset { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }=true;
        
		public bool IsVisibleBackGusset { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }=true;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDefaults()
		{
			base.SetDefaults();
			this.AraMesafe = 150;
			// Both set after base.SetDefaults, so they replace the base's values.
			this.CutWidthRatio = 3;
		}
        
        
		/// <summary>
		/// Builds a triangular gusset and its bottom plate at HaunchColumn1 and Headframe1, sized
		/// from the column top plate's width and placed by dock. Each piece is shifted along its
		/// frame's Y axis by 0.49 of its plate thickness. A dock with Left set takes the Left
		/// branch even when Right is also set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateHaunch(out PartGussetTriangle GussetTriangle, out PartGussetTriangleBottom GussetTriangleBottomPlate, GussetDock dock)
		{


			// Sizes come from the top plate width W: the height is 0.45W; the width is W less two
			// edge thicknesses, falling back to 60 when under 1; the spacing is 0.85W plus the
			// height less 30. With W 300 and edge 20 this gives height 135, width 260 and spacing
			// 360, so the gusset moves 180.
			var Bplakahigh = this.ColumnTopPlate.Width * 0.45;
			var Bplakawidth = this.ColumnTopPlate.Width - 2 * this.EdgeThikness;
			if (Bplakawidth < 1)
				Bplakawidth = 60;
			var plakadistatncy = this.ColumnTopPlate.Width * 0.85+(Bplakahigh-30);
			GussetTriangleBottomPlate = new PartGussetTriangleBottom(this.HaunchColumn1.Position.Clone(), Bplakawidth, Bplakawidth * 0.5, this.HaunchColumn1.Width, this.Background, true);


			GussetTriangle = new PartGussetTriangle(this.Headframe1.Position.Clone(), Bplakawidth, Bplakahigh, this.Headframe1.Width, this.Color)
			{
				UnSymetric = false,
			    GussetSplay = 15
			};
			

			if (dock.HasFlag(GussetDock.Left))
			{
				// Left: moved by plus half the spacing along its frame, then turned with X to -X
				// and Y to -Z.
				GussetTriangle.Frame = GussetTriangle.Frame.Position.Translate(this.Headframe1.Frame.YAxis * this.Headframe1.PlateThikness.Value * 0.49).FrameUzat(plakadistatncy * 0.5).LocalToAbsolute(new Frame(new Point3d(0, 0, 0), new Vector3d(-1, 0, 0), new Vector3d(0, 0, -1)));
				GussetTriangleBottomPlate.Frame = GussetTriangleBottomPlate.Frame.Position.Translate(this.HaunchColumn1.Frame.YAxis * this.HaunchColumn1.PlateThikness.Value * 0.49);
			}
			else if (dock.HasFlag(GussetDock.Right))
			{
				// Right: moved by minus half the spacing, with no turn.
				GussetTriangle.Frame = GussetTriangle.Frame.Position.Translate(this.Headframe1.Frame.YAxis * this.Headframe1.PlateThikness.Value * 0.49).FrameUzat(-plakadistatncy * 0.5);
				GussetTriangleBottomPlate.Frame = GussetTriangleBottomPlate.Frame.Position.Translate(this.HaunchColumn1.Frame.YAxis * this.HaunchColumn1.PlateThikness.Value * 0.49);
			}
			else
			{
				// Neither flag: the Left placement, plus a second frame added at minus half the
				// spacing with vector -Z.
				GussetTriangle.Frame = GussetTriangle.Frame.Position.Translate(this.Headframe1.Frame.YAxis * this.Headframe1.PlateThikness.Value * 0.49).FrameUzat(plakadistatncy * 0.5).LocalToAbsolute(new Frame(new Point3d(0, 0, 0), new Vector3d(-1, 0, 0), new Vector3d(0, 0, -1)));
				GussetTriangle.AddFrame(GussetTriangle.Frame.Position.Translate(this.HaunchColumn1.Frame.YAxis * this.HaunchColumn1.PlateThikness.Value * 0.49).FrameUzat(-plakadistatncy * 0.5), new Vector3d(0, 0, -1));
				GussetTriangleBottomPlate.Frame = GussetTriangleBottomPlate.Frame.Position.Translate(this.HaunchColumn1.Frame.YAxis * this.HaunchColumn1.PlateThikness.Value * 0.49);
			}
			// Thickness and colour are set after placement and do not follow the sizes above.
			GussetTriangle.Thickness = 20;
			GussetTriangle.Color = System.Drawing.Color.Wheat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override DetailFeBound[] GetFeBound()
		{
			
			// Concatenates in this order: top plate 1, top plate 2, bottom plate 1, bottom plate
			// 2, each read through ISpringSolutionSupport.
			return ((ISpringSolutionSupport)this.TrussTopPlate1).GetFeBounds().Concat(((ISpringSolutionSupport)this.TrussTopPlate2).GetFeBounds()).Concat(((ISpringSolutionSupport)this.TrussBottomPlate1).GetFeBounds()).Concat(((ISpringSolutionSupport)this.TrussBottomPlate2).GetFeBounds()).ToArray();
        }
	}
}
