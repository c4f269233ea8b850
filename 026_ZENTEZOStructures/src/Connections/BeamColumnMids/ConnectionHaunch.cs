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
            // The steps run in this order: stiffeners, then bottom haunch, then gussets. Keep this
            // order if the steps come to depend on each other.
            CreateStiffners();
            CreateBottomHaunch();
            CreateGussets(); 
        }

        private void CreateStiffners()
        {
        }

        private void CreateBottomHaunch()
        {
        }

        private void CreateGussets()
        {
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
