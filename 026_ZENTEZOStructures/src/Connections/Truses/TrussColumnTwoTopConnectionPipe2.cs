using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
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
	/// Truss top joint over two columns. Each pipe member (Headframe1, Headframe2) gets an edge
	/// plate, a bolt group on its brace plate and a bottom plate. The other parts and settings come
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
		/// The getter always returns true and the setter discards the value.
		/// </summary>
		public bool Columnistart { [MethodImpl(MethodImplOptions.NoInlining)] get=>true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		public PartPlateFrameEndRectangle ColumnTopPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		
		public BoltPlatePlate TopPlateBolt1{ [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public BoltPlatePlate TopPlateBolt2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public TrussBottomPlate TrussBottomPlate1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public TrussBottomPlate TrussBottomPlate2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
      
		/// <summary>
		/// BracePlate1 and BracePlate2 are made first unless given, because their GussetAngle
		/// and the plates themselves are read below. Headframe2.Section must be an IronPipe, or the
		/// cast throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetPartsInner()
		{
            
			BracePlate1 = BracePlate1 ?? new TrussColumnTopBracePlate();
			BracePlate2 = BracePlate2 ?? new TrussColumnTopBracePlate();
			// Shifts the head frame along the member's Y axis by half the plate tolerance, then
			// calls FrameUzat with the negated max edge distance. A tolerance of 2 gives a 1 unit
			// shift.
			var frame1 = this.Headframe1.Position.Translate(((Frame)this.Headframe1.Tag).YAxis * ((Frame)this.Headframe1.Tag).PlateTolerans.Value * 0.5).FrameUzat(-this.Headframe1.PlateMaxEdgeDistance.Value, false);

			var frame2 = this.Headframe2.Position.Translate(((Frame)this.Headframe2.Tag).YAxis * ((Frame)this.Headframe2.Tag).PlateTolerans.Value * 0.5).FrameUzat(-this.Headframe2.PlateMaxEdgeDistance.Value, false);

            var renk = this.Color;

			// Edge plate 1 sits one plate thickness along +Y from frame1. Edge plate 2 below uses
			// -Y, so the two plates face opposite ways.
			var openingPlate = frame1.Position.Translate(((Frame)this.Headframe1.Tag).YAxis * this.Headframe1.PlateThikness.Value).FrameUzat(this.Headframe1.PlateLength.Value, false);

			EdgePlate1 = new PartPlatePlateEdgeRectanglePlate(openingPlate, this.Headframe1.PlateWidthInPlateLength,this.Headframe1.PlateEdgeThikness.Value, renk, false, false);
			
			// This pipe's diameter sets the cut frames of both bottom plates, not just side 2.
			var ironPipe = (IronPipe)this.Headframe2.Section;

			var openingPlate2 = frame2.Position.Translate(-((Frame)this.Headframe2.Tag).YAxis * this.Headframe2.PlateThikness.Value).FrameUzat(this.Headframe2.PlateLength.Value, false);
			

			EdgePlate2 = new PartPlatePlateEdgeRectanglePlate(openingPlate2, this.Headframe2.PlateWidthInPlateLength, this.Headframe2.PlateEdgeThikness.Value,  renk, false, false);

			
			#region Kıyı Plakaları

			// The 4000 passed to FrameUzat is fixed and does not depend on the section.
			var bottomframe1 =Headframe1.Position.FrameUzat(4000) ;
			// Math.Cos reads GussetAngle in radians. For example, π/3 gives 0.5, which the bolt
			// group receives as -0.5.
			var aralık1 = Math.Cos(this.BracePlate1.GussetAngle);
			TopPlateBolt1 = new BoltPlatePlate(BracePlate1, -aralık1,0.5,10,false);
			TrussBottomPlate1 =new  TrussBottomPlate(bottomframe1,this.BottomPlateWidth.Value,this.BottomPlateThk.Value, this.Color,false,BracePlate1);
			// Direction, then length offset, then cut frame. Side 2 below repeats the same order.
			TrussBottomPlate1.AckPlatedirectionMax();
			TrussBottomPlate1.SetPlateLengthofset(this.BottomPlateLength.Value,false);
			// The cut frame runs from the head position to a point one pipe diameter along Y. A
			// 114.3 diameter puts the second frame 114.3 away.
			TrussBottomPlate1.SetBeforCutframe(Headframe1.Position,Headframe1.Position.Translate(Headframe1.Position.YAxis*ironPipe.Diameter));
            
			var bottomframe2 = Headframe2.Position.FrameUzat(4000);
			var aralık2 = Math.Cos(this.BracePlate2.GussetAngle);
			TopPlateBolt2 = new BoltPlatePlate(BracePlate2, -aralık2, 0.5, 10,false);
			TrussBottomPlate2 = new TrussBottomPlate(bottomframe2, this.BottomPlateWidth.Value, this.BottomPlateThk.Value, this.Color, false,BracePlate2);
			TrussBottomPlate2.AckPlatedirectionMax();
			TrussBottomPlate2.SetPlateLengthofset(this.BottomPlateLength.Value, false);
			TrussBottomPlate2.SetBeforCutframe(Headframe2.Position, Headframe2.Position.Translate(Headframe2.Position.YAxis * ironPipe.Diameter));
			#endregion

			// Runs only after every part exists. CreateCut passes a new ConctraintFeedBack to
			// SetConstraint.
			CreateCut();
		}
		

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CreateSampleConnection()
		{
			SetSampleParameters(40, 30, 30, 30, 40, 400, 20, 500, 20, 10, 150, 50, 40,null);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateWeld()
		{
		}

		public float AraMesafe { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CreateCut()
		{
			this.SetConstraint(new ConctraintFeedBack());
		}
        
		public float TwoPlateOfset { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetConstraint(ConctraintFeedBack feedback)
		{
		}
        
		/// <summary>
		/// Defaults to true, as does the back gusset below.
		/// </summary>
		public bool IsVisibleFrontGusset { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }=true;
        
		public bool IsVisibleBackGusset { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }=true;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetDefaults()
		{
			// Base defaults come first so the values below override them.
			base.SetDefaults();
			this.AraMesafe = 150;
			this.CutWidthRatio = 3;
		}
        
        
		/// <summary>
		/// Needs ColumnTopPlate and HaunchColumn1 to be set. With width 300 and EdgeThikness 20:
		/// height 135, base 260, distance 255 + 105 = 360, so the gusset moves 180.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateHaunch(out PartGussetTriangle GussetTriangle, out PartGussetTriangleBottom GussetTriangleBottomPlate, GussetDock dock)
		{


			var Bplakahigh = this.ColumnTopPlate.Width * 0.45;
			var Bplakawidth = this.ColumnTopPlate.Width - 2 * this.EdgeThikness;
			// A base under 1 falls back to 60, so narrow top plates still get a gusset.
			if (Bplakawidth < 1)
				Bplakawidth = 60;
			var plakadistatncy = this.ColumnTopPlate.Width * 0.85+(Bplakahigh-30);
			GussetTriangleBottomPlate = new PartGussetTriangleBottom(this.HaunchColumn1.Position.Clone(), Bplakawidth, Bplakawidth * 0.5, this.HaunchColumn1.Width, this.Background, true);


			GussetTriangle = new PartGussetTriangle(this.Headframe1.Position.Clone(), Bplakawidth, Bplakahigh, this.Headframe1.Width, this.Color)
			{
				UnSymetric = false,
			    GussetSplay = 15
			};
			

			// Left is tested before Right, so a dock with both flags takes the Left branch. A dock
			// with neither flag takes the last branch, which also adds a second frame.
			if (dock.HasFlag(GussetDock.Left))
			{
				// The factor 0.49 puts the gusset just under half a plate thickness off the axis.
				// A 20 thickness gives 9.8.
				GussetTriangle.Frame = GussetTriangle.Frame.Position.Translate(this.Headframe1.Frame.YAxis * this.Headframe1.PlateThikness.Value * 0.49).FrameUzat(plakadistatncy * 0.5).LocalToAbsolute(new Frame(new Point3d(0, 0, 0), new Vector3d(-1, 0, 0), new Vector3d(0, 0, -1)));
				GussetTriangleBottomPlate.Frame = GussetTriangleBottomPlate.Frame.Position.Translate(this.HaunchColumn1.Frame.YAxis * this.HaunchColumn1.PlateThikness.Value * 0.49);
			}
			else if (dock.HasFlag(GussetDock.Right))
			{
				// Same offset with the opposite sign and no axis rotation.
				GussetTriangle.Frame = GussetTriangle.Frame.Position.Translate(this.Headframe1.Frame.YAxis * this.Headframe1.PlateThikness.Value * 0.49).FrameUzat(-plakadistatncy * 0.5);
				GussetTriangleBottomPlate.Frame = GussetTriangleBottomPlate.Frame.Position.Translate(this.HaunchColumn1.Frame.YAxis * this.HaunchColumn1.PlateThikness.Value * 0.49);
			}
			else
			{
				GussetTriangle.Frame = GussetTriangle.Frame.Position.Translate(this.Headframe1.Frame.YAxis * this.Headframe1.PlateThikness.Value * 0.49).FrameUzat(plakadistatncy * 0.5).LocalToAbsolute(new Frame(new Point3d(0, 0, 0), new Vector3d(-1, 0, 0), new Vector3d(0, 0, -1)));
				GussetTriangle.AddFrame(GussetTriangle.Frame.Position.Translate(this.HaunchColumn1.Frame.YAxis * this.HaunchColumn1.PlateThikness.Value * 0.49).FrameUzat(-plakadistatncy * 0.5), new Vector3d(0, 0, -1));
				GussetTriangleBottomPlate.Frame = GussetTriangleBottomPlate.Frame.Position.Translate(this.HaunchColumn1.Frame.YAxis * this.HaunchColumn1.PlateThikness.Value * 0.49);
			}
			// Thickness and colour are set after placement, so they override the constructor
			// values.
			GussetTriangle.Thickness = 20;
			GussetTriangle.Color = System.Drawing.Color.Wheat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override DetailFeBound[] GetFeBound()
		{
			
			return ((ISpringSolutionSupport)this.TrussTopPlate1).GetFeBounds().Concat(((ISpringSolutionSupport)this.TrussTopPlate2).GetFeBounds()).Concat(((ISpringSolutionSupport)this.TrussBottomPlate1).GetFeBounds()).Concat(((ISpringSolutionSupport)this.TrussBottomPlate2).GetFeBounds()).ToArray();
        }
	}
}
