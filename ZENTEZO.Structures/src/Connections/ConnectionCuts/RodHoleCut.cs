/*
 * Cuts a circular hole where the second frame meets the main frame, recording the cut on both
 * frames and building its solids from the model chosen by the option.
 */
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public class RodHoleCut : CutSolid
    {
		public RodHoleCut(Frame mainframe, Frame otherframe, float cap) : base(new IContainModel[] { mainframe, otherframe })
		{
			base.ConnectionElementType = ConnectionElementTpye.RodOpening;
			base.DisplayText = "Circular hole connection";
			base.IsEditable = true;
		}
		internal override void AddCutToConnectedElements()
		{
			// The main frame sees this as a hole cut in itself.
			if (this.ImplementElements[0] is Frame)
			{
				((Frame)this.ImplementElements[0]).CutByFrameHole.Add(this);
			}
			// The other frame sees this as one of the frames it intersects.
			if (this.ImplementElements[1] is Frame)
			{
				((Frame)this.ImplementElements[1]).IntersectedByFrames.Add(this);
			}
		}
		public override Solid[] GetCutSolid(ModelSolidOption option)
		{
			var model = base.GetModel(option);
			return new Solid[]
			{
				model.GetOuterSolid(),
				model.GetInnerSolid(),
				model.GetCapSolid()
			};
		}
		public override SolidCutShape GetSolidCutShape()
		{
			// The hole geometry comes from the main frame's HoleLocalAbsolute, not from this cut.
			return new RodHoleCutShape
			{
				IsPrintable = base.IsPrintable,
				IsVisible = base.IsVisible,
				hole = ((Frame)this.ImplementElements[0]).HoleLocalAbsolute
			};
		}
		public override bool IsEnableForFrameGraphicPoints(Frame frame)
		{
			// Accepts any frame passed in.
			return true;
		}
	}
}
