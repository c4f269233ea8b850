/*
 * Builds a cut between a frame, stored first in ImplementElements, and the element
 * kesilecekeleman, stored second; all later members rely on that order. The cut records itself in
 * the frame's CutByPlaneModel list, takes its solids from the model chosen by the option, and
 * copies itself from the same two element references.
 */
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public class PlaneSolidCut : CutSolid
    {
		public PlaneSolidCut(Frame mainframe, IContainModel kesilecekeleman) : base(new IContainModel[] { mainframe, kesilecekeleman })
		{
			base.ConnectionElementType = ConnectionElementTpye.PlaneSolidCut;
			base.DisplayText = "Plane Model cut";
			base.IsEditable = true;
		}
		internal override void AddCutToConnectedElements()
		{
			// A non-Frame in slot 0 leaves the cut unrecorded.
			if (this.ImplementElements[0] is Frame)
			{
				((Frame)this.ImplementElements[0]).CutByPlaneModel.Add(this);
			}
		}
		public override Solid[] GetCutSolid(ModelSolidOption option)
		{
			var model = base.GetModel(option);
			// Solids come in fixed order: outer, inner, then cap.
			return new Solid[]
			{
				model.GetOuterSolid(),
				model.GetInnerSolid(),
				model.GetCapSolid()
			};
		}
		public override SolidCutShape GetSolidCutShape()
		{
			return new PlaneSolidCutshape
			{
				IsVisible = base.IsVisible
            };
		}
		public override ConnectionElement CreateCopy()
		{
			return new PlaneSolidCut((Frame)this.ImplementElements[0], (IContainModel)this.ImplementElements[1]);
		}
		internal override ConnectionElement[] GetDependedElements()
		{
			// Slot 1 is listed before slot 0.
			return new ConnectionElement[] { (ConnectionElement)this.ImplementElements[1], (ConnectionElement)this.ImplementElements[0] };
		}
		internal override StructureElement[] GetUsedStructureElements()
		{
			return new StructureElement[] { (StructureElement)this.ImplementElements[0] };
		}
	}
}
