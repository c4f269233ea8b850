using System;
using System.Numerics;


using ZENTEZO.FiniteElements;

using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;


using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;

using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    /// <summary>
    /// A bolted shear-plate beam-to-column connection. It does not override ConnectionType, so it
    /// reports the value from ConnectionBeamToColumnMidBase.
    /// </summary>
    [Serializable]
    public class ConnectionShear : ConnectionBeamToColumnMidBase
    {
        public ConnectionShear() { }

        private CutFrameElementPlane Cut { get; set; }
        //Bolts :
        public BoltFrameShearPlate BoltTop { get; set; }
        public BoltFrameShearPlate BoltBottom { get; set; }
        public BoltFrameShearPlate BoltWeb { get; set; }
        //Shear Plates :
        public PartShearPlate TopShear { get; set; }
        public PartShearPlate BottomShear { get; set; }
        public PartShearPlate LeftShear { get; set; }
        public PartShearPlate RightShear { get; set; }
        //Stiffners :
        public PartStiffener StiffnerTopleft { get; set; }
        public PartStiffener StiffnerTopRight { get; set; }
        public PartStiffener StiffnerBottomleft { get; set; }
        public PartStiffener StiffnerBottomRight { get; set; }

        /// <summary>
        /// The stiffener step always runs before the web plate step, so any later dependency
        /// between the two must keep this order.
        /// </summary>
        public override void SetPartsInner()
        {
            CreateStiffners();
            createwebplate();
            CreateShearPlates();
        }

        public WebPlate WebPlateLeft { get; set; }
        public WebPlate WebPlateRight { get; set; }
        private void createwebplate()
        {
            (WebPlateLeft, WebPlateRight) = CreateWebPlates();
        }

        private void CreateStiffners()
        {
            (StiffnerTopleft, StiffnerTopRight) = (CreateStiffener(true, true), CreateStiffener(true, false));
            (StiffnerBottomleft, StiffnerBottomRight) = (CreateStiffener(false, true), CreateStiffener(false, false));
        }

        /// <summary>
        /// Shear plates of ConnectionColumnToBeamShear's sizes (100 along the beam from the
        /// column's face, 15 thick), each welded to the column: each side of the beam's web, 200
        /// high, bolted through both and the web; over its top flange and under its bottom one,
        /// as wide as the flange, each bolted through it. The beam cut its inset (20) off the face.
        /// </summary>
        private void CreateShearPlates()
        {
            var beam = FlangeBeam;
            var column = FlangeColumnRight;
            var atstart = column.DistanceToAxis(beam.DrawStart) <= column.DistanceToAxis(beam.DrawEnd);
            PartShearPlate plate(Utility.ReferanceSide side, double height)
            {
                var p = new PartShearPlate(beam, atstart, default, column) { B = 100, H0 = (float)height, Thickness = 15, ReferenceSide = side };
                AddConnectionElementsInner(p, new Weld(column, p));
                return p;
            }
            (LeftShear, RightShear) = (plate(Utility.ReferanceSide.web1_H1, 200), plate(Utility.ReferanceSide.web2_H1, 200));
            (TopShear, BottomShear) = (plate(Utility.ReferanceSide.H1, beam.Width), plate(Utility.ReferanceSide.H2, beam.Width));
            (BoltWeb, BoltTop, BoltBottom) = (new BoltFrameShearPlate(beam, LeftShear, RightShear), new BoltFrameShearPlate(beam, TopShear), new BoltFrameShearPlate(beam, BottomShear));
            Cut = CutFrameElementPlane.AtFace(beam, column, 20);
            AddConnectionElementsInner(Cut);
        }

        public override void SetDefaults()
        {
            // The base defaults are applied first, so anything assigned after this call overrides
            // them.
            base.SetDefaults();
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // Passes the feedback to the base unchanged, so this connection adds no constraint of
            // its own.
            base.SetConstraint(feedback);
        }
    }
    /// <summary>
    /// The shear plate joint on the column's web, under the name its saver takes.
    /// </summary>
    public class ConnectionShearWeb : ConnectionShear { }
}
