using System.Linq;
using System;
using System.Numerics;



using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    /// <summary>
    /// Beam to Frame Column Haunched Beam Connection
    /// </summary>
    [Serializable]
    public class ConnectionHaunch : ConnectionBeamToColumnMidBase
    {
        /// <summary>
        /// Chains to the base constructor. No haunch parts are created here; SetPartsInner builds
        /// them.
        /// </summary>
        public ConnectionHaunch() : base() { }

        public PartPlateFrameEndRectangle EndPlate { get; set; }

        public BoltFrameEndPlateDock BoltTop { get; set; }
        public BoltFrameEndPlateDock BoltMidTop { get; set; }
        /// <summary>
        /// The bottom bolt group uses BoltFrameEndPlate, not the docking type used by the two upper
        /// groups.
        /// </summary>
        public BoltFrameEndPlate BoltBottom { get; set; }

        /// <summary>
        /// The triangular gusset and its bottom plate describe the haunch. GussetTop is a separate
        /// rectangular gusset.
        /// </summary>
        public PartGussetTriangle GussetTriangle { get; set; }
        public PartGussetTriangleBottom GussetTriangleBottomPlate { get; set; }
        public PartGussetRectangle GussetTop { get; set; }

        public WebPlate WebPlateLeft { get; set; }
        public WebPlate WebPlateRight { get; set; }

        public override void SetPartsInner()
        {
            if (FlangeColumnRight == null || FlangeBeam == null)
                return;
            // The steps run in this order: stiffeners, then bottom haunch, then gussets. Keep this
            // order if the steps come to depend on each other.
            CreateStiffners();
            CreateBottomHaunch();
            CreateGussets(); 
        }

        /// <summary>
        /// The column's web plates on either side of its web where the beam meets it, each with
        /// its stiffeners at the beam's flanges.
        /// </summary>
        private void CreateStiffners()
        {
            WebPlateLeft = new WebPlate(FlangeColumnRight, FlangeBeam);
            WebPlateLeft.CreateStiffeners();
            WebPlateRight = new WebPlate(FlangeColumnRight, FlangeBeam) { IsLeft = false };
            WebPlateRight.CreateStiffeners();
            AddConnectionElementsInner(WebPlateLeft.Stiffeners.Concat(WebPlateRight.Stiffeners).ToArray());
        }

        /// <summary>
        /// The beam's end plate on the column's face, the beam cut at it; the haunch under the
        /// beam's end against the plate, the plate reaching down over it and up over the beam by
        /// twice the top bolts' edge distance (2 x 1.5 x (20 + 2) = 66 for M20); the bolts
        /// through the plate: BoltTop over the top flange, BoltMidTop under it, BoltBottom at the
        /// haunch's flange; the plates welded to the beam and the haunch's to the end plate; the
        /// column's stiffeners in line with the haunch's flange.
        /// </summary>
        private void CreateBottomHaunch()
        {
            var beam = FlangeBeam;
            EndPlate = new PartPlateFrameEndRectangle("Haunch.EndPlate", beam, Utility.ReferanceSide.H2) { OnColumnFace = FlangeColumnRight };
            AddConnectionElementsInner(EndPlate);
            EndPlate.SetDefault();
            GussetTriangle = new PartGussetTriangle(GetNextPartNumber(), this);
            GussetTriangleBottomPlate = new PartGussetTriangleBottom(GetNextPartNumber(), this);
            GussetTriangle.LayHaunch(GussetTriangleBottomPlate, beam, FlangeColumnRight, false, true, EndPlate.Thickness);
            AddConnectionElementsInner(WebPlateLeft.CreateHaunchStiffener(GussetTriangle), WebPlateRight.CreateHaunchStiffener(GussetTriangle));
            EndPlate.BottomDifference += (float)GussetTriangle.Height;
            EndPlate.Lenght += (float)GussetTriangle.Height + 66 - EndPlate.TopDifference;
            EndPlate.TopDifference = 66;
            BoltBottom = new BoltFrameEndPlate("Haunch.BoltBottom", beam, EndPlate) { HaunchDepth = GussetTriangle.Height };
            BoltTop = new BoltFrameEndPlateDock(beam, DockMode.Upper, EndPlate);
            BoltMidTop = new BoltFrameEndPlateDock(beam, DockMode.Under, EndPlate);
            AddConnectionElementsInner(BoltBottom, BoltTop, BoltMidTop, new Weld(beam, EndPlate), new Weld(beam, GussetTriangle), new Weld(EndPlate, GussetTriangle), new Weld(beam, GussetTriangleBottomPlate), new Weld(EndPlate, GussetTriangleBottomPlate), new CutFrameElementPlane(beam, EndPlate, true));
        }

        /// <summary>
        /// The top gusset: a rib in the beam's web plane on its top flange against the end plate
        /// (its corner on the plate's face, up the column from the haunch's), as long and as high
        /// as the plate reaches over the beam, as thick as the web; welded to
        /// the beam and the plate.
        /// </summary>
        private void CreateGussets()
        {
            var beam = FlangeBeam;
            GussetTop = new PartGussetRectangle(GetNextPartNumber(), this) { B = EndPlate.TopDifference, H = EndPlate.TopDifference, Thickness = (float)beam.Section.tw };
            GussetTop.MainDirection = GussetTriangle.MainDirection;
            GussetTop.TopDirection = -GussetTriangle.TopDirection;
            GussetTop.Normal = GussetTop.MainDirection.Cross(GussetTop.TopDirection).Normalize();
            GussetTop.center = GussetTriangle.Position + (GussetTop.TopDirection - GussetTriangle.MainDirection * GussetTriangle.Lean) * beam.Height;
            AddConnectionElementsInner(GussetTop, new Weld(beam, GussetTop), new Weld(EndPlate, GussetTop));
        }

        public override void SetDefaults()
        {
            base.SetDefaults();
        }
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // Passes the feedback to the base unchanged.
            base.SetConstraint(feedback);
        }
        public override string ConnectionType
        {
            get
            {
                // A fixed type code. Of these three connections, only this one reports its own
                // type instead of the base value.
                return "BeamToColumnMid_HaunchEndPlated";
            }
        }
    }
}
