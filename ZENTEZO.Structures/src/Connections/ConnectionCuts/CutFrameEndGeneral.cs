using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class CutFrameEndGeneral : Cut
    {
		private Frame parentFrame;
		private PlaneD? cutplane;
		private bool isframestart;

		public CutFrameEndGeneral()
		{
			this.parentFrame = null;
			this.cutplane = default(PlaneD?);
			this.isframestart = true;
		}
		/// <summary>
		/// A null cutplane is stored as given; isframestart picks the start or the end of the
		/// frame.
		/// </summary>
		public CutFrameEndGeneral(Frame parentframe, PlaneD? cutplane, bool isframestart)
		{
			this.parentFrame = parentframe;
			this.cutplane = cutplane;
			this.isframestart = isframestart;
			this.ReAnalysis = false;
		}
		public Frame ParentFrame
		{
			get
			{
				return this.parentFrame;
			}
			set
			{
				this.parentFrame = value;
			}
		}
		public PlaneD? CutPlane
		{
			get
			{
				return this.cutplane;
			}
			set
			{
				this.cutplane = value;
			}
		}
		public bool IsFrameStart
		{
			get
			{
				return this.isframestart;
			}
			set
			{
				this.isframestart = value;
			}
		}
		protected override void CreateInner()
		{
			this.Setcut();
		}
		protected override void UpdateInner()
		{
			this.Setcut();
		}
		/// <summary>
		/// Create and update both re-add this cut, so ParentFrame must be set beforehand or a
		/// NullReferenceException follows.
		/// </summary>
		private void Setcut()
		{
			this.ParentFrame.AddCut(this);
		}
		/// <summary>
		/// The half space beyond the cut plane, on the side of the frame end it cuts (against the
		/// frame's axis at its start, along it at its end); none without a plane.
		/// </summary>
		public override SolidL.Solid[] ToTechSolids()
		{
			if (this.CutPlane == null)
				return base.ToTechSolids();
			var plane = this.CutPlane.Value;
			var outward = this.IsFrameStart ? -this.ParentFrame.DirectionX : this.ParentFrame.DirectionX;
			return new[] { SolidL.Solid.CreatePlaneCutSolid(new PlaneD(plane.Origin, plane.Normal.Dot(outward) < 0 ? -plane.Normal : plane.Normal)) };
		}
	}
}
