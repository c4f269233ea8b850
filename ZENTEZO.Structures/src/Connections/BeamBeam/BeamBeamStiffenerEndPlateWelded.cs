using static ZENTEZO.Structures.Connections.Utility;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// End plate welded on side W1 of Frame1 (its flange tips facing Frame2 where Frame2 meets
    /// it between its ends, else its end), with Frame2 cut on the plate's plane.
    /// </summary>
    public class BeamBeamStiffenerEndPlateWelded : BeamBeamConnection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamBeamStiffenerEndPlateWelded()
        {
        }

        public PartPlateFrameEndRectangle EndPlate { get; set; }
        public CutFrameElementPlane Cut { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            //End Plate
            EndPlate = new PartPlateFrameEndRectangle("BB-EndPlate", Frame1, ReferanceSide.W1); parts.Add(EndPlate);
            EndPlate.OnBeamSide = Frame2;
            EndPlate.SetDefault(); // its sizes as the bolted sister's plate: 20 thick, the member's width, its height + 2 x 20
            EndPlate.Weld21.SetDefault();EndPlate.Weld41.SetDefault();

            // Reads EndPlate.NewPlane, so the cut must be created after the end plate.
            Cut = new CutFrameElementPlane(Frame2, EndPlate, true); Parts.Add(Cut);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }
    }
}
