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
        }

        public WebPlate WebPlateLeft { get; set; }
        public WebPlate WebPlateRight { get; set; }
        private void createwebplate()
        {
        }

        private void CreateStiffners()
        {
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
