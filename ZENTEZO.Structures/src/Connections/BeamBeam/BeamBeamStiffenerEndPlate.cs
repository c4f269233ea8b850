using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.FemModels;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Stiffened end-plate type. It holds two rectangular frame-end plates (EndPlate and
    /// EndPlateMainFull), one BoltFrameEndPlate bolt group and one plane cut, on top of the beams
    /// from BeamBeamConnection.
    /// </summary>
    public class BeamBeamStiffenerEndPlate: BeamBeamConnection
    {
        public BeamBeamStiffenerEndPlate():base()
        {
            
        }

        public PartPlateFrameEndRectangle EndPlate
        {
            get;set;
        }

        public PartPlateFrameEndRectangle EndPlateMainFull
        {
            get; set;
        }

        public BoltFrameEndPlate BoltEndPlate
        {
            get; set;
        }

        public CutFrameElementPlane Cut
        {
            get; set;
        }
        /// <summary>
        /// The main beam's end (or, the secondary beam meeting it between its ends, its flange tips
        /// facing that beam) closed by a plate of its end plate defaults, welded all round; the
        /// secondary beam's end plate of the same defaults on it (laid after it), bolted through
        /// both; the secondary beam cut at its end plate.
        /// </summary>
        public override void SetPartsInner()
        {
            EndPlateMainFull = new PartPlateFrameEndRectangle("BB-EndPlateMainFull", Frame1, Utility.ReferanceSide.H2) { IsFullWeld = true, OnBeamSide = Frame2 }; parts.Add(EndPlateMainFull);
            EndPlateMainFull.SetDefault(); EndPlateMainFull.Weld21.SetDefault();

            EndPlate = new PartPlateFrameEndRectangle("BB-EndPlate", Frame1, Utility.ReferanceSide.H2) { OnBeamSide = Frame2 }; parts.Add(EndPlate);
            EndPlate.SetDefault(); EndPlate.Weld21.SetDefault();

            BoltEndPlate = new BoltFrameEndPlate(Frame2, EndPlate, EndPlateMainFull) { Name = "BB-BoltEndPlate" }; Parts.Add(BoltEndPlate);

            Cut = new CutFrameElementPlane(Frame2, EndPlate, true); Parts.Add(Cut);
        }

        public override void SetDefaults()
        {
            SetConstraint(new ConctraintFeedBack());
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }
    }
}
