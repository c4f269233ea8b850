using WeldType = ZENTEZO.Structures.Connections.Connectors.Welds.WeldType;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    // Values the callers of ConnectionColumnToBeamHaunchDoublePlate set and read under these names.
    public partial class ConnectionColumnToBeamHaunchDoublePlate
    {
        public StiffenersOption StiffenerOrintaion { get; set; }

        /// <summary>
        /// The beam's end plate, the plate on the column's flange it is bolted to, and their
        /// bolts; the plates stand on the column's face, the beam cut at them.
        /// </summary>
        private void createEndPlate()
        {
            EndPlate = OnColumnFace(new PartPlateFrameEndRectangle("HDP.EndPlate", Beam, Utility.ReferanceSide.H2));
            AddConnectionElementsInner(EndPlate);
            EndPlate.SetDefault();
            EndPlate2 = new PartPlateFrameEndRectangle("HDP.EndPlate2", Beam, Utility.ReferanceSide.H2) { OnColumnFace = Column };
            AddConnectionElementsInner(EndPlate2);
            EndPlate2.SetDefault();
            MainFrame.EndCutOfset = EndPlate.Thickness + EndPlate2.Thickness;
            BoltEndPlate = new BoltPlatePlate(EndPlate, EndPlate2);
            AddConnectionElementsInner(BoltEndPlate);
        }

        /// <summary>
        /// Shop welds: the top plate and the plate the beam is bolted to on the column, the end
        /// plate on the beam, the gussets on the beam and its end plate.
        /// </summary>
        private void weldparts()
        {
            Welder.Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { Column }, TopPlate, EndPlate2);
            Welder.Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { Beam }, EndPlate);
            Welder.Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { Beam, EndPlate }, GussetTriangle_Top, GussetTriangleBottomPlate_Top, GussetTriangle, GussetTriangleBottomPlate);
        }
    }
}
