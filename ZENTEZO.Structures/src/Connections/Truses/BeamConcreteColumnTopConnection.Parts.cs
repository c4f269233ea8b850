/*
 * Declares the state of a partial Connection subclass: two Frame references, a rectangular
 * frame-end plate, a truss bottom plate, an anchor base plate, four stiffeners and a frame cut.
 */
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class BeamConcreteColumnTopConnection : Connection
    {
        Frame column;
        Frame bottomFrame;
        PartPlateFrameEndRectangle columnTopPlate;
        TrussBottomPlate trussBottomPlate;
        AnchorFoundBasePlate anchor;
        /// <summary>
        /// Unlike the other fields, the four stiffeners are public, so code outside the class can
        /// read or replace them.
        /// </summary>
        public PartStiffenerFrameFrame stif1right;
        public PartStiffenerFrameFrame stif1left;
        public PartStiffenerFrameFrame stif2right;
        public PartStiffenerFrameFrame stif2left;
        CutFrame columnCut;

        void CreateStiffeners()
        {
        }

        void CreatePlates()
        {
        }
    }
}
