/*
 * Lays bolts through one or two shear plates and a frame's web, and rebuilds them whenever the
 * connector is updated. createwbolts works on the first plate that is not null. It empties that
 * plate's AttachedBolts, asks LayBoltsOnPlate to lay out bolts for the total grip of both plates
 * and the web, and then takes whatever the plate then holds as the connector's bolts. CreateCopy
 * builds the per-bolt copies with the same frame, plates, placement and bolt size.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public partial class BoltFrameShearPlate : BoltLinear
    { 
        public BoltFrameShearPlate()
        {

        }
        public BoltFrameShearPlate(Frame frame, ConnectionParts.ShearPlates.PartShearPlate shearplate1, ConnectionParts.ShearPlates.PartShearPlate shearplate2 = null)
        {
            create(frame, shearplate1,shearplate2);
        }
        #region Properies
        public override ConnectionParts.Part[] ConnectedPart => new ConnectionParts.Part[] { shearplate1, shearplate2 };
        public override StructureElements.StructureElement[] ConnectedStructureElement => new StructureElements.StructureElement[] { Frame };
        public Frame Frame { get; set; }
        public ConnectionParts.ShearPlates.PartShearPlate shearplate1 { get; set; }
        public ConnectionParts.ShearPlates.PartShearPlate shearplate2 { get; set; }
        #endregion
        #region Methods
        /// <summary>
        /// The bolts are laid on the first plate (LayBoltsOnPlate), through the plates and the
        /// frame's web.
        /// </summary>
        protected override void createwbolts()
        {
            // A lone second plate still gets bolts, because it takes the first plate's place.
            var plate = shearplate1 ?? shearplate2;
            // AllBolts is replaced before the null check, so a connector with no plate ends up
            // with no bolts rather than keeping stale ones.
            AllBolts = new System.Collections.Generic.List<BoltLinear>();
            if (plate == null)
                return;
            // Clearing first keeps bolts from an earlier layout from piling up on the plate.
            plate.AttachedBolts.Clear();
            // Grip is the plate thicknesses plus the full web: for two 10 mm plates and a 4 mm web
            // half-thickness, it is 10 + 10 + 8 = 28; a missing plate or frame adds 0.
            LayBoltsOnPlate(plate, (shearplate1?.Thickness ?? 0) + (shearplate2?.Thickness ?? 0) + (float)(2 * (Frame?.GetWebHalfThickness() ?? 0)), 0);
            AllBolts.AddRange(plate.AttachedBolts);
        }
        #endregion

        #region Featurelarin Methodları
        public override Connections.ConnectionElement CreateCopy()
        {
            var copy = new BoltFrameShearPlate(Frame, shearplate1, shearplate2) { Matrix = Matrix, Point = Point, Direction1 = Direction1, Direction2 = Direction2 };
            copy.SetDimension(Length, BoltDiameter);
            return copy;
        }
        #endregion
    }
}
