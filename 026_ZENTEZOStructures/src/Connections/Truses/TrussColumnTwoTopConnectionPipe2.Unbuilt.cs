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

// Members of TrussColumnTwoTopConnectionPipe2 that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from TrussColumnTwoTopConnectionPipe2.cs.
namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTwoTopConnectionPipe2
    {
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
